using System.Linq;
using System.IO.Ports;
using System.Xml.Serialization;

namespace IED
{
    /// <summary>
    /// Wrapper class used for serialization of a <see cref="SV120Port"/> to/from XML.
    /// </summary>
    [XmlType("SV120Port")]
    public class SV120PortWrapper
    {
        /// <summary>
        /// Gets or sets the <see cref="SerialPort.BaudRate"/> of the
        /// probe connected to the associated system.
        /// </summary>
        [XmlAttribute]
        public int BaudRate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the <see cref="SV120Port.Address"/> of the probe
        /// connected to the associated system.
        /// </summary>
        [XmlAttribute]
        public byte Address
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the <see cref="SerialPort.Parity"/> of the
        /// probe connected to the associated system.
        /// </summary>
        [XmlAttribute]
        public Parity Parity
        {
            get;
            set;
        }

        /// <summary>
        /// Creates a new <see cref="SV120PortWrapper"/>.
        /// </summary>
        public SV120PortWrapper()
        {
        }
        
        /// <summary>
        /// Creates a new <see cref="SV120PortWrapper"/>.
        /// </summary>
        /// <param name="port">The <see cref="SV120Port"/> to be used for defining the wrapper.</param>
        public SV120PortWrapper(SV120Port port)
        {
            // Only these three settings are serialized. Other port settings are not carried over.
            BaudRate = port.BaudRate;
            Address = port.Address;
            Parity = port.Parity;
        }
    }
}
