using System.Linq;
using System.Xml.Serialization;

namespace IED
{
    /// <summary>
    /// Wrapper class used for serialization of a <see cref="ModbusRegisterLocation"/> to/from XML.
    /// </summary>
    [XmlType("Register")]
    public class RegisterLocationWrapper
    {
        #region Constructors

        /// <summary>
        /// Creates a new <see cref="RegisterLocationWrapper"/>.
        /// </summary>
        public RegisterLocationWrapper()
        {
        }

        /// <summary>
        /// Creates a new <see cref="RegisterLocationWrapper"/>.
        /// </summary>
        /// <param name="location">The <see cref="ModbusRegisterLocation"/>
        /// to use when creating the wrapper.</param>
        internal RegisterLocationWrapper(ModbusRegisterLocation location)
        {
            // Name is only a readable label in the XML. Unwrap restores registers by Id alone, so
            // editing Name has no effect.
            Name = location.ToString();
            // Id must match an entry in SV120RegisterLocations. If it does not, the register loads
            // as Empty.
            Id = location.Id;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of the measurement.
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ID of the measurement.
        /// </summary>
        [XmlAttribute]
        public int Id
        {
            get;
            set;
        }

        #endregion
    }
}
