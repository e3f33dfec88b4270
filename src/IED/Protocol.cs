/*
 * Defines FT3 command codes with descriptions, and a Protocol descriptor that pairs a protocol
 * type with a name, physical layer and allowed baud rates. Two shared instances, FT3 and Modbus,
 * are held in Protocols. The implicit conversion from ProtocolType searches that array, so
 * converting a type yields the shared instance rather than a new one.
 */
using System;
using SolvoZa;

namespace IED
{
    namespace Protocols
    {
        namespace FT3
        {
            public class Command
            {
                private byte _code;
                private string _description;

                public Command(byte code, string description)
                {
                    _code = code;
                    _description = description;
                }

                public string Description
                {
                    get { return _description; }
                }

                public byte Code
                {
                    get { return _code; }
                }

                public override string ToString()
                {
                    // The code is written as lowercase hex without a prefix; for example, 26
                    // becomes "1a".
                    return Convert.ToString(_code, 16);
                }
            }
        }
    }

    public class Protocol
    {
        public string Name;

        /// <summary>
        /// Static fields initialise in textual order, so these arrays must stay above FT3 and
        /// Modbus, or those instances would get null baud rates.
        /// </summary>
        private static int[] FT3BaudRates = new int[] { 38400, 19200, 9600 };
        private static int[] ModbusBaudRates = new int[] { 57600, 38400, 19200, 9600 };

        public static Protocol FT3 = new Protocol(ProtocolType.FT3, FT3BaudRates);
        public static Protocol Modbus = new Protocol(ProtocolType.Modbus, ModbusBaudRates);

        /// <summary>
        /// This must stay below FT3 and Modbus for the same reason; otherwise it would hold nulls.
        /// </summary>
        public static Protocol[] Protocols = new Protocol[] { FT3, Modbus };

        private ProtocolType _type;
        private ConnectionPhysicalLayer _physicalLayer;

        private int[] _baudRates;
        public int[] BaudRates { get { return _baudRates; } }

        public ProtocolType Type
        {
            get { return _type; }
            set
            {
                // Setting Type also forces RS485 and replaces the baud rates with the list for
                // that type; any type other than FT3 gets the Modbus list.
                _type = value;
                _physicalLayer = ConnectionPhysicalLayer.RS485;
                _baudRates = value == ProtocolType.FT3 ? FT3BaudRates : ModbusBaudRates;
            }
        }

        public ConnectionPhysicalLayer PhysicalLayer
        {
            get { return _physicalLayer; }
        }

        public Protocol() { }

        public Protocol(ProtocolType type, string name, int[] baudRates)
        {
            Initialize(type, name, baudRates);
        }
        public Protocol(ProtocolType type, int[] baudRates)
        {
            Initialize(type, type.ToString(), baudRates);
        }

        private void Initialize(ProtocolType type, string name, int[] baudRates)
        {
            Name = name;
            Type = type;
            // This runs after the Type setter, so the caller's list overrides the default that the
            // setter chose.
            _baudRates = baudRates;
        }

        public override string ToString()
        {
            return Name;
        }

        public static implicit operator Protocol(ProtocolType type)
        {
            // Returns the first shared instance with that type, or null if no entry in Protocols
            // has it.
            for (int i = 0; i < Protocols.Length; i++)
            { if (Protocols[i].Type == type) return Protocols[i]; }
            return null;
        }
    }
}
