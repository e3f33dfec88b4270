/*
 * Harmonic selector with explicit hex codes: None 0, RMS 1, First 2.
 */
namespace IED
{
    public enum Harmonic
    {
        None = 0x0000,
        RMS = 0x0001,
        First = 0x0002
    }
}
