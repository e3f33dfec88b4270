/*
 * Builds a complete Modbus frame in the constructor: slave address, command, a 16-bit address
 * written high byte first, the payload, and a CRC over everything before it in the last two bytes.
 * GetBytes returns that same array.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IED.Protocols.Modbus
{
    public class RequestBuilder : IRequestBuilder
    {
        private byte[] packet;
        private byte[] _crc;

        // Регистры
        public RequestBuilder(byte address, byte command, int registerAddress, int data)
        {
            packet = new byte[8];

            // Both values keep only their low 16 bits. On a little-endian host index 1 is the high
            // byte, so 0x0102 is written as 01 02.
            byte[] addr = BitConverter.GetBytes((Int16)registerAddress);
            byte[] dt = BitConverter.GetBytes((Int16)data);

            packet[0] = address;
            packet[1] = command;
            packet[2] = addr[1];
            packet[3] = addr[0];
            packet[4] = dt[1];
            packet[5] = dt[0];

            _crc = Modbus.CRC(packet, 0, 6);
            _crc.CopyTo(packet, 6);
        }

        // Дискреты
        public RequestBuilder(byte address, byte command, int coilAddress)
        {
            packet = new byte[8];

            byte[] addr = BitConverter.GetBytes(coilAddress);

            packet[0] = address;
            packet[1] = command;
            packet[2] = addr[1];
            packet[3] = addr[0];
            // With byte 5 left at zero, the value field reads FF00.
            packet[4] = 0xFF;

            _crc = Modbus.CRC(packet, 0, 6);
            _crc.CopyTo(packet, 6);
        }

        public RequestBuilder(byte address, byte command, int registerAddress, byte[] values)
        {
            // The frame is seven header bytes, the payload and two CRC bytes. Byte 5 counts
            // registers and byte 6 counts bytes, so a four-byte payload gives 2 and 4.
            packet = new byte[9 + values.Length];

            byte[] addr = BitConverter.GetBytes((Int16)registerAddress);
            
            packet[0] = address;
            packet[1] = command;
            packet[2] = addr[1];
            packet[3] = addr[0];
            packet[5] = (byte)(values.Length / 2);
            packet[6] = (byte)values.Length;

            values.CopyTo(packet, 7);

            _crc = Modbus.CRC(packet, 0, packet.Length - 2);
            _crc.CopyTo(packet, packet.Length - 2);
        }

        public byte[] GetBytes()
        {
            return packet;
        }
    }
}
