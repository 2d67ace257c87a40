using NorteBex.Services;

namespace NorteBex.Core;

public static partial class HwidService
{
    // Blank rather than null, since the values are joined into the ID.
    private static string SafeWmi(string wmiClass, string property) => SystemInfoService.FirstWmi(wmiClass, property) ?? "";
}
