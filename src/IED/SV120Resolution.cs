/*
 * Provides fixed lists of voltage and current resolutions. Each entry pairs a display name, a
 * ushort code and a normalization factor. The lists are built once in the static constructor and
 * exposed read-only. Ordering uses the code alone.
 */
using System;
using System.Collections.ObjectModel;

namespace IED
{
    public class SV120Resolution : IComparable<SV120Resolution>
    {
        private static ReadOnlyCollection<SV120Resolution> voltageResolutions;
        private static ReadOnlyCollection<SV120Resolution> currentResolutions;
        private string _name;
        private ushort _value;
        private float _normalization;

        public static ReadOnlyCollection<SV120Resolution> VoltageResolutions { get { return voltageResolutions; } }
        public static ReadOnlyCollection<SV120Resolution> CurrentResolutions { get { return currentResolutions; } }

        public string Name { get { return _name; } }
        public ushort Value { get { return _value; } }
        public float Normalization { get { return _normalization; } }

        static SV120Resolution()
        {
            voltageResolutions = new ReadOnlyCollection<SV120Resolution>(
                new SV120Resolution[] { 
                    new SV120Resolution("57,7/100В", 100, 0.1f), 
                    new SV120Resolution("127/220В", 200, 0.2f), 
                    new SV120Resolution("220/380В", 400, 0.4f)
                }
            );
            currentResolutions = new ReadOnlyCollection<SV120Resolution>(
                new SV120Resolution[] {
                    new SV120Resolution("5А", 1000, 0.001f),
                    new SV120Resolution("1А", 200, 0.0002f)
                }
            );
        }

        internal SV120Resolution(string name, ushort value, float normalization)
        {
            _name = name;
            // The code is clamped to 1..1000: 0 becomes 1, 1500 becomes 1000, and 400 is kept.
            if (value <= 0) _value = 1;
            else if (value > 1000) _value = 1000;
            else _value = value;
            // A zero or negative normalization is ignored, which leaves the field at 0.
            if (normalization > 0) _normalization = normalization;
        }

        public int CompareTo(SV120Resolution other)
        {
            // Both ushorts are promoted to int, so the subtraction cannot overflow; 400 against
            // 200 gives 200. A voltage and a current entry that both use 200 compare as equal.
            return Value - other.Value;
        }
    }
}
