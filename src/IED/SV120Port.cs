/*
 * Holds the serial-link settings of one SV120 device: its Modbus slave address, baud rate, parity
 * and a register-address layout. The setters correct or ignore out-of-range input instead of
 * throwing. Unwrap copies a wrapper's values through those setters, so the same checks apply. The
 * supported baud rates and parity display names are fixed lists shared by all instances.
 */
using System;
using System.IO.Ports;
using System.Collections.ObjectModel;

namespace IED
{
    public class SV120Port
    {        
        #region Fields
        /// <summary>
        /// Built once in the static constructor and exposed read-only, so callers can list the
        /// choices but not change them.
        /// </summary>
        private static ReadOnlyCollection<int> baudRates;
        private static ReadOnlyCollection<string> parityNames;
        
        #endregion

        #region Properties
        public static ReadOnlyCollection<int> BaudRates
        {
            get { return SV120Port.baudRates; }
        }

        public static ReadOnlyCollection<string> ParityNames
        {
            get { return SV120Port.parityNames; }
        }

        private byte address = 1;
        /// <summary>
        /// 0 and anything above 254 fall back to 1, so the stored address always stays within
        /// 1–254.
        /// </summary>
        public byte Address
        {
            get { return address; }
            set 
            {
                if (value == 0 || value > 254)
                {
                    address = 1;
                }
                else
                {
                    address = value;
                }
            }
        }

        private int baudRate = 19200;
        /// <summary>
        /// A rate not in BaudRates is ignored and the previous value kept; for example, 14400
        /// leaves 19200 in place.
        /// </summary>
        public int BaudRate
        {
            get { return baudRate; }
            set 
            {
                if (SV120Port.baudRates.Contains(value))
                {
                    this.baudRate = value;                    
                }
            }
        }

        private Parity parity = Parity.None;
        public Parity Parity
        {
            get { return parity; }
            set { parity = value; }
        }

        /// <summary>
        /// Each port starts with its own configuration built from the SV120RegisterLocations list.
        /// </summary>
        private ModbusAddressConfiguration modbusAddressConfiguration =
            new ModbusAddressConfiguration(ModbusAddressConfiguration.SV120RegisterLocations);

        public ModbusAddressConfiguration AddressConfiguration
        {
            get { return modbusAddressConfiguration; }
        }
        #endregion

        #region Constructors and destructor
        static SV120Port()
        {
            baudRates = new ReadOnlyCollection<int>(new int[] { 115200, 57600, 38400, 19200, 9600, 4800, 2400 });
            parityNames = new ReadOnlyCollection<string>(new string[] { "Нет", "Чет", "Нечет", "Маркер", "Пробел" });
        }
        #endregion
        #region Methods

        /// <summary>
        /// Goes through the property setters rather than the fields, so an unsupported baud rate
        /// from the wrapper is dropped and an invalid address becomes 1.
        /// </summary>
        internal void Unwrap(SV120PortWrapper wrapper)
        {
            this.BaudRate = wrapper.BaudRate;
            this.Address = wrapper.Address;
            this.Parity = wrapper.Parity;
        }
        #endregion
    }
}
