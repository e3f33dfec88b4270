/*
 * Which 16-bit Modbus register comes first in multi-register values: the low or the high word.
 */
namespace IED.Protocols.Modbus
{
    public enum WordOrder
    {
        LowFirst,
        HighFirst
    }
}
