/*
 * Drives an SV120 device as a Modbus master over a serial link, as a chain of requests in which
 * each response handler sends the next request. Every request records its kind in sentPacketType
 * and starts the response timer. ProcessData assembles incoming fragments into one frame,
 * CheckData tests its CRC, and AnalyzeData routes it by that kind. Reading the configuration first
 * reads one register at 65004, then reads the block from 61000 in chunks of up to 125 registers;
 * writing uses function 16 in chunks of up to 123 registers. With DataDemand set, a finished read
 * leads into measurement polls that repeat until polling is cleared.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using IED.Protocols;
using IED.Protocols.Modbus;

namespace IED
{
    public class SV120Modbus : EnipSerialBase, IDevice
    {
        private static int delayCoefficient = 5;
        private static int connectTimeOutConstant = delayCoefficient * 1440000;

        public event IDeviceEventHandler Connected;

        public event IDeviceEventHandler ConnectionFailed;

        public event IDeviceEventHandler DescriptionReceived;

        public event IDeviceEventHandler ConfigurationReceived;

        public event IDeviceEventHandler ConfigurationWritten;

        public event IDeviceEventHandler MeasurementDataReceived;

        /// <summary>
        /// Register count of the measurement block. CalcStartingAddressAndLength replaces it before
        /// each polling run, and measurementBytes is sized from it.
        /// </summary>
        private int registerCount = 100;

        private SV120Configuration _configuration = new SV120Configuration();

        public SV120Configuration Configuration
        {
            get
            {
                return _configuration;
            }
            set
            {
                _configuration = value;
            }
        }

        /// <summary>
        /// Byte offset into configurationBytes, shared by reading and writing. The register address
        /// of each chunk is 61000 plus half of this offset, at two bytes per register.
        /// </summary>
        private int configurationReadWriteIndex;
        private int measurementDataReadIndex;
        private int attempts;

        /// <summary>
        /// When true, a finished configuration read leads into measurement polling, and each
        /// finished poll starts the next one. Disconnect and a Modbus exception reply clear it.
        /// </summary>
        public bool DataDemand
        {
            get;
            private set;
        }

        /// <summary>
        /// Modbus address of the first register in the measurement block: the configured start plus
        /// the registers of all locations ahead of the first wanted one.
        /// </summary>
        private int startingAddress;
        /// <summary>
        /// ReceivedLength counts the bytes already copied into IncomingData. AnswerLength is the
        /// full frame size, worked out from the first bytes of the reply.
        /// </summary>
        private int ReceivedLength;
        private int AnswerLength;

        /// <summary>
        /// IncomingData stays null until the frame length is known. temp keeps a first fragment
        /// that is too short to read the length from.
        /// </summary>
        private byte[] IncomingData;
        private byte[] temp;

        private byte[] measurementBytes;
        private byte[] configurationBytes;

        private SV120Configuration _configurationToWrite;

        private MeasurementData measurementData;
        public MeasurementData MeasurementData
        {
            get
            {
                return measurementData;
            }
        }

        /// <summary>
        /// Tells AnalyzeData how to read the next valid frame; None makes it ignore the frame.
        /// </summary>
        private SentPacketType sentPacketType;

        private enum SentPacketType
        {
            None,

            ConfigurationRead,
            ConfigurationWrite,

            WorkingPortNumberRead,

            MeasurementDataRead
        }

        private System.Timers.Timer responseTimeOut = new System.Timers.Timer();

        /// <summary>
        /// Инициализация таймера ожидания ответа
        /// </summary>
        public SV120Modbus()
        {
            // With no synchronizing object set, System.Timers.Timer raises Elapsed on a
            // thread-pool thread, so a timeout can disconnect and raise ConnectionFailed from that
            // thread.
            responseTimeOut.Elapsed += new ElapsedEventHandler(responseTimeOut_Elapsed);
        }

        /// <summary>
        /// Подключается к устройству и считывает конфигурацию
        /// </summary>
        public override void Connect()
        {
            base.Connect();

            ReadConfiguration();
        }

        /// <summary>
        /// Закрывает соединение с конфигуратором
        /// </summary>
        public override void Disconnect()
        {
            // Clearing the flag first ends the polling cycle: the next completed measurement read
            // calls Disconnect instead of GetData.
            DataDemand = false;
            base.Disconnect();
        }

        public override void SetConnection(string portName, int baudRate, byte address)
        {
            base.SetConnection(portName, baudRate, address);
            // The timeout shrinks as the baud rate grows. The constant is 5 * 1440000 = 7200000,
            // so 9600 baud gives 750 ms and 115200 baud gives 62 ms after integer division. A baud
            // rate of 0 or less is treated as 1, which gives 7200000 ms.
            responseTimeOut.Interval = connectTimeOutConstant / (baudRate > 0 ? baudRate : 1);
        }

        /// <summary>
        /// Отправка запроса на считывание кофигурации (функция 03)
        /// </summary>
        public void ReadConfiguration()
        {
            configurationReadWriteIndex = 0;
            configurationBytes = new byte[SV120Configuration.ByteCount];

            // The working-port register at 65004 is read first. Its handler stores the value and
            // only then starts the chunked configuration read.
            sentPacketType = SentPacketType.WorkingPortNumberRead;
            Send(new RequestBuilder(_address, 3, 65004, 1));
        }

        /// <summary>
        /// Чтение по 250 байт с заранее определённого адреса
        /// </summary>
        private void _readConfiguration()
        {
            // Each chunk is at most 250 bytes, the 125-register limit of a function 3 request. For
            // example, a 600-byte block is read as 250, 250 and 100 bytes at 61000, 61125 and
            // 61250.
            int readLength = configurationBytes.Length - configurationReadWriteIndex;
            if (readLength > 250)
            {
                readLength = 250;
            }

            sentPacketType = SentPacketType.ConfigurationRead;
            Send(new RequestBuilder(_address, 3, 61000 + configurationReadWriteIndex / 2, readLength / 2));
        }

        /// <summary>
        /// Отправляет на конфигуратор сообщение с кодом 16, 
        /// запрашивая запись конфигурации; функция вызывает метод, 
        /// записывающий конфигурацию по 246 байт за раз
        /// </summary>
        public void WriteConfiguration(SV120Configuration configuration)
        {
            configurationReadWriteIndex = 0;
            // Kept aside and adopted as Configuration only after the device acknowledges the last
            // chunk.
            _configurationToWrite = configuration;
            configurationBytes = configuration.GetBytes();
            _writeConfiguration();
        }

        /// <summary>
        /// Записывает по 246 байт с заранее определённого адреса
        /// </summary>
        private void _writeConfiguration()
        {
            // Chunks are at most 246 bytes, which is 123 registers, the register limit of one
            // function 16 request.
            int writeLength = configurationBytes.Length - configurationReadWriteIndex;
            if (writeLength > 246)
            {
                writeLength = 246;
            }

            byte[] temp = new byte[writeLength];
            for (int i = 0; i < writeLength; i++)
                temp[i] = configurationBytes[i + configurationReadWriteIndex];

            sentPacketType = SentPacketType.ConfigurationWrite;
            Send(new RequestBuilder(_address, 16, 61000 + configurationReadWriteIndex / 2, temp));

            // The offset moves on as the request is sent. When the acknowledgement arrives,
            // OnConfigurationDataWritten compares the offset with the block length to decide
            // whether another chunk follows.
            configurationReadWriteIndex += writeLength;
        }

        public void StartDataDemand()
        {
            DataDemand = true;
            // Polling begins with a fresh configuration read. The register layout and
            // normalization factors used for measurements are taken from the configuration that
            // read restores.
            ReadConfiguration();
        }

        private void Send(IRequestBuilder r)
        {
            Send(r.GetBytes());
        }

        protected override void Send(byte[] data)
        {
            base.Connect();
            base.Send(data);
            OnSend();
        }

        protected override void Resend()
        {
            base.Connect();
            base.Resend();
            OnSend();
        }

        private void OnSend()
        {
            // Clearing the assembly state here keeps leftovers of an earlier reply from being
            // joined to the answer to this request.
            temp = null;
            IncomingData = null;
            responseTimeOut.Start();
        }

        /// <summary>
        /// Запускает таймер и копирует приходящие данные в массив
        /// </summary>
        protected override void ProcessData(byte[] buffer)
        {
            // A null buffer returns without touching the timer, which keeps counting.
            if (buffer == null)
            {
                return;
            }

            // The timer is stopped while bytes are handled and restarted wherever more bytes are
            // awaited. Stop followed by Start begins a full new interval, so each arriving
            // fragment extends the deadline.
            responseTimeOut.Stop();
            int bufferLength = buffer.Length;
            if (bufferLength == 0)
            {
                responseTimeOut.Start();
                return;
            }

            if (IncomingData == null)
            {
                // Fewer than 3 bytes cannot yet supply the byte count at index 2, so short
                // fragments are gathered in temp first.
                if (bufferLength < 3 || temp != null)
                {
                    if (temp == null)
                    {
                        // A first fragment that does not start with this device's address is
                        // dropped, and waiting goes on.
                        if (buffer[0] != _address)
                        {
                            responseTimeOut.Start();
                            return;
                        }
                        temp = buffer;
                        responseTimeOut.Start();
                        return;
                    }
                    byte[] combined = new byte[temp.Length + bufferLength];
                    temp.CopyTo(combined, 0);
                    buffer.CopyTo(combined, temp.Length);
                    // The joined bytes are used once they exceed 4. For example, 2 stored bytes
                    // plus 2 new ones make 4 and are kept; one more byte makes 5, which goes on to
                    // the length check.
                    if (combined.Length > 4)
                    {
                        temp = null;
                        buffer = combined;
                        bufferLength = buffer.Length;
                    }
                    else
                    {
                        temp = combined;
                        responseTimeOut.Start();
                        return;
                    }
                }

                if (bufferLength > 2)
                {
                    // The expected frame length comes from the request that was sent. A function 6
                    // reply echoes the request, so it has the request's length. A function 16
                    // reply is 8 bytes: address, function, start, count and CRC. A function 1 or 3
                    // reply is its byte count plus 5, and function 3 also needs the count to equal
                    // twice the low byte of the requested quantity. For 125 registers that is 250
                    // + 5 = 255 bytes.
                    if (LastPacketSent[1] == 6)
                        AnswerLength = LastPacketSent.Length;
                    else if (LastPacketSent[1] == 16 && buffer[1] == 16)
                        AnswerLength = 8;
                    else if (LastPacketSent[1] == 1 || (LastPacketSent[1] == 3 && LastPacketSent[5] * 2 == buffer[2]))
                        AnswerLength = buffer[2] + 5;
                    else
                    {
                        // Any other start of reply is handled like a timeout: the port is closed
                        // and ConnectionFailed is raised.
                        OnResponseTimeOut();
                        return;
                    }
                    ReceivedLength = 0;
                    IncomingData = new byte[AnswerLength];
                }
                else
                {
                    return;
                }
            }
            if (IncomingData != null)
            {
                // Fragments are copied in at ReceivedLength. Only a frame of exactly AnswerLength
                // bytes is checked; otherwise the timer is restarted to wait for the rest.
                if (bufferLength + ReceivedLength <= AnswerLength)
                {
                    for (int i = 0; i < bufferLength; i++)
                    {
                        IncomingData[i + ReceivedLength] = buffer[i];
                    }
                    ReceivedLength = ReceivedLength + bufferLength;
                    if (ReceivedLength == AnswerLength)
                    {
                        CheckData(IncomingData);
                    }
                    else
                    {
                        responseTimeOut.Start();
                    }
                }
                else
                {
                    // Bytes beyond AnswerLength are dropped; only the part that completes the
                    // frame is copied.
                    int missingLength = AnswerLength - ReceivedLength;
                    for (int i = 0; i < missingLength; i++)
                    {
                        IncomingData[i + ReceivedLength] = buffer[i];
                    }
                    CheckData(IncomingData);
                }
            }
        }

        /// <summary>
        /// Методы обработки полученных данных
        /// </summary>
        private void CheckData(byte[] data)
        {
            responseTimeOut.Stop();

            // Assembly state is reset before analysis, because the handlers below may send the
            // next request from inside this call.
            ReceivedLength = 0;
            IncomingData = null;
            int dataLength = data.Length;

            // The CRC is computed over all but the last two bytes, and its two bytes are compared
            // in order with the frame's last two. A mismatch resends the last request, which
            // restarts the timer through OnSend.
            byte[] CRC = Protocols.Modbus.Modbus.CRC(data, 0, dataLength - 2);
            if (CRC[0] == data[dataLength - 2] && CRC[1] == data[dataLength - 1])
            {
                AnalyzeData(data);
            }
            else
            {
                //resend
                Resend();
            }
        }

        private void AnalyzeData(byte[] data)
        {
            // A frame from another address makes the last request go out again.
            if (_address != data[0])
            {
                Resend();
                return;
            }

            // Проверка функции на возврат исключения
            if ((data[1] & 0x80) == 0x80)
            {
                // An exception reply stops polling and reports failure. No further request is sent
                // and the timer is already stopped, so the exchange ends here.
                DataDemand = false;
                if (ConnectionFailed != null)
                    ConnectionFailed(this);
                return;
            }

            // Dispatch follows the kind of the last request, not the function code in the reply;
            // None leaves the frame unhandled.
            switch (sentPacketType)
            {
                case SentPacketType.ConfigurationRead:
                    OnConfigurationDataReceived(data);
                    break;
                case SentPacketType.ConfigurationWrite:
                    OnConfigurationDataWritten(data);
                    break;
                case SentPacketType.WorkingPortNumberRead:
                    OnWorkingPortNumberReceived(data);
                    break;
                case SentPacketType.MeasurementDataRead:
                    OnMeasurementDataReceived(data);
                    break;
                default:
                    break;
            }
        }

        private void OnConfigurationDataReceived(byte[] data)
        {
            if (data[1] != 3)
            {
                Resend();
                return;
            }

            attempts = 0;
            sentPacketType = SentPacketType.None;

            // Считывание информации с несущего поля данных и размещение её в массиве
            byte[] dataPart = new byte[data.Length - 5];
            // The payload starts after the address, function and byte count, and stops before the
            // two CRC bytes, so a 255-byte frame gives 250 bytes.
            for (int i = 0; i < dataPart.Length; i++)
            {
                dataPart[i] = data[i + 3];
            }
            dataPart.CopyTo(configurationBytes, configurationReadWriteIndex);

            // 250 байт вычитываются нужное количество раз, пока не будет считано всё содержимое; 
            // здесь счётчик индекса записи и чтения увеличивается; если он стал больше, чем количество 
            // байт в полном массиве, значит считывание окончено
            configurationReadWriteIndex += dataPart.Length;
            if (configurationReadWriteIndex < configurationBytes.Length)
            {
                _readConfiguration();
            }
            else
            {
                // The full block is parsed only after the last chunk arrives. DescriptionReceived
                // is raised in both of the cases below.
                _configuration.RestoreFromBinaryData(configurationBytes);
                if (DescriptionReceived != null)
                    DescriptionReceived(this);

                /*
                 * после считывания конфигурации возможны два варианта:
                 * - необходимо отобразить её;
                 * - необходимо считать данные.
                 * 
                 * в первом случае должно вызываться событие ConfigurationReceived, 
                 * описывающее отображение конфигурации; во втором - вызывается метод 
                 * чтения данных, регистры которых определены в конфигурации
                 */

                if (DataDemand == false)
                {
                    if (ConfigurationReceived != null)
                        ConfigurationReceived(this);
                }
                else
                {
                    CalcStartingAddressAndLength();
                    GetData();
                }
            }
        }

        private void OnConfigurationDataWritten(byte[] data)
        {
            if (data[1] != 16)
            {
                Resend();
                return;
            }

            attempts = 0;
            sentPacketType = SentPacketType.None;

            /*
             * аналогично чтению - после того, как все 246 байт записаны столько раз, сколько нужно, 
             * счётчик индекса чтения и записи увеличивается, и если он становится больше, чем количество байт в 
             * массиве полной конфигурации, то значит запись завершена 
             */
            if (configurationReadWriteIndex < configurationBytes.Length)
            {
                _writeConfiguration();
            }
            else
            {
                // The written configuration becomes the current one only after the last
                // acknowledgement. An exception reply or a timeout before that leaves the old
                // configuration in place.
                _configuration = _configurationToWrite;
                Thread.Sleep(25);
                if (ConfigurationWritten != null)
                    ConfigurationWritten(this);
            }
        }

        private void OnWorkingPortNumberReceived(byte[] data)
        {
            // The register value follows the address, function and byte count, at offset 3. Only 0
            // and 1 are accepted; any other value ends the chain with ConnectionFailed and sends
            // no further request.
            ushort value = ModbusBitConverter.ToUInt16(data, 3);
            if (value == 0 || value == 1)
            {
                _configuration.SetWorkingPort(value);
                _readConfiguration();
            }
            else
            {
                if (ConnectionFailed != null)
                    ConnectionFailed(this);
            }
        }

        /// <summary>
        /// Метод копирует приходящий массив и
        /// продолжает считывание данных без заголовка и CRC
        /// </summary>
        private void OnMeasurementDataReceived(byte[] data)
        {
            int i;

            // Each chunk's payload, the frame minus its 3 header bytes and 2 CRC bytes, is
            // appended at measurementDataReadIndex. Only GetData sets sentPacketType, so it stays
            // MeasurementDataRead across the follow-up requests and every chunk returns here.
            for (i = 0; i < data.Length - 5; i++)
            {
                measurementBytes[i + measurementDataReadIndex] = data[i + 3];
            }

            measurementDataReadIndex += (data.Length - 5);

            // Если индекс чтения равен количеству регистров,
            // считывание данных полностью окончено с СВ120
            int indexInRegisters = measurementDataReadIndex / 2;
            // registerCount can be larger than the 125 registers one request allows, so the rest
            // is requested from the next unread register, at most 125 at a time.
            if (indexInRegisters == registerCount)
            {
                OnCompleteMeasurementDataReceived(measurementBytes);
            }
            else
            {
                // For example, with registerCount 300 the reads are 125 registers at
                // startingAddress, 125 at +125 and 50 at +250. The read counts as complete only
                // when the register index equals registerCount exactly.
                Send(new RequestBuilder(_address, 3, startingAddress + indexInRegisters, Math.Min(125, registerCount - indexInRegisters)));
            }
        }

        /// <summary>
        /// Обработка данных измерений
        /// </summary>
        private void OnCompleteMeasurementDataReceived(byte[] data)
        {
            // Measurement values are matched to register locations in configuration order.
            // dataIndex is the byte offset into the read block, which begins at the first wanted
            // location.
            ModbusAddressConfiguration addressConfiguration = _configuration.AddressConfiguration;

            List<int> measurementIdCollection = new List<int>();
            // Flags indexed by position across all groups mark measurements already filled, so
            // each measurement takes its value from the first matching location only.
            bool[] valueCollectedCollection = new bool[measurementData.Count];

            foreach (MeasurementGroup measurementGroup in measurementData)
            {
                foreach (Measurement measurementValue in measurementGroup)
                {
                    measurementIdCollection.Add(measurementValue.Id);
                }
            }

            int registerIndex = 0, dataIndex = 0;
            int valuesFilled = 0;
            for (; registerIndex < addressConfiguration.RegisterLocations.Count && dataIndex < data.Length; registerIndex++)
            {
                ModbusRegisterLocation registerLocation = addressConfiguration.RegisterLocations[registerIndex];

                if (registerLocation == ModbusRegisterLocation.Empty ||
                    !measurementIdCollection.Contains(registerLocation.Id))
                {
                    // Locations met before any value is filled lie ahead of the read block and do
                    // not move dataIndex. Later unwanted or empty locations are skipped by their
                    // register size to keep offsets aligned.
                    if (valuesFilled > 0)
                    {
                        dataIndex += (registerLocation.RegisterCount * 2);
                    }
                    continue;
                }

                int index = 0;
                foreach (MeasurementGroup measurementGroup in measurementData)
                {
                    foreach (Measurement measurementValue in measurementGroup)
                    {
                        if (registerLocation.Id == measurementValue.Id && valueCollectedCollection[index] == false)
                        {
                            // Values are decoded by the location's type: Int16, UInt16 or float.
                            // Any other type leaves the value unchanged but still marks it filled.
                            if (registerLocation.Type == typeof(Int16))
                            {
                                measurementValue.Value = ModbusBitConverter.ToInt16(data, dataIndex);
                            }
                            else if (registerLocation.Type == typeof(UInt16))
                            {
                                measurementValue.Value = ModbusBitConverter.ToUInt16(data, dataIndex);
                            }
                            else if (registerLocation.Type == typeof(float))
                            {
                                measurementValue.Value = ModbusBitConverter.ToSingle(data, dataIndex);
                            }
                            valueCollectedCollection[index] = true;
                            valuesFilled++;                                   
                        }
                        index++;
                    }
                }
                // dataIndex moves by the location's register size whether or not a value was
                // taken; a location of 2 registers moves it 4 bytes.
                dataIndex += (registerLocation.RegisterCount * 2);

                // The walk stops as soon as every measurement has a value, or when the locations
                // or the data run out.
                if (valuesFilled == measurementData.Count)
                    break;
            }

            // Values are scaled with the current configuration's current, voltage and power
            // normalization settings, then rounded.
            measurementData.NormalizeValues(0.001f, _configuration.CurrentResolution.Normalization, _configuration.VoltageResolution.Normalization,
                _configuration.PowerNormalization, 1f, 1f);
            measurementData.RoundValues(4);

            if (MeasurementDataReceived != null)
                MeasurementDataReceived(this);

            // With polling on, the next full read starts at once; otherwise the link is closed.
            if (DataDemand)
            {
                attempts = 0;
                GetData();
            }
            else
            {
                Disconnect();
            }

        }

        /// <summary>
        /// Обработчик таймера ожидания ответа
        /// </summary>
        private void responseTimeOut_Elapsed(object sender, ElapsedEventArgs e)
        {
            // A System.Timers.Timer repeats by default, so stopping it here keeps it from firing
            // again.
            responseTimeOut.Stop();
            OnResponseTimeOut();
        }

        /// <summary>
        /// Если закончилось ожидание ответа от конфигуратора, то соединение закрывается
        /// и сообщается о неудачном подключении
        /// </summary>
        private void OnResponseTimeOut()
        {
            // A timeout with the port already closed is ignored. Otherwise sentPacketType is
            // reset, so a late reply is not routed to any handler.
            if (IsPortOpen == true)
            {
                sentPacketType = SentPacketType.None;
                Disconnect();
                if (ConnectionFailed != null)
                    ConnectionFailed(this);
            }
        }

        /// <summary>
        /// Определение стартового адреса и количества регистров,
        /// которые требуется считать 
        /// </summary>
        private void CalcStartingAddressAndLength()
        {
            List<int> idList = new List<int>();

            // Created on first use. The ids to read are collected from every measurement in all of
            // its groups.
            if (measurementData == null)
            {
                measurementData = new MeasurementData();
            }

            foreach (MeasurementGroup measurementGroup in measurementData)
            {
                foreach (Measurement measurementValue in measurementGroup)
                {
                    idList.Add(measurementValue.Id);
                }
            }

            List<ModbusRegisterLocation> registerLocations = _configuration.AddressConfiguration.RegisterLocations;
            startingAddress = _configuration.AddressConfiguration.StartingAddress;

            int i = 0;
            int startingAddressIndex = 0;
            int j, h;
            int[] indexes = new int[idList.Count];
            int tempAddress, max;

            // вычисление стартового адреса
            for (tempAddress = 0; i < registerLocations.Count; i++)
            {
                // startingAddress is the configured start plus the register counts of all
                // locations before the first one with a wanted id. For counts 2, 1 and 2 with the
                // first wanted id in the third location, it rises by 3.
                ModbusRegisterLocation location = registerLocations[i];
                if (idList.Contains(location.Id))
                {
                    startingAddress += tempAddress;
                    break;
                }
                startingAddressIndex++;
                tempAddress += location.RegisterCount;
            }
            // если стартовый адрес не найден
            if (startingAddressIndex == registerLocations.Count)
            {
                // When no location carries a wanted id, startingAddress stays at the configured
                // start and a single register is read.
                registerCount = 1;
            }
            else
            {
                // поиск последнего адреса записи, которую нужно считать
                j = startingAddressIndex;
                int curIdx = 0;
                for (h = 0; h < indexes.Length; h++)
                    indexes[h] = -1;
                // Each wanted id is matched to its first location at or after the start. When all
                // are found, the loop leaves j one past the last location matched. A location
                // whose id has already matched is skipped, and an id listed twice fills only its
                // first slot, so the count then stays short.
                for (; j < registerLocations.Count && curIdx < idList.Count; j++)
                {
                    if (idList.Contains(registerLocations[j].Id))
                    {
                        for (h = 0; h < idList.Count; h++)
                        {
                            if (idList[h] == registerLocations[j].Id)
                            {
                                if (indexes[h] != -1)
                                {
                                    break;
                                }
                                indexes[h] = j;
                                curIdx++;
                                break;
                            }
                        }
                    }
                }
                // If some ids were not found, the range ends one past the furthest location that
                // was found.
                if (curIdx < idList.Count)
                {
                    max = 0;
                    for (h = 0; h < indexes.Length; h++)
                        max = Math.Max(max, indexes[h]);
                    if (max > 0)
                        j = max + 1;
                    else
                        j = startingAddressIndex + 1;
                }
                // registerCount is 1 plus the register sizes of the locations from the start up to
                // j - 1. For sizes 2, 2 and 1 that is 6 registers, and measurementBytes gets 12
                // bytes.
                registerCount = 1;
                for (int i2 = startingAddressIndex; i2 < j; i2++)
                {
                    registerCount += _configuration.AddressConfiguration.RegisterLocations[i2].RegisterCount;
                }
            }
            measurementBytes = new byte[registerCount * 2];
        }

        /// <summary>
        /// Оптравка запроса на считанывание данных
        /// </summary>
        private void GetData()
        {
            // Each polling run restarts at the block's first register with the read offset at 0.
            // The first request asks for at most 125 registers, and OnMeasurementDataReceived
            // requests the rest.
            measurementDataReadIndex = 0;
            sentPacketType = SentPacketType.MeasurementDataRead;
            Send(new RequestBuilder(_address, 3, startingAddress, Math.Min(125, registerCount)));
        }

    }
}
