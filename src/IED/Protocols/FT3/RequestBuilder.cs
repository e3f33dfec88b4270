using System;
using System.Collections.Generic;

namespace IED.Protocols.FT3
{
    /// <summary>
    /// Builds a fixed 18-byte request: start bytes at 0–1, address at 4, command at 6, nine
    /// parameter bytes at 7–15 and the checksum at 16–17. Bytes 2, 3 and 5 always stay zero.
    /// </summary>
    public class RequestBuilder : IRequestBuilder
    {
        private byte[] stp = new byte[] {0x05, 0x64};
        private byte[] packet = new byte[18];
        private byte[] _crc = new byte[2];

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="address">Адрес устройства</param>
        /// <param name="command">Команда</param>
        /// <param name="parameters">Параметры</param>
        public RequestBuilder(byte address, Command command, byte[] parameters)
        {
            Initialize(address, command.Code, parameters);
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="address">Адрес устройства</param>
        /// <param name="command">Код команды</param>
        /// <param name="parameters">Массив параметров (не более девяти элементов)</param>
        public RequestBuilder(byte address, byte command, byte[] parameters)
        {
            Initialize(address, command, parameters);
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="address">Адрес устройства</param>
        /// <param name="command">Команда</param>
        public RequestBuilder(byte address, Command command)
        {
            Initialize(address, command.Code, null);
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="address">Адрес устройства</param>
        /// <param name="command">Код команды</param>
        public RequestBuilder(byte address, byte command)
        {
            Initialize(address, command, null);
        }

        /// <summary>
        /// Заполняет пакет запроса
        /// </summary>
        /// <param name="address">Адрес устройства</param>
        /// <param name="command">Код команды</param>
        /// <param name="parameters">Массив параметров</param>
        private void Initialize(byte address, byte command, byte[] parameters)
        {
            stp.CopyTo(packet, 0);
            packet[4] = address;
            packet[6] = command;

            if (parameters != null)
            {
                byte[] bytes = new byte[9];

                // Shorter arrays are zero-padded to nine bytes and longer ones are cut to nine.
                // For example, three parameters fill bytes 7–9 and leave 10–15 zero.
                if (parameters.Length != 9)
                {
                    int count = (parameters.Length > 9) ? 9 : parameters.Length;
                    
                    for (int i = 0; i < count; i++)
                    {
                        bytes[i] = parameters[i];
                    }
                }
                else
                {
                    bytes = parameters;
                }

                for (int i = 7; i < 7 + 9; i++)
                {
                    packet[i] = bytes[i - 7];
                }
            }

            // Must stay after the address, command and parameters are written, because the
            // checksum is taken over the packet.
            _crc = FT3.CRC(packet, 2, 14);

            for (int i = 16; i < 18; i++)
            {
                packet[i] = _crc[i - 16];
            }
        }

        /// <summary>
        /// Возвращает массив байтов
        /// </summary>
        public byte[] GetBytes()
        {
            // Returns the internal buffer, not a copy, and the static BroadCastRequest shares that
            // one buffer among all callers.
            return packet;
        }

        public static RequestBuilder BroadCastRequest = new RequestBuilder(0xFF, FT3.GetAddressCommand);
    }
}
