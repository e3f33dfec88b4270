/*
 * Holds SV120 settings in forms that XmlSerializer can write. SV120ConfigurationWrapper flattens
 * an SV120Configuration into ushort, float and nested wrapper properties, and
 * SV120CurrentLoopWrapper does the same for one current loop, as XML attributes. SV120Setpoint is
 * the editable setpoint, reloaded from an SV120SetpointWrapper through Unwrap. Its value and
 * hysteresis are rounded to three decimals on every assignment. DisplayMode and the loop's Mode
 * and ConvertedProperty are saved as ushort casts, so reading them back needs the reverse cast.
 */
using System;
using System.Xml.Serialization;

namespace IED
{
    public class SV120Setpoint
    {
        private bool enabled;
        private float _value;
        private float hysteresis;

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public float Value
        {
            get { return _value; }
            // Rounds to three decimals, so 12.34567 is stored as 12.346.
            set { _value = (float)Math.Round(value, 3); }
        }

        public float Hysteresis
        {
            get { return hysteresis; }
            // Uses the same three-decimal rounding as Value.
            set { hysteresis = (float)Math.Round(value, 3); }
        }

        internal void Unwrap(SV120SetpointWrapper wrapper)
        {
            // Assigning through the properties rather than the fields reapplies the rounding to
            // values loaded from a file.
            Enabled = wrapper.Enabled;
            Value = wrapper.Value;
            Hysteresis = wrapper.Hysteresis;
        }
    }

    /// <summary>
    /// XmlSerializer uses SV120Configuration as the XML type name instead of the wrapper's class
    /// name.
    /// </summary>
    [XmlTypeAttribute("SV120Configuration")]
    public class SV120ConfigurationWrapper
    {
        public ushort VoltageCoefficient { get; set; }
        public ushort CurrentCoefficient { get; set; }
        public ushort DisplayMode { get; set; }
        public ushort Decimals { get; set; }
        public ushort Brightness { get; set; }
        public SV120CurrentLoopWrapper CurrentLoop1 { get; set; }
        public SV120CurrentLoopWrapper CurrentLoop2 { get; set; }
        public ushort AveragingTime { get; set; }
        public ushort DisplayUpdatePeriod { get; set; }
        public SV120SetpointWrapper D1Maximum { get; set; }
        public SV120SetpointWrapper D1Minimum { get; set; }
        public SV120SetpointWrapper D2Maximum { get; set; }
        public SV120SetpointWrapper D2Minimum { get; set; }
        public SV120PortWrapper Port1 { get; set; }
        public SV120PortWrapper Port2 { get; set; }
        public ModbusAddressConfigurationWrapper Port1AddressConfiguration { get; set; }
        public ModbusAddressConfigurationWrapper Port2AddressConfiguration { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create the object when reading.
        /// </summary>
        public SV120ConfigurationWrapper() { }

        public SV120ConfigurationWrapper(SV120Configuration configuration)
        {
            VoltageCoefficient = configuration.VoltageCoefficient;
            CurrentCoefficient = configuration.CurrentCoefficient;
            DisplayMode = (ushort)configuration.DisplayMode;
            Decimals = configuration.Decimals;
            Brightness = configuration.Brightness;
            CurrentLoop1 = new SV120CurrentLoopWrapper(configuration.CurrentLoop1);
            CurrentLoop2 = new SV120CurrentLoopWrapper(configuration.CurrentLoop2);
            AveragingTime = configuration.AveragingTime;
            DisplayUpdatePeriod = configuration.DisplayUpdatePeriod;
            // The four setpoints come from configuration.Setpoints and are flattened into
            // top-level properties.
            D1Maximum = new SV120SetpointWrapper(configuration.Setpoints.D1Maximum);
            D1Minimum = new SV120SetpointWrapper(configuration.Setpoints.D1Minimum);
            D2Maximum = new SV120SetpointWrapper(configuration.Setpoints.D2Maximum);
            D2Minimum = new SV120SetpointWrapper(configuration.Setpoints.D2Minimum);
            Port1 = new SV120PortWrapper(configuration.Port1);
            Port2 = new SV120PortWrapper(configuration.Port2);
            // Each port's address configuration is stored beside the port wrapper rather than
            // inside it.
            Port1AddressConfiguration = new ModbusAddressConfigurationWrapper(configuration.Port1.AddressConfiguration);
            Port2AddressConfiguration = new ModbusAddressConfigurationWrapper(configuration.Port2.AddressConfiguration);
        }
    }

    [XmlTypeAttribute("SV120CurrentLoop")]
    public class SV120CurrentLoopWrapper
    {
        /// <summary>
        /// These three values are written as attributes of the loop element rather than as child
        /// elements.
        /// </summary>
        [XmlAttributeAttribute]
        public ushort Mode { get; set; }
        [XmlAttributeAttribute]
        public ushort ConvertedProperty { get; set; }
        [XmlAttributeAttribute]
        public float Maximum { get; set; }

        public SV120CurrentLoopWrapper() { }

        public SV120CurrentLoopWrapper(SV120CurrentLoop loop)
        {
            Mode = (ushort)loop.Mode;
            ConvertedProperty = (ushort)loop.ConvertedProperty;
            // MaxValue is saved under the name Maximum.
            Maximum = loop.MaxValue;
        }
    }
}
