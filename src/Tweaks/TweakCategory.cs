/*
 * Categories used to group tweaks, from general system to network.
 */
namespace NorteBex.Tweaks;

public enum TweakCategory
{
    System,
    Delay,
    Debloat,
    Cpu,
    Gpu,
    Ram,
    Peripherals,
    Network,
}
