/*
 * Static settings shared across the app: name, version, a shared secret, per-user file locations
 * and a licensing API base address that can be reassigned at runtime.
 */
namespace NorteBex.Core;

public static class AppConfig
{
    public const string AppName = "NorteBex";
    public const string AppVersion = "2.0.0";

    public const string SharedSecret = "YOUR_SHARED_SECRET_HERE";
    /// <summary>
    /// Recomputed on every read; this and BackupDir both sit in a NorteBex folder under the user's
    /// local application data.
    /// </summary>
    public static string LicenseFilePath =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppName, "license.dat");

    public static string BackupDir =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppName, "backup");

    public static string ApiBaseUrl { get; set; } = "https://licensing.example/app/api";
}
