/*
 * Derives a machine fingerprint: three WMI readings and the machine name are joined with "|",
 * hashed with SHA-256, and the first 32 uppercase hex characters (128 bits) are kept.
 */
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace NorteBex.Core;

public static partial class HwidService
{
    public static string GetHardwareId()
    {
        string raw = string.Join("|", SafeWmi("Win32_BaseBoard", "SerialNumber"),
                                        SafeWmi("Win32_Processor", "ProcessorId"),
                                        SafeWmi("Win32_BIOS", "SerialNumber"),
                                        Environment.MachineName);
        return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(raw))).Substring(0, 32);
    }
}
