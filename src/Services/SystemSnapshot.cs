/*
 * Holds the hardware description as display strings, with BIOS details split into vendor, version,
 * date and mode, which the capture tests read back.
 */
namespace NorteBex.Services;

public class SystemSnapshot
{
    public string Cpu { get; set; }
    public string Gpu { get; set; }
    public string Ram { get; set; }
    public string Os { get; set; }
    public string Motherboard { get; set; }
    public string MemoryDetail { get; set; }
    public string Network { get; set; }
    public string BiosVendor { get; set; }
    public string BiosVersion { get; set; }
    public string BiosDate { get; set; }
    public string BiosMode { get; set; }
}
