/*
 * A device is configured with a port name, baud rate and byte address. It can be connected or
 * disconnected, and reports the result of connecting through two events that pass the device
 * itself as sender.
 */
namespace IED
{
    public delegate void IDeviceEventHandler(IDevice sender);

    public interface IDevice
    {
        event IDeviceEventHandler Connected;
        event IDeviceEventHandler ConnectionFailed;

        string PortName { get; }
        int BaudRate { get; }
        byte Address { get; }

        bool IsConnected { get; }

        void SetConnection(string portName, int baudRate, byte address);
        void Connect();
        void Disconnect();
    }
}
