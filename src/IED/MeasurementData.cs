using System;
using System.Collections;

namespace IED
{
    /// <summary>
    /// The measurements polled from the SV120, one group per row of the data grid: for each of
    /// Pa, Pb, Pc, P, Qa, Qb, Qc, Q the fast, averaged and fixed values as 16-bit and as float
    /// locations, then the temperature.
    /// </summary>
    public class MeasurementData : IEnumerable
    {
        private MeasurementGroup[] groups;
        private int count;

        public MeasurementGroup this[int index]
        {
            get { return groups[index]; }
        }

        /// <summary>
        /// Number of measurements in all groups.
        /// </summary>
        public int Count
        {
            get { return count; }
        }

        public MeasurementData()
        {
            groups = new MeasurementGroup[9];
            for (int i = 0; i < 8; i++)
            {
                groups[i] = new MeasurementGroup(i, i + 8, i + 16, 24 + 2 * i, 40 + 2 * i, 56 + 2 * i);
            }
            groups[8] = new MeasurementGroup(72);

            foreach (MeasurementGroup group in groups)
            {
                foreach (Measurement measurement in group)
                {
                    count++;
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            return groups.GetEnumerator();
        }

        /// <summary>
        /// Scales the raw values of 16-bit locations by the factor of their physical meaning, in
        /// the order of NormalizationCoefficient; a float location already holds the quantity in
        /// its unit and keeps its value.
        /// </summary>
        public void NormalizeValues(float frequency, float current, float voltage, float power, float temperature, float cosine)
        {
            foreach (MeasurementGroup group in groups)
            {
                foreach (Measurement measurement in group)
                {
                    ModbusRegisterLocation location = ModbusAddressConfiguration.GetRegisterLocationById(
                        ModbusAddressConfiguration.SV120RegisterLocations, measurement.Id);
                    if (measurement.Value == null || location.Type == typeof(float))
                    {
                        continue;
                    }

                    float factor = 1f;
                    switch (location.Definition.PhysicalMeaning)
                    {
                        case PhysicalMeaning.Frequency:
                            factor = frequency;
                            break;
                        case PhysicalMeaning.Current:
                            factor = current;
                            break;
                        case PhysicalMeaning.Voltage:
                            factor = voltage;
                            break;
                        case PhysicalMeaning.ActivePower:
                        case PhysicalMeaning.ReactivePower:
                        case PhysicalMeaning.TotalPower:
                            factor = power;
                            break;
                        case PhysicalMeaning.Temperature:
                            factor = temperature;
                            break;
                        case PhysicalMeaning.Cosine:
                            factor = cosine;
                            break;
                    }
                    measurement.Value = measurement.Value * factor;
                }
            }
        }

        /// <summary>
        /// Rounds every value that is set to the given number of decimal places.
        /// </summary>
        public void RoundValues(int decimals)
        {
            foreach (MeasurementGroup group in groups)
            {
                foreach (Measurement measurement in group)
                {
                    if (measurement.Value != null)
                    {
                        measurement.Value = (float)Math.Round(measurement.Value.Value, decimals);
                    }
                }
            }
        }
    }
}
