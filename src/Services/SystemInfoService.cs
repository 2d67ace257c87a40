/*
 * Gathers a display snapshot of the machine from WMI, the environment and the registry. Capture
 * fills a SystemSnapshot, substituting generic labels when a WMI lookup yields null, then adds the
 * BIOS version, release date and firmware mode.
 */
using Microsoft.Win32;
using System.Management;

namespace NorteBex.Services;

public static partial class SystemInfoService
{
    public static SystemSnapshot Capture()
    {
        // Windows 11 still reports major version 10, so build 22000 or later is what separates it
        // here.
        string osVersion = Environment.OSVersion.Version.Build >= 22000 ? "11" : "10";
        string arch = Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit";
        var snap = new SystemSnapshot
        {
            Cpu = FirstWmi("Win32_Processor", "Name") ?? "CPU",
            Gpu = FirstWmi("Win32_VideoController", "Name") ?? "GPU",
            Ram = $"{Math.Round(GetTotalRamGb(), 0)} GB RAM",
            Os  = $"Windows {osVersion} · {arch}",
            Motherboard = BuildBoard(),
            MemoryDetail = BuildMemoryDetail(),
            Network = BuildNetwork(),
            BiosVendor = FirstWmi("Win32_BIOS", "Manufacturer") ?? "BIOS",
        };
        snap.BiosVersion = FirstWmi("Win32_BIOS", "SMBIOSBIOSVersion") ?? FirstWmi("Win32_BIOS", "Name") ?? "";
        string biosDate = FirstWmi("Win32_BIOS", "ReleaseDate");
        // Reads the leading yyyyMMdd of the WMI date, e.g. "20230415…" becomes "15/04/2023";
        // missing or shorter values give "".
        snap.BiosDate = biosDate != null && biosDate.Length >= 8 ? $"{biosDate.Substring(6, 2)}/{biosDate.Substring(4, 2)}/{biosDate.Substring(0, 4)}" : "";
        snap.BiosMode = DetectFirmwareMode();
        return snap;
    }

    private static string DetectFirmwareMode()
    {
        // An exception while probing the folders falls back to the same registry check.
        try
        {
            // EFI system partition or PEFirmwareType key indicates UEFI
            bool efi = Directory.Exists(@"\\?\GLOBALROOT\Device\HarddiskVolume1\EFI") ||
                       Directory.Exists(Environment.ExpandEnvironmentVariables(@"%SystemDrive%\EFI"));
            if (efi) return "UEFI";
            // Fallback: check firmware type via registry (2 = UEFI if exposed)
            return IsUefiInRegistry() ? "UEFI" : "Legacy/Unknown";
        }
        catch { return IsUefiInRegistry() ? "UEFI" : "Legacy/Unknown"; }
    }

    private static bool IsUefiInRegistry()
    {
        try
        {
            var v = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control")?.GetValue("PEFirmwareType");
            // Only an int value of 2 counts as UEFI; a missing key or value, another type, or an
            // access error give false.
            return v is int i && i == 2;
        }
        catch { return false; }
    }

    private static string BuildBoard()
    {
        string manufacturer = FirstWmi("Win32_BaseBoard", "Manufacturer") ?? "";
        string product = FirstWmi("Win32_BaseBoard", "Product") ?? "Motherboard";
        // A blank manufacturer leaves just the product, e.g. "Motherboard" when neither is found.
        return !string.IsNullOrWhiteSpace(manufacturer) ? manufacturer + " " + product : product;
    }
}
