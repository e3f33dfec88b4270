/*
 * Display unit modes as ushort codes: Auto 0, Watt 1, Kilo 2, Mega 3.
 */
namespace IED
{
    public enum SV120DisplayMode : ushort
    {
        Auto,
        Watt,
        Kilo,
        Mega
    }
}
