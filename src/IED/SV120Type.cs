/*
 * Device variant codes as 32-bit values that share the upper word 0x4553, with low words 1 to 3.
 */
namespace IED
{
    public enum SV120Type : uint
    {
        PQ = 0x45530001,
        P  = 0x45530002,
        Q  = 0x45530003
    }
}
