/*
 * The two physical links a device connection can run over: RS485 or Ethernet.
 */
namespace IED
{
    public enum ConnectionPhysicalLayer
    {
        RS485,
        Ethernet
    }
}
