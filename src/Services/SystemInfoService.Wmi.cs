/*
 * Reads hardware facts through WMI and the network API, turning missing data into fallbacks rather
 * than errors. The WMI helpers each ask FirstWmi for one property and map its null to zero, an
 * empty string or a label. For example, 17179869184 bytes of memory become 16.
 */
using System.Management;
using System.Net.NetworkInformation;

namespace NorteBex.Services;

public static partial class SystemInfoService
{
    internal static string FirstWmi(string wmiClass, string property)
    {
        // WMI answers only on Windows and can refuse a query; callers fall back on null.
        try
        {
            using var searcher = new ManagementObjectSearcher($"SELECT {property} FROM {wmiClass}");
            foreach (ManagementBaseObject obj in searcher.Get())
            {
                // Trimmed so that a value of only spaces counts as missing and the next instance
                // is tried.
                string value = obj[property]?.ToString()?.Trim();
                if (!string.IsNullOrWhiteSpace(value)) return value;
            }
        }
        catch { }
        return null;
    }

    // TotalPhysicalMemory is in bytes.
    private static double GetTotalRamGb() =>
        ulong.TryParse(FirstWmi("Win32_ComputerSystem", "TotalPhysicalMemory"), out ulong bytes) ? bytes / (1024d * 1024 * 1024) : 0;

    private static string BuildMemoryDetail() =>
        FirstWmi("Win32_PhysicalMemory", "Speed") is string speed ? $"{speed} MHz" : "";

    private static string BuildNetwork() =>
        NetworkInterface.GetAllNetworkInterfaces()
            .FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            ?.Description ?? "Network";
}
