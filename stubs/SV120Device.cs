// Stand-in for the SV120 transducer at the far end of a serial line, for the tests: a Modbus RTU
// slave that serves the working port register, the configuration block and the measurement
// registers from its own memory. It is not the device's firmware. Its working port is port 1.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using IED.Protocols.Modbus;

namespace Stubs
{
    public class SV120Device : IDisposable
    {
        private const int WorkingPortRegister = 65004;
        private const int BlockRegister = 61000;

        private SerialPort port;
        private Thread thread;
        private volatile bool running = true;
        private byte address;
        private byte[] block;
        private Dictionary<int, ushort> registerValues = new Dictionary<int, ushort>();
        private Dictionary<int, float> floatValues = new Dictionary<int, float>();

        /// <summary>
        /// Opens the port on the given path and answers requests to the given address; the block
        /// holds the configuration, two bytes a register.
        /// </summary>
        public SV120Device(string path, byte address, byte[] block)
        {
            this.address = address;
            this.block = block;
            port = new SerialPort(path, 19200, Parity.None);
            port.ReadTimeout = 50;
            port.Open();
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        public byte[] Block
        {
            get { lock (block) return (byte[])block.Clone(); }
        }

        /// <summary>
        /// The raw value of a 16-bit location.
        /// </summary>
        public void SetRegister(int id, ushort value)
        {
            lock (block) registerValues[id] = value;
        }

        /// <summary>
        /// The value of a float location, which spans its id and id + 1.
        /// </summary>
        public void SetFloat(int id, float value)
        {
            lock (block) floatValues[id] = value;
        }

        public void Dispose()
        {
            running = false;
            thread.Join();
            port.Close();
        }

        private void Run()
        {
            List<byte> frame = new List<byte>();
            byte[] buffer = new byte[512];
            while (running)
            {
                int count;
                try
                {
                    count = port.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    // A pause ends a frame: what has not made up a whole frame by then is dropped.
                    frame.Clear();
                    continue;
                }
                for (int i = 0; i < count; i++)
                    frame.Add(buffer[i]);

                int length = FrameLength(frame);
                if (length == 0 || frame.Count < length)
                    continue;
                byte[] request = frame.GetRange(0, length).ToArray();
                frame.Clear();
                byte[] crc = Modbus.CRC(request, 0, length - 2);
                if (request[0] != address || crc[0] != request[length - 2] || crc[1] != request[length - 1])
                    continue;
                byte[] reply;
                lock (block) reply = Answer(request);
                byte[] replyCrc = Modbus.CRC(reply, 0, reply.Length - 2);
                reply[reply.Length - 2] = replyCrc[0];
                reply[reply.Length - 1] = replyCrc[1];
                // Like the device, it answers only after a turnaround time: SV120Modbus starts
                // its reply timer and clears its receive state just after sending a request.
                Thread.Sleep(20);
                port.Write(reply, 0, reply.Length);
            }
        }

        /// <summary>
        /// The length of the request frame that begins the buffer, or 0 while it is not known.
        /// </summary>
        private static int FrameLength(List<byte> frame)
        {
            if (frame.Count < 2)
                return 0;
            if (frame[1] == 16)
                return frame.Count < 7 ? 0 : 9 + frame[6];
            return 8;
        }

        private byte[] Answer(byte[] request)
        {
            byte function = request[1];
            int first = (request[2] << 8) | request[3];
            int count = (request[4] << 8) | request[5];
            for (int register = first; register < first + count; register++)
            {
                bool served = function == 3 ? IsReadable(register) : (function == 16 && IsInBlock(register));
                if (!served)
                    return new byte[] { address, (byte)(function | 0x80), 2, 0, 0 };
            }

            if (function == 16)
            {
                Array.Copy(request, 7, block, (first - BlockRegister) * 2, count * 2);
                byte[] written = new byte[8];
                Array.Copy(request, written, 6);
                return written;
            }

            byte[] reply = new byte[5 + count * 2];
            reply[0] = address;
            reply[1] = 3;
            reply[2] = (byte)(count * 2);
            for (int i = 0; i < count; i++)
            {
                int register = first + i;
                if (IsInBlock(register))
                {
                    // The block's bytes go out as they lie in it.
                    reply[3 + i * 2] = block[(register - BlockRegister) * 2];
                    reply[4 + i * 2] = block[(register - BlockRegister) * 2 + 1];
                }
                else
                {
                    ushort value = register == WorkingPortRegister ? (ushort)0 : MeasurementWord(register - StartingAddress());
                    reply[3 + i * 2] = (byte)(value >> 8);
                    reply[4 + i * 2] = (byte)value;
                }
            }
            return reply;
        }

        private bool IsInBlock(int register)
        {
            return register >= BlockRegister && register < BlockRegister + block.Length / 2;
        }

        private bool IsReadable(int register)
        {
            int index = register - StartingAddress();
            return register == WorkingPortRegister || IsInBlock(register) || (index >= 0 && index < 146);
        }

        private int StartingAddress()
        {
            return BitConverter.ToUInt16(block, 94);
        }

        /// <summary>
        /// The register at the given place of port 1's map: a 16-bit value, or the low
        /// word (at the id) or the high word (at id + 1) of a float.
        /// </summary>
        private ushort MeasurementWord(int index)
        {
            int id = BitConverter.ToUInt16(block, 98 + index * 2);
            if (id >= 24 && id <= 71)
            {
                float value;
                floatValues.TryGetValue(id & ~1, out value);
                uint bits = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
                return (id & 1) == 0 ? (ushort)bits : (ushort)(bits >> 16);
            }
            ushort word;
            registerValues.TryGetValue(id, out word);
            return word;
        }
    }
}
