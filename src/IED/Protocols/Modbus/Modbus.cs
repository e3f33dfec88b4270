using System;
using System.Text;

namespace IED.Protocols.Modbus
{
    public class Modbus
    {
        /// <summary>Calculates CRC which is utilized in RTU protocol</summary>
        public static byte[] CRC(byte[] buffer)
        {
            return CRC(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Calculates CRC which is utilized in RTU protocol (only in range [startIndex, endIndex- 1])
        /// </summary>
        public static byte[] CRC(byte[] buffer, int startIndex, int endIndex)
        {
            // CRC-16 as used by Modbus RTU: start value 0xFFFF, reflected polynomial 0xA001, least
            // significant bit first. endIndex is exclusive.
            int Result = 0xFFFF;            
            for (int i = startIndex; i < endIndex; i++)
            {
                Result ^= buffer[i];
                for (int j = 0; j < 8; j++)
                {
                    // Result never goes negative, so the remainder is the low bit.
                    int LowBit = Result % 2;
                    Result >>= 1;
                    if (LowBit == 1)
                    {
                        Result ^= 0xA001;
                    }
                }
            }
            // On a little-endian host the low byte comes first, which is the order RTU sends the
            // CRC in.
            return BitConverter.GetBytes((ushort)Result);
        }

        private static ushort RotateBitsLeft(ushort x, short n)
        {
            return (ushort)((x << n) | (x >> n));
        }
    }
}
