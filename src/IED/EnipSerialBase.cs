/*
 * Wraps one serial port for a device at a byte address. SetConnection creates the port on first
 * use and later reconfigures it, closing it when the name or parity changes. Connect and
 * Disconnect open and close it. Bytes arriving in the port's DataReceived handler are passed to
 * the subclass's ProcessData. Send records each packet so that Resend can write it again.
 * SetConnection must run before Connect, Send, PortName or BaudRate, since these use the port
 * without a null check.
 */
using System.IO.Ports;

namespace IED
{
    public abstract class EnipSerialBase
    {
        private SerialPort port;

        protected byte _address;

        protected byte[] LastPacketSent { get; private set; }
        protected bool IsPortOpen { get { return port != null && port.IsOpen; } }
        public string PortName { get { return port.PortName; } }
        public int BaudRate { get { return port.BaudRate; } }
        public byte Address { get { return _address; } }
        public bool IsConnected { get { return IsPortOpen; } }

        public virtual void SetConnection(string portName, int baudRate, byte address)
        {
            Parity parity = Parity.None;
            // The current parity is kept, so calling this with only a new name or baud rate does
            // not undo a parity set through the protected overload; on the first call the parity
            // is None.
            if (port != null) parity = port.Parity;
            SetConnection(portName, baudRate, address, parity);
        }

        protected void SetConnection(string portName, int baudRate, byte address, Parity parity)
        {
            _address = address;
            if (port != null)
            {
                if (portName != port.PortName)
                {
                    // SerialPort will not change PortName while the port is open, so it is closed
                    // first; it stays closed until Connect is called again.
                    if (port.IsOpen) port.Close();
                    port.PortName = portName;
                }
                if (parity != port.Parity)
                {
                    if (port.IsOpen) port.Close();
                    port.Parity = parity;
                }
                // The baud rate is applied without closing the port.
                port.BaudRate = baudRate;
            }
            else InitializePort(portName, baudRate, parity);
        }

        public virtual void Connect()
        {
            if (!port.IsOpen) port.Open();
        }

        public virtual void Disconnect()
        {
            if (IsPortOpen) port.Close();
        }

        private void InitializePort(string portName, int baudRate, Parity parity)
        {
            port = new SerialPort(portName, baudRate, parity);
            port.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);
        }

        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            byte[] returningData = null;
            try
            {
                // Only the bytes buffered at this moment are read, so one incoming packet may
                // reach ProcessData over several calls.
                int bytesCount = port.BytesToRead;
                returningData = new byte[bytesCount];
                port.Read(returningData, 0, bytesCount);
            }
            catch { returningData = null; }
            ProcessData(returningData);
        }

        protected abstract void ProcessData(byte[] data);

        protected virtual void Resend()
        {
            if (LastPacketSent != null)
                Send(LastPacketSent);
        }

        protected virtual void Send(byte[] data)
        {
            // The packet is stored even when the port is closed, so a Resend after Connect can
            // still deliver it.
            LastPacketSent = data;
            if (port.IsOpen)
                port.Write(data, 0, data.Length);
        }
    }
}
