using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace IED
{
    /// <summary>
    /// Class that represents a list of register locations that
    /// get mapped on to the SV1000 Modbus address range.
    /// </summary>
    public class ModbusAddressConfiguration
    {
        #region Fields

        private List<ModbusRegisterLocation> _registerLocations;
        private int _startingAddress;
        private static ReadOnlyCollection<ModbusRegisterLocation> _sv120RegisterLocations;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the <see cref="ModbusRegisterLocation"/> instances
        /// that represent the measurements that will be mapped onto
        /// register locations.
        /// </summary>
        /// <remarks>A register location can be an empty space, in
        /// which case the <see cref="ModbusRegisterLocation.Empty"/>
        /// instance will be used to fill the location.</remarks>
        public List<ModbusRegisterLocation> RegisterLocations
        {
            get
            {
                return _registerLocations;
            }
        }

        /// <summary>
        /// Starting address for the measurements.
        /// </summary>
        /// <remarks>
        /// The register addresses will each be offset by this value
        /// when generating the binary configuration data that gets
        /// written to the device.
        /// </remarks>
        public int StartingAddress
        {
            get
            {
                return _startingAddress;
            }
            set
            {
                _startingAddress = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new <see cref="ModbusAddressConfiguration"/>.
        /// </summary>
        public ModbusAddressConfiguration()
        {
            _registerLocations = new List<ModbusRegisterLocation>();
        }

        public ModbusAddressConfiguration(IEnumerable<ModbusRegisterLocation> locations)
        {
            _registerLocations = new List<ModbusRegisterLocation>(locations);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clones the address configuration.
        /// </summary>
        /// <returns>A clone of the address configuration.</returns>
        public ModbusAddressConfiguration Clone()
        {
            // The new list holds the same location instances, so the clone shares them with this
            // configuration rather than copying them.
            ModbusAddressConfiguration clone = new ModbusAddressConfiguration(_registerLocations);
            clone.StartingAddress = _startingAddress;

            return clone;
        }

        /// <summary>
        /// Moves the measurement register location from the index of one
        /// location to another location index.
        /// </summary>
        /// <param name="fromIndex">The starting location of the
        /// measurement register location to be moved.</param>
        /// <param name="toIndex">The new location index of the
        /// measurement register location.</param>
        /// <remarks>
        /// This method moves a <see cref="ModbusRegisterLocation"/>
        /// from a lower index to a higher index by removing it from its
        /// original location and adding it to the new location. This causes
        /// the insertion at the new location to shift all the other
        /// measurement registers up in the list.
        /// </remarks>
        public void MoveMeasurementRegisterLocation(int fromIndex, int toIndex)
        {
            ModbusRegisterLocation location = _registerLocations[fromIndex];

            _registerLocations.RemoveAt(fromIndex);
            // The inserted item is a clone, not the original instance. toIndex is applied after
            // the removal, so moving to a higher index lands one slot past where it would sit in
            // the original list.
            _registerLocations.Insert(toIndex, location.Clone());
        }

        /// <summary>
        /// Copies the measurement register location at the original location index and inserts it at the new location index,
        /// or appends it to the end of the list if the new index lies beyond it.
        /// </summary>
        /// <param name="fromIndex">The original location of the measurement being copied.</param>
        /// <param name="toIndex">The location index of the copy.</param>
        public void CopyMeasurementRegisterLocation(int fromIndex, int toIndex)
        {
            ModbusRegisterLocation location = _registerLocations[fromIndex].Clone();

            // If the register is being inserted in the middle of the list
            if (toIndex < _registerLocations.Count)
                _registerLocations.Insert(toIndex, location);
            // if the register is being added to the end of the list.
            else
                _registerLocations.Add(location);
        }

        /// <summary>
        /// Removes the measurement register location at the given index.
        /// </summary>
        /// <param name="index">The index of the measurement register location to be removed.</param>
        public void RemoveMeasurementRegisterLocation(int index)
        {
            _registerLocations.RemoveAt(index);
        }

        /// <summary>
        /// Adds the measurement register location to the end of the <see cref="RegisterLocations"/> collection.
        /// </summary>
        /// <param name="location">The <see cref="ModbusRegisterLocation"/> to be added.</param>
        public void AddMeasurementRegisterLocation(ModbusRegisterLocation location)
        {
            _registerLocations.Add(location);
        }

        /// <summary>
        /// Gets a byte array containing the data for the <see cref="RegisterLocations"/>.
        /// </summary>
        /// <returns>A binary array containing the register information.</returns>
        public byte[] GetBytes()
        {
            // The buffer holds 292 bytes, which is 146 two-byte register ids, and the output is
            // always exactly that long.
            byte[] data = new byte[292];
            int index = 0;

            // The loop runs until the buffer is full rather than once per location, so any tail
            // after the last location is padded with Empty ids. Locations that do not fit whole
            // within the 146 registers are left out.
            for (int i = 0; index < data.Length; i++)
            {
                if (i < _registerLocations.Count && index + _registerLocations[i].RegisterCount * 2 <= data.Length)
                {
                    ModbusRegisterLocation location = _registerLocations[i];

                    // Each register of a location gets its own id, the base id plus the register
                    // offset. For example, a float at id 24 spanning two registers writes 24 and
                    // then 25.
                    for (int j = 0; j < location.RegisterCount; j++)
                    {
                        // BitConverter uses the machine's byte order, which is little-endian on
                        // the platforms this runs on, and RestoreFromBinaryData reads the ids back
                        // the same way.
                        BitConverter
                            .GetBytes((ushort)(location.Id + j))
                            .CopyTo(data, index);

                        index += 2;
                    }
                }
                else
                {
                    BitConverter
                        .GetBytes((ushort)ModbusRegisterLocation.Empty.Id)
                        .CopyTo(data, index);
                    index += 2;
                }
            }

            return data;
        }

        /// <summary>
        /// Restores the contents of the register locations from the specified binary data.
        /// </summary>
        /// <param name="data">The binary data to restore the register locations from.</param>
        /// <param name="index">The starting index where the binary data should start being read.</param>
        public void RestoreFromBinaryData(byte[] data, int index)
        {
            RestoreFromBinaryData(data, index, data.Length - index);
        }

        /// <summary>
        /// Restores the contents of the register locations from the specified binary data.
        /// </summary>
        /// <param name="data">The binary data to restore the register locations from.</param>
        /// <param name="index">The starting index where the binary data should start being read.</param>
        /// <param name="length">The maximum length of the data to be read.</param>
        public void RestoreFromBinaryData(byte[] data, int index, int length)
        {
            _registerLocations = new List<ModbusRegisterLocation>();
            int previousRegisterCount = 0;

            // The loop steps two bytes at a time, one ushort id per step. It reads up to index +
            // length, so an odd length reads one byte past that range.
            for (int i = index; i < length + index; i += 2)
            {
                int id = BitConverter.ToUInt16(data, i);
                // Lookup never yields null, because unknown ids come back as Empty, so the null
                // check below never skips anything. An id such as 25, the second half of a float
                // at 24, is unknown and becomes Empty.
                ModbusRegisterLocation location = GetRegisterLocationById(SV120RegisterLocations, id);

                if (location == null) continue;
                // An Empty that follows a two-register location is the trailing half of that value
                // and is dropped. Other Empty entries are kept as real gaps.
                if (location != ModbusRegisterLocation.Empty || previousRegisterCount != 2)
                    _registerLocations.Add(location.Clone());

                // This records the count even for Empty, so only the slot straight after a
                // two-register location is suppressed.
                previousRegisterCount = location.RegisterCount;
            }

            // Remove all empty registers from the end of the list.
            for (int i = _registerLocations.Count - 1; i >= 0; i--)
            {
                if (_registerLocations[i] != ModbusRegisterLocation.Empty)
                    break;

                _registerLocations.RemoveAt(i);
            }
        }
        
        /// <summary>
        /// Gets the register location from the list of items that has the given id.
        /// </summary>
        /// <param name="items">The list of items to be searched.</param>
        /// <param name="id">The id of the item to be returned.</param>
        /// <returns>The first instance of a <see cref="ModbusRegisterLocation"/>
        /// with the given id; otherwise, <see cref="ModbusRegisterLocation.Empty"/>
        /// if no match was found.</returns>
        public static ModbusRegisterLocation GetRegisterLocationById(IEnumerable<ModbusRegisterLocation> items, int id)
        {
            foreach (ModbusRegisterLocation location in items)
            {
                if (location.Id == id)
                    return location;
            }

            // Empty stands for both "not found" and a real blank slot, so callers cannot tell the
            // two apart.
            return ModbusRegisterLocation.Empty;
        }
        
        internal void Unwrap(ModbusAddressConfigurationWrapper wrapper)
        {
            _startingAddress = wrapper.MeasurementsStartingAddress;
            // Ids from the XML that are unknown become Empty instead of being rejected, so the
            // list length still matches the file.
            _registerLocations.Clear();

            foreach (RegisterLocationWrapper registerLocation in wrapper.MeasurementRegisters)
            {
                _registerLocations.Add(GetRegisterLocationById(SV120RegisterLocations, registerLocation.Id));

                // At most 236 entries are read from XML, and any further registers in the file are
                // ignored.
                if (_registerLocations.Count == 236)
                    break;
            }
        }

        #endregion

        #region Static

        /// <summary>
        /// Gets a read-only collection of the <see cref="ModbusRegisterLocation"/>
        /// instances currently supported by the SV1000.
        /// </summary>
        public static ReadOnlyCollection<ModbusRegisterLocation> SV120RegisterLocations
        {
            get
            {
                return _sv120RegisterLocations;
            }
        }

        static ModbusAddressConfiguration()
        {
            // Short entries take ids 0 to 23 at one register each. Float entries start at 24 and
            // step by 2, since each spans two registers. Temperature at 72 is the last entry.
            ModbusRegisterLocation[] locations = new ModbusRegisterLocation[]
            {
                new ModbusRegisterLocation(0, typeof(short), QuantityDefinition.PhaseAActivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(1, typeof(short), QuantityDefinition.PhaseBActivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(2, typeof(short), QuantityDefinition.PhaseCActivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(3, typeof(short), QuantityDefinition.ActivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(4, typeof(short), QuantityDefinition.PhaseAReactivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(5, typeof(short), QuantityDefinition.PhaseBReactivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(6, typeof(short), QuantityDefinition.PhaseCReactivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(7, typeof(short), QuantityDefinition.ReactivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(8, typeof(short), QuantityDefinition.PhaseAActivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(9, typeof(short), QuantityDefinition.PhaseBActivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(10, typeof(short), QuantityDefinition.PhaseCActivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(11, typeof(short), QuantityDefinition.ActivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(12, typeof(short), QuantityDefinition.PhaseAReactivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(13, typeof(short), QuantityDefinition.PhaseBReactivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(14, typeof(short), QuantityDefinition.PhaseCReactivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(15, typeof(short), QuantityDefinition.ReactivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(16, typeof(short), QuantityDefinition.PhaseAActivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(17, typeof(short), QuantityDefinition.PhaseBActivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(18, typeof(short), QuantityDefinition.PhaseCActivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(19, typeof(short), QuantityDefinition.ActivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(20, typeof(short), QuantityDefinition.PhaseAReactivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(21, typeof(short), QuantityDefinition.PhaseBReactivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(22, typeof(short), QuantityDefinition.PhaseCReactivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(23, typeof(short), QuantityDefinition.ReactivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(24, typeof(float), QuantityDefinition.PhaseAActivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(26, typeof(float), QuantityDefinition.PhaseBActivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(28, typeof(float), QuantityDefinition.PhaseCActivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(30, typeof(float), QuantityDefinition.ActivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(32, typeof(float), QuantityDefinition.PhaseAReactivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(34, typeof(float), QuantityDefinition.PhaseBReactivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(36, typeof(float), QuantityDefinition.PhaseCReactivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(38, typeof(float), QuantityDefinition.ReactivePower, MeasurementType.Fast),
                new ModbusRegisterLocation(40, typeof(float), QuantityDefinition.PhaseAActivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(42, typeof(float), QuantityDefinition.PhaseBActivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(44, typeof(float), QuantityDefinition.PhaseCActivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(46, typeof(float), QuantityDefinition.ActivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(48, typeof(float), QuantityDefinition.PhaseAReactivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(50, typeof(float), QuantityDefinition.PhaseBReactivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(52, typeof(float), QuantityDefinition.PhaseCReactivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(54, typeof(float), QuantityDefinition.ReactivePower, MeasurementType.Slow),
                new ModbusRegisterLocation(56, typeof(float), QuantityDefinition.PhaseAActivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(58, typeof(float), QuantityDefinition.PhaseBActivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(60, typeof(float), QuantityDefinition.PhaseCActivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(62, typeof(float), QuantityDefinition.ActivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(64, typeof(float), QuantityDefinition.PhaseAReactivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(66, typeof(float), QuantityDefinition.PhaseBReactivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(68, typeof(float), QuantityDefinition.PhaseCReactivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(70, typeof(float), QuantityDefinition.ReactivePower, MeasurementType.Fixed),
                new ModbusRegisterLocation(72, typeof(ushort), QuantityDefinition.Temperature, MeasurementType.None)
            };

            _sv120RegisterLocations = new ReadOnlyCollection<ModbusRegisterLocation>(locations);
        }

        #endregion
    }
}
