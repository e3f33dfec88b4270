/*
 * Converts between .NET values and Modbus register bytes, where each 16-bit register travels high
 * byte first. The To* readers put received bytes into host order and pass them to BitConverter.
 * The GetBytes writers do the reverse. On a little-endian host, reading a GetBytes result back
 * with the matching To* method at index 0 and the same WordOrder gives the original value.
 * Two-register types take a WordOrder, and the overloads without one use LowFirst.
 */
using System;
using System.Text;

namespace IED.Protocols.Modbus
{
    public class ModbusBitConverter
    {
        /// <summary>
        /// Reads one register but looks only at its low (second) byte. The result is true only when
        /// that byte is exactly 1, so 0x0001 gives true while 0x0002 or 0x0100 give false.
        /// </summary>
        public static bool ToBool(byte[] value, int startIndex)
        {
            return value[startIndex + 1] == 01;
        }
        
        /// <summary>
        /// Returns the register's low byte and ignores the high byte at startIndex.
        /// </summary>
        public static byte ToByte(byte[] value, int startIndex)
        {
            return value[startIndex + 1];
        }

        /// <summary>
        /// Swaps the register's two bytes so that BitConverter, reading little-endian, sees the low
        /// byte first: bytes 0x12 0x34 give 0x1234.
        /// </summary>
        public static ushort ToUInt16(byte[] value, int startIndex)
        {
            byte[] buffer = new byte[2] { value[startIndex + 1], value[startIndex] };
            return BitConverter.ToUInt16(buffer, 0);
        }

        public static short ToInt16(byte[] value, int startIndex)
        {
            byte[] buffer = new byte[2] { value[startIndex + 1], value[startIndex] };
            return BitConverter.ToInt16(buffer, 0);
        }

        /// <summary>
        /// Needs four bytes from startIndex. With LowFirst the register at startIndex is the low
        /// word: bytes 12 34 56 78 become buffer 34 12 78 56 and read as 0x56781234 on a
        /// little-endian host. With the other order all four bytes are reversed, so the same input
        /// reads as 0x12345678.
        /// </summary>
        public static uint ToUInt32(byte[] value, int startIndex, WordOrder wordOrder)
        {
            if (wordOrder == WordOrder.LowFirst)
            {
                byte[] buffer = new byte[4]{value[startIndex + 1], value[startIndex], value[startIndex + 3], value[startIndex + 2]};
                return BitConverter.ToUInt32(buffer, 0);                
            }
            else
            {
                byte[] buffer = new byte[4] { value[startIndex + 3], value[startIndex + 2], value[startIndex + 1], value[startIndex] };
                return BitConverter.ToUInt32(buffer, 0); 
            }            
        }

        public static uint ToUInt32(byte[] value, int startIndex)
        {
            return ToUInt32(value, startIndex, WordOrder.LowFirst);
        }

        /// <summary>
        /// Uses the same byte arrangement as ToUInt32, with the top bit of the assembled word as
        /// the sign.
        /// </summary>
        public static int ToInt32(byte[] value, int startIndex, WordOrder wordOrder)
        {
            if (wordOrder == WordOrder.LowFirst)
            {
                byte[] buffer = new byte[4] { value[startIndex + 1], value[startIndex], value[startIndex + 3], value[startIndex + 2] };
                return BitConverter.ToInt32(buffer, 0);
            }
            else
            {
                byte[] buffer = new byte[4] { value[startIndex + 3], value[startIndex + 2], value[startIndex + 1], value[startIndex] };
                return BitConverter.ToInt32(buffer, 0);
            }
        }

        public static int ToInt32(byte[] value, int startIndex)
        {
            return ToInt32(value, startIndex, WordOrder.LowFirst);
        }

        /// <summary>
        /// Assembles the IEEE 754 single from two registers in the same arrangement as ToUInt32.
        /// With LowFirst, the second register holds the sign and exponent bits.
        /// </summary>
        public static float ToSingle(byte[] value, int startIndex, WordOrder wordOrder)
        {
            if (wordOrder == WordOrder.LowFirst)
            {
                byte[] buffer = new byte[4] { value[startIndex + 1], value[startIndex], value[startIndex + 3], value[startIndex + 2] };
                return BitConverter.ToSingle(buffer, 0);
            }
            else
            {
                byte[] buffer = new byte[4] { value[startIndex + 3], value[startIndex + 2], value[startIndex + 1], value[startIndex] };
                return BitConverter.ToSingle(buffer, 0);
            }
        }

        public static float ToSingle(byte[] value, int startIndex)
        {
            return ToSingle(value, startIndex, WordOrder.LowFirst);
        }
        
        /// <summary>
        /// Produces one register with the flag in the low byte, which is the form ToBool reads
        /// back.
        /// </summary>
        public static byte[] GetBytes(bool value)
        {
            return new byte[2] {0, (byte)(value ? 1 : 0)};
        }

        public static byte[] GetBytes(byte value)
        {
            return new byte[2] { 0, value };
        }

        /// <summary>
        /// BitConverter yields host order; on a little-endian host the two bytes are swapped so the
        /// high byte comes first.
        /// </summary>
        public static byte[] GetBytes(short value)
        {
            byte[] buffer = BitConverter.GetBytes(value);
            return new byte[2] { buffer[1], buffer[0] };
        }

        public static byte[] GetBytes(ushort value)
        {
            byte[] buffer = BitConverter.GetBytes(value);
            return new byte[2] { buffer[1], buffer[0] };
            
        }

        /// <summary>
        /// Inverse of ToUInt32: 0x56781234 with LowFirst gives 12 34 56 78, and with the other
        /// order gives 56 78 12 34.
        /// </summary>
        public static byte[] GetBytes(uint value, WordOrder wordOrder)
        {
            byte[] buffer = BitConverter.GetBytes(value);
            if (wordOrder == WordOrder.LowFirst)
            {                
                return new byte[4] { buffer[1], buffer[0], buffer[3], buffer[2] };
            }
            else
            {   
                return new byte[4] { buffer[3], buffer[2], buffer[1], buffer[0] };
            }
        }

        public static byte[] GetBytes(int value, WordOrder wordOrder)
        {
            byte[] buffer = BitConverter.GetBytes(value);
            if (wordOrder == WordOrder.LowFirst)
            {
                return new byte[4] { buffer[1], buffer[0], buffer[3], buffer[2] };
            }
            else
            {
                return new byte[4] { buffer[3], buffer[2], buffer[1], buffer[0] };
            }
        }

        /// <summary>
        /// Lays out the float's bit pattern in the same register order as the uint overload.
        /// </summary>
        public static byte[] GetBytes(float value, WordOrder wordOrder)
        {
            byte[] buffer = BitConverter.GetBytes(value);
            if (wordOrder == WordOrder.LowFirst)
            {
                return new byte[4] { buffer[1], buffer[0], buffer[3], buffer[2] };
            }
            else
            {
                return new byte[4] { buffer[3], buffer[2], buffer[1], buffer[0] };
            }
        }
    }
}
