/*
 * Builds a fixed set of Measurement objects, one per id in the order given, with null-returning
 * indexed access and enumeration over the array.
 */
using System.Collections.Generic;
using System.Collections;

namespace IED
{
    public class MeasurementGroup : IEnumerable
    {
        private Measurement[] measurements;

        public Measurement this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing; in a group of 3, index 3
                // or -1 gives null.
                if (measurements.Length > 0 && index >= 0 && index < measurements.Length) return measurements[index];
                return null;
            }
        }

        public MeasurementGroup(params int[] ids)
        {
            measurements = new Measurement[ids.Length];
            for (int i = 0; i < ids.Length; i++) measurements[i] = new Measurement(ids[i]);
        }

        public IEnumerator GetEnumerator()
        {
            return measurements.GetEnumerator();
        }
    }
}
