/*
 * Keeps a device configuration in memory and converts it to and from a fixed 684-byte block.
 * GetBytes writes every field at a fixed offset and appends a 16-bit ones'-complement checksum.
 * RestoreFromBinaryData reads the same offsets back and routes most settings through the
 * validating property setters, so an out-of-range value leaves the earlier setting in place.
 * Unwrap copies the editable settings from an SV120ConfigurationWrapper through those same
 * setters. SetWorkingPort chooses which port's address map AddressConfiguration returns, and
 * SV120SetpointWrapper is a plain XML-serializable copy of one setpoint.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SolvoZa;

namespace IED
{
    public class SV120Configuration
    {
        /// <summary>
        /// Equals the total of all field widths written by GetBytes: 682 bytes of fields plus the
        /// 2-byte checksum at offset 682.
        /// </summary>
        public static int ByteCount { get { return byteCount; } }
        /// <summary>
        /// Shared by AveragingTime and DisplayUpdatePeriod, which accept only a value from this
        /// list. Each entry is a multiple of 20, so it survives the divide-by-20 encoding in
        /// GetBytes.
        /// </summary>
        public static ReadOnlyCollection<ushort> TimeIntervals { get { return timeIntervals; } }

        public SV120Type DeviceType { get { return this.deviceType; } }
        public uint SerialNumber { get { return this.serialNumber; } }
        public uint SoftVersion { get { return this.softVersion; } }
        public uint LastError { get { return this.lastError; } }
        /// <summary>
        /// Длина блока параметров - параметр для устройства
        /// </summary>
        public ushort SettingsLength { get { return settingsLength; } }
        public SV120Resolution VoltageResolution { get { return voltageResolution; } }
        public SV120Resolution CurrentResolution { get { return currentResolution; } }
        public ushort VoltageCoefficient
        {
            get { return this.voltageCoefficient; }
            // A value of zero is ignored silently, so the coefficient stays at its previous value,
            // which starts at 1.
            set
            {
                if (value != 0)
                    this.voltageCoefficient = value;
            }
        }
        public ushort CurrentCoefficient
        {
            get { return this.currentCoefficient; }
            // As with VoltageCoefficient, zero is rejected without an error.
            set
            {
                if (value != 0)
                    this.currentCoefficient = value;
            }
        }
        public SV120DisplayMode DisplayMode
        {
            get { return this.displayMode; }
            // Only the raw values 0 to 3 are stored; any other value, including one read from
            // device data, keeps the current mode.
            set
            {
                if ((ushort)value < 4)
                    this.displayMode = value;
            }
        }
        public ushort Decimals
        {
            get { return this.decimals; }
            // Accepts 0 to 3; larger values are dropped.
            set
            {
                if (value < 4)
                    this.decimals = value;
            }
        }
        public ushort Brightness
        {
            get { return this.brightness; }
            // Accepts 1 to 10 inclusive, so 0 cannot be set even though it fits in a ushort.
            set
            {
                if (value > 0 && value <= 10)
                    this.brightness = value;
            }
        }
        public SV120CurrentLoop CurrentLoop1 { get { return this.currentLoop1; } }
        public SV120CurrentLoop CurrentLoop2 { get { return this.currentLoop2; } }
        /// <summary>
        /// [ms]
        /// </summary>
        public ushort AveragingTime
        {
            get { return this.averagingTime; }
            // Values outside timeIntervals are ignored; for example, 520 ms is rejected and 500 ms
            // is stored.
            set
            {
                if (timeIntervals.Contains((value)))
                    this.averagingTime = value;
            }
        }
        /// <summary>
        /// [ms]
        /// </summary>
        public ushort DisplayUpdatePeriod
        {
            get { return this.displayUpdatePeriod; }
            // Uses the same whitelist as AveragingTime.
            set
            {
                if (timeIntervals.Contains(value))
                    this.displayUpdatePeriod = value;
            }
        }
        public SV120SetpointConfiguration Setpoints { get { return this.setpoints; } }
        /// <summary>
        /// Параметры порта 1
        /// </summary>
        public SV120Port Port1 { get { return this.port1; } }
        /// <summary>
        /// Параметры порта 2
        /// </summary>
        public SV120Port Port2 { get { return this.port2; } }
        /// <summary>
        /// Активный порт
        /// </summary>
        public ModbusAddressConfiguration AddressConfiguration
        {
            // Port 1 is returned only when workingPort is 0; any other value selects port 2, and
            // SetWorkingPort allows only 0 or 1.
            get
            {
                return this.workingPort == 0 ? port1.AddressConfiguration : port2.AddressConfiguration;
            }
        }
        public float PowerNormalization { get { return this.powerNormalization; } }

        SV120Type deviceType = SV120Type.PQ;
        uint serialNumber;
        uint softVersion = 1;
        uint lastError;
        ushort settingsLength = 284;
        SV120Resolution voltageResolution = SV120Resolution.VoltageResolutions[0];
        SV120Resolution currentResolution = SV120Resolution.CurrentResolutions[0];
        ushort voltageCoefficient = 1;
        ushort currentCoefficient = 1;
        SV120DisplayMode displayMode;
        ushort decimals = 1;
        ushort brightness = 10;
        SV120CurrentLoop currentLoop1 = new SV120CurrentLoop();
        SV120CurrentLoop currentLoop2 = new SV120CurrentLoop();
        ushort averagingTime = 500;
        ushort displayUpdatePeriod = 1000;
        SV120SetpointConfiguration setpoints = new SV120SetpointConfiguration();
        SV120Port port1 = new SV120Port();
        SV120Port port2 = new SV120Port();

        /// <summary>
        /// Zero-based index of the active port, default 0 (port 1); changed only through
        /// SetWorkingPort.
        /// </summary>
        int workingPort;
        /// <summary>
        /// Replaced on every RestoreFromBinaryData with 1e-6 times the raw voltage and current
        /// resolution values.
        /// </summary>
        float powerNormalization = 0.1f;

        private static int byteCount = 684;
        private static ReadOnlyCollection<ushort> timeIntervals = new ReadOnlyCollection<ushort>(new ushort[] { 200, 500, 1000, 1500, 2000 });

        public string GetDeviceInfo()
        {
            // A serial number equal to uint.MaxValue is shown as "?", and the port number is shown
            // one-based.
            return string.Format("ЩВ120-{0}-{1} {2}  №{3} (v.{4}). Порт {5}",
                this.voltageResolution.Name,
                this.currentResolution.Name,
                this.deviceType.ToString(),
                this.serialNumber == uint.MaxValue ? "?" : this.serialNumber.ToString(),
                VersionParser.Format(VersionParser.Parse((int)this.softVersion, 4, 16, true), '.'),
                this.workingPort + 1);
        }
        /// <summary>
        /// Field order and widths must match RestoreFromBinaryData exactly, because neither method
        /// stores offsets and each one only advances index.
        /// </summary>
        public byte[] GetBytes()
        {
            // A freshly allocated array is all zeros, so the checksum slot at the end is still
            // zero when CalcChecksum runs over the whole array.
            byte[] data = new byte[byteCount];
            int index = 0;
            BitConverter.GetBytes((uint)this.deviceType).CopyTo(data, index);
            index += 4;
            BitConverter.GetBytes(this.serialNumber).CopyTo(data, index);
            index += 4;
            BitConverter.GetBytes(this.softVersion).CopyTo(data, index);
            index += 4;
            BitConverter.GetBytes(this.lastError).CopyTo(data, index);
            index += 4;
            BitConverter.GetBytes(this.settingsLength).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes(this.voltageResolution.Value).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes(this.currentResolution.Value).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes(this.voltageCoefficient).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes(this.currentCoefficient).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes((ushort)this.displayMode).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes(this.decimals).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes(this.brightness).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes((ushort)this.currentLoop1.Mode).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes((ushort)this.currentLoop2.Mode).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes((ushort)this.currentLoop1.ConvertedProperty).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes((ushort)this.currentLoop2.ConvertedProperty).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes(this.currentLoop1.MaxValue).CopyTo(data, index);
            index += 4;
            BitConverter.GetBytes(this.currentLoop2.MaxValue).CopyTo(data, index);
            index += 4;
            // Times are stored in 20 ms units: 500 ms is written as 25 and 1500 ms as 75.
            BitConverter.GetBytes((ushort)(this.averagingTime / 20)).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes((ushort)(this.displayUpdatePeriod / 20)).CopyTo(data, index);
            index += 2;
            // The setpoint block takes 36 bytes here; index is advanced by that constant, not by
            // the returned length.
            this.setpoints.GetBytes().CopyTo(data, index);
            index += 36;
            // Each port address takes a single byte, unlike the 16-bit fields around it.
            data[index] = this.port1.Address;
            ++index;
            data[index] = this.port2.Address;
            ++index;
            // Baud rate is stored divided by 10 so it fits in 16 bits, for example 115200 is
            // written as 11520; the remainder of the division is lost.
            BitConverter.GetBytes((ushort)(this.port1.BaudRate / 10)).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes((ushort)(this.port2.BaudRate / 10)).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes((ushort)this.port1.AddressConfiguration.StartingAddress).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes((ushort)this.port2.AddressConfiguration.StartingAddress).CopyTo(data, index);
            index += 2;
            // Each port's address map takes 292 bytes, which brings the fields to offset 682.
            this.port1.AddressConfiguration.GetBytes().CopyTo(data, index);
            index += 292;
            this.port2.AddressConfiguration.GetBytes().CopyTo(data, index);
            index += 292;
            // The checksum covers all 684 bytes, with its own two bytes still zero at that moment.
            BitConverter.GetBytes(CalcChecksum(data)).CopyTo(data, index);
            index += 2;

            return data;
        }
        /// <summary>
        /// Reads the layout written by GetBytes. The checksum is not read, and a short array makes
        /// BitConverter throw partway through, after some fields have already changed.
        /// </summary>
        public void RestoreFromBinaryData(byte[] data)
        {
            int index = 0;
            // The identity and status fields are assigned directly, without validation.
            this.deviceType = (SV120Type)BitConverter.ToUInt32(data, index);
            index += 4;
            this.serialNumber = BitConverter.ToUInt32(data, index);
            index += 4;
            this.softVersion = BitConverter.ToUInt32(data, index);
            index += 4;
            this.lastError = BitConverter.ToUInt32(data, index);
            index += 4;
            if (this.lastError != 0)
                Trace.WriteLine("Ошибка (Код " + this.lastError + ")");
            this.settingsLength = BitConverter.ToUInt16(data, index);
            index += 2;
            // Resolution codes are held in locals and matched against the known tables after the
            // whole block has been read.
            ushort tmpVolReso = BitConverter.ToUInt16(data, index);
            index += 2;
            ushort tmpCurReso = BitConverter.ToUInt16(data, index);
            index += 2;
            // These assignments go through the property setters, so invalid raw values are skipped
            // and the earlier setting is kept.
            this.VoltageCoefficient = BitConverter.ToUInt16(data, index);
            index += 2;
            this.CurrentCoefficient = BitConverter.ToUInt16(data, index);
            index += 2;
            this.DisplayMode = (SV120DisplayMode)BitConverter.ToUInt16(data, index);
            index += 2;
            this.Decimals = BitConverter.ToUInt16(data, index);
            index += 2;
            this.Brightness = BitConverter.ToUInt16(data, index);
            index += 2;
            this.currentLoop1.Mode = (SV120CurrentLoopMode)BitConverter.ToUInt16(data, index);
            index += 2;
            this.currentLoop2.Mode = (SV120CurrentLoopMode)BitConverter.ToUInt16(data, index);
            index += 2;
            this.currentLoop1.ConvertedProperty = (SV120CurrentLoopProperty)BitConverter.ToUInt16(data, index);
            index += 2;
            this.currentLoop2.ConvertedProperty = (SV120CurrentLoopProperty)BitConverter.ToUInt16(data, index);
            index += 2;
            this.currentLoop1.MaxValue = BitConverter.ToSingle(data, index);
            index += 4;
            this.currentLoop2.MaxValue = BitConverter.ToSingle(data, index);
            index += 4;
            // Converts the 20 ms units back to milliseconds; raw 25 gives 500 and is accepted,
            // while raw 26 gives 520 and is ignored by the setter. The ushort cast wraps for raw
            // values above 3276.
            this.AveragingTime = (ushort)(20 * BitConverter.ToUInt16(data, index));
            index += 2;
            this.DisplayUpdatePeriod = (ushort)(20 * BitConverter.ToUInt16(data, index));
            index += 2;
            this.setpoints.RestoreFromBinaryData(data, index);
            index += 36;
            this.port1.Address = data[index];
            ++index;
            this.port2.Address = data[index];
            ++index;
            // Multiplies by 10 to reverse the encoding, so 11520 becomes 115200.
            this.port1.BaudRate = 10 * BitConverter.ToUInt16(data, index);
            index += 2;
            this.port2.BaudRate = 10 * BitConverter.ToUInt16(data, index);
            index += 2;
            this.port1.AddressConfiguration.StartingAddress = BitConverter.ToUInt16(data, index);
            index += 2;
            this.port2.AddressConfiguration.StartingAddress = BitConverter.ToUInt16(data, index);
            index += 2;
            // The two address maps are restored in place, with the same 292-byte length that
            // GetBytes uses.
            this.port1.AddressConfiguration.RestoreFromBinaryData(data, index, 292);
            index += 292;
            this.port2.AddressConfiguration.RestoreFromBinaryData(data, index, 292);
            index += 292;
            // Computed from the raw codes before the table lookup, so it is set even when a code
            // is unknown; raw values 100 and 50 give 5000 × 1e-6 = 0.005.
            this.powerNormalization = 1e-6f * tmpVolReso * tmpCurReso;

            bool validRes = false;
            // Uses the first table entry whose Value equals the raw code.
            foreach (SV120Resolution res in SV120Resolution.VoltageResolutions)
            {
                validRes = res.Value == tmpVolReso;
                if (validRes)
                {
                    this.voltageResolution = res;
                    break;
                }
            }
            if (!validRes)
                this.voltageResolution = new SV120Resolution("?", tmpVolReso, 0.001f * tmpVolReso);

            validRes = false;
            foreach (SV120Resolution res in SV120Resolution.CurrentResolutions)
            {
                validRes = res.Value == tmpCurReso;
                if (validRes)
                {
                    this.currentResolution = res;
                    break;
                }
            }
            if (!validRes)
                this.currentResolution = new SV120Resolution("?", tmpCurReso, 0.000001f * tmpCurReso);
        }
        /// <summary>
        /// Copies only the settings that have validating setters or nested Unwrap methods. Device
        /// type, serial number, version, resolutions and the working port are left unchanged, and
        /// out-of-range wrapper values are dropped by the setters.
        /// </summary>
        internal void Unwrap(SV120ConfigurationWrapper wrapper)
        {
            this.VoltageCoefficient = wrapper.VoltageCoefficient;
            this.CurrentCoefficient = wrapper.CurrentCoefficient;
            this.DisplayMode = (SV120DisplayMode)wrapper.DisplayMode;
            this.Decimals = wrapper.Decimals;
            this.Brightness = wrapper.Brightness;
            this.CurrentLoop1.Unwrap(wrapper.CurrentLoop1);
            this.CurrentLoop2.Unwrap(wrapper.CurrentLoop2);
            this.AveragingTime = wrapper.AveragingTime;
            this.DisplayUpdatePeriod = wrapper.DisplayUpdatePeriod;
            this.Setpoints.D1Maximum.Unwrap(wrapper.D1Maximum);
            this.Setpoints.D1Minimum.Unwrap(wrapper.D1Minimum);
            this.Setpoints.D2Maximum.Unwrap(wrapper.D2Maximum);
            this.Setpoints.D2Minimum.Unwrap(wrapper.D2Minimum);
            this.Port1.Unwrap(wrapper.Port1);
            this.Port2.Unwrap(wrapper.Port2);
            this.Port1.AddressConfiguration.Unwrap(wrapper.Port1AddressConfiguration);
            this.Port2.AddressConfiguration.Unwrap(wrapper.Port2AddressConfiguration);
        }
        internal void SetWorkingPort(int port)
        {
            // Only 0 and 1 are allowed, matching the two ports that AddressConfiguration chooses
            // between.
            if (port != 0 && port != 1)
                throw new ArgumentException("Неверное значение параметра", "port");
            this.workingPort = port;
        }
        /// <summary>
        /// Adds the data as 16-bit words in BitConverter order, folds the carries back into the low
        /// 16 bits and returns the ones' complement. Any odd trailing byte is added on its own as a
        /// low-order value.
        /// </summary>
        ushort CalcChecksum(byte[] data)
        {
            ulong result = 0;
            int byteCount = data.Length;
            int index = 0;
            // сложение всех 16-битных слов
            while (byteCount > 1)
            {
                // Достаём очередное значение uint16
                // и добавляем к результату
                result += BitConverter.ToUInt16(data, index);
                index += 2;
                byteCount -= 2;
            }
            // Если остался последний байт - добавить к результату
            if (byteCount > 0)
                result += data[index];

            // перенос старших разрядов полученной суммы в область младших
            while ((result >> 16) != 0)
                result = (result & 0xFFFF) + (result >> 16);

            return (ushort)~result;
        }
    }
    /// <summary>
    /// The XmlType name sets the element type name used in serialized XML in place of the class
    /// name.
    /// </summary>
    [System.Xml.Serialization.XmlType("SV120Setpoint")]
    public class SV120SetpointWrapper
    {
        [System.Xml.Serialization.XmlAttribute]
        public bool Enabled { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public float Value { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public float Hysteresis { get; set; }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object while
        /// deserializing.
        /// </summary>
        public SV120SetpointWrapper() { }
        /// <summary>
        /// Takes a snapshot of the three setpoint values; later changes to the setpoint do not
        /// affect this wrapper.
        /// </summary>
        public SV120SetpointWrapper(SV120Setpoint setpoint)
        {
            this.Enabled = setpoint.Enabled;
            this.Value = setpoint.Value;
            this.Hysteresis = setpoint.Hysteresis;
        }
    }
}
