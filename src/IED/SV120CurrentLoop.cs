/*
 * Holds the settings of one current-loop input: a mode, a converted property and a maximum value.
 * Each setter ignores an out-of-range value and keeps the previous one. Unwrap fills all three
 * from a wrapper through those same setters, so wrapper data is checked the same way. ModeNames
 * supplies eleven shared display strings.
 */
using System.Collections.ObjectModel;

namespace IED
{
    public class SV120CurrentLoop
    {
        private static readonly ReadOnlyCollection<string> modeNames;

        static SV120CurrentLoop()
        {
            modeNames = new ReadOnlyCollection<string>(new string[]
                {
                    "-5 .. 0 .. 5",
                    "-20 .. 0 .. 20",
                    "-24 .. 0 .. 24",
                    "0 .. 2,5 .. 5",
                    "0 .. 10 .. 20",
                    "0 .. 12 .. 24",
                    "4 .. 12 .. 20",
                    "0 .. 5",
                    "0 .. 20",
                    "0 .. 24",
                    "4 .. 20"
                });
        }

        private SV120CurrentLoopMode mode = SV120CurrentLoopMode.Range0to2to5;
        private SV120CurrentLoopProperty convertedProperty;

        private float maxValue = 10000;

        public static ReadOnlyCollection<string> ModeNames
        {
            get
            {
                return modeNames;
            }
        }

        public SV120CurrentLoopMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                // Values above 10 are dropped and the current mode is kept. In the default
                // unchecked context, the ushort cast turns a negative value into a large one, so
                // that is dropped too. The range 0 to 10 gives eleven values, the count of
                // ModeNames entries.
                if ((ushort)value > 10)
                    return;
                mode = value;
            }
        }

        public SV120CurrentLoopProperty ConvertedProperty
        {
            get
            {
                return convertedProperty;
            }
            set
            {
                if ((ushort)value > 7)
                    return;
                convertedProperty = value;
            }
        }

        public float MaxValue
        {
            get
            {
                return maxValue;
            }
            set
            {
                // Any value of 10 or less, including zero and negatives, is ignored, so the field
                // never drops below its starting 10000 through this setter.
                if (value <= 10)
                    return;
                maxValue = value;
            }
        }

        internal void Unwrap(SV120CurrentLoopWrapper wrapper)
        {
            Mode = (SV120CurrentLoopMode)wrapper.Mode;
            ConvertedProperty = (SV120CurrentLoopProperty)wrapper.ConvertedProperty;
            MaxValue = wrapper.Maximum;
        }
    }
}
