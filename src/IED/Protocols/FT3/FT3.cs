using System;

namespace IED.Protocols.FT3
{
    public class FT3
    {
        /// <summary>
        /// Запрос адреса устройства
        /// </summary>
        public static readonly Command GetAddressCommand = new Command(0x01, "Чтение адреса");

        /// <summary>
        /// Calculates the FT3 frame checksum (IEC 60870-5-1) over length bytes from startIndex: the
        /// CRC with polynomial 0x3D65 taken bit-reversed, start value 0, complemented at the end;
        /// low byte first.
        /// </summary>
        public static byte[] CRC(byte[] buffer, int startIndex, int length)
        {
            int result = 0;
            for (int i = startIndex; i < startIndex + length; i++)
            {
                result ^= buffer[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((result & 1) == 1)
                    {
                        result = (result >> 1) ^ 0xA6BC;
                    }
                    else
                    {
                        result >>= 1;
                    }
                }
            }
            return BitConverter.GetBytes((ushort)~result);
        }
    }
}
