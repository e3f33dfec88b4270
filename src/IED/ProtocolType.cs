/*
 * Chooses the wire protocol for a device: FT3 (0) or Modbus (1).
 */
namespace IED
{
    public enum ProtocolType
    {
        FT3,
        Modbus
    }
}
