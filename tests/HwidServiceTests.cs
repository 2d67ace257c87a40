/*
 * Feeds WMI data with board, processor and BIOS serials, then checks that the hardware ID is 32
 * uppercase hex characters, repeats on a second call and changes when one serial changes.
 */
using NorteBex.Core;
using Xunit;

namespace NorteBex.Tests;

public class HwidServiceTests
{
    [Fact]
    public void HardwareIdIsAStableHashOfTheWmiValues()
    {
        const string wmi = """{"Win32_BaseBoard":[{"SerialNumber":"B1"}],"Win32_Processor":[{"ProcessorId":"P1"}],"Win32_BIOS":[{"SerialNumber":"S1"}]}""";
        SystemInfoServiceTests.UseWmi(wmi);
        string id = HwidService.GetHardwareId();
        Assert.Matches("^[0-9A-F]{32}$", id);
        Assert.Equal(id, HwidService.GetHardwareId());
        SystemInfoServiceTests.UseWmi(wmi.Replace("S1", "S2"));
        Assert.NotEqual(id, HwidService.GetHardwareId());
    }
}
