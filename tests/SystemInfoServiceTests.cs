/*
 * Drives SystemInfoService.Capture through JSON-fed WMI data and a redirected SystemDrive,
 * checking parsed values, fallbacks with no data and the UEFI check. UseWmi writes the JSON to a
 * fresh temp file and points WMI_DATA at it.
 */
using NorteBex.Services;
using Xunit;

// The tests set WMI_DATA and SystemDrive, which the whole process shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorteBex.Tests;

public class SystemInfoServiceTests
{
    // Points the WMI stand-in at the given JSON; null leaves it with no data.
    internal static void UseWmi(string json)
    {
        // A null json leaves path null, which clears WMI_DATA so that queries find no data.
        string path = null;
        if (json != null) File.WriteAllText(path = Path.GetTempFileName(), json);
        Environment.SetEnvironmentVariable("WMI_DATA", path);
    }

    [Fact]
    public void CaptureReadsTheSnapshotFromWmi()
    {
        UseWmi("""
            {"Win32_Processor":[{"Name":"AMD Ryzen 7 5800X"}],
             "Win32_ComputerSystem":[{"TotalPhysicalMemory":17179869184}],
             "Win32_BaseBoard":[{"Manufacturer":"ASUS","Product":"PRIME"}],
             "Win32_BIOS":[{"Manufacturer":"AMI","SMBIOSBIOSVersion":"1402","Name":"BIOS Date","ReleaseDate":"20230415000000.000000+000"}]}
            """);
        var snap = SystemInfoService.Capture();
        Assert.Equal("AMD Ryzen 7 5800X", snap.Cpu);
        // 17179869184 bytes divided by 1024 cubed is exactly 16, shown as "16 GB RAM".
        Assert.Equal("16 GB RAM", snap.Ram);
        Assert.Equal("ASUS PRIME", snap.Motherboard);
        Assert.Equal("AMI", snap.BiosVendor);
        Assert.Equal("1402", snap.BiosVersion);
        // The yyyyMMdd start of ReleaseDate, 20230415, comes back as day/month/year.
        Assert.Equal("15/04/2023", snap.BiosDate);
    }

    [Fact]
    public void CaptureFallsBackWithNoWmiData()
    {
        UseWmi(null);
        var snap = SystemInfoService.Capture();
        // With no data, each name falls back to its label and the BIOS version and date fall back
        // to empty strings.
        Assert.Equal(["CPU", "GPU", "Motherboard", "BIOS", "", ""],
                     [snap.Cpu, snap.Gpu, snap.Motherboard, snap.BiosVendor, snap.BiosVersion, snap.BiosDate]);
    }

    [Fact]
    public void BlankManufacturerAndShortReleaseDateAreLeftOut()
    {
        // A one-space Manufacturer is dropped from the board name, and a seven-digit date, too
        // short for yyyyMMdd, leaves BiosDate empty.
        UseWmi("""{"Win32_BaseBoard":[{"Manufacturer":" ","Product":"PRIME"}],"Win32_BIOS":[{"ReleaseDate":"2023041"}]}""");
        var snap = SystemInfoService.Capture();
        Assert.Equal("PRIME", snap.Motherboard);
        Assert.Equal("", snap.BiosDate);
    }

    [Theory]
    [InlineData(false, "Legacy/Unknown")]
    [InlineData(true, "UEFI")]
    public void BiosModeIsUefiWhenTheSystemDriveHasAnEfiFolder(bool efi, string mode)
    {
        // A fresh temp folder is used as the system drive, and only the efi case gets an EFI
        // subfolder.
        string folder = Directory.CreateTempSubdirectory().FullName;
        if (efi) Directory.CreateDirectory(folder + @"\EFI");
        Environment.SetEnvironmentVariable("SystemDrive", folder);
        Assert.Equal(mode, SystemInfoService.Capture().BiosMode);
    }
}
