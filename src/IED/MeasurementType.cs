/*
 * Flag set for measurement timing, where Fixed combines with a speed: FixedFast is 1 | 4 = 5 and
 * FixedSlow is 2 | 4 = 6.
 */
using System;

namespace IED
{
    [Flags]
    public enum MeasurementType
    {
        None = 0,
        Fast = 1,
        Slow = 2,
        Fixed = 4,
        FixedFast = Fast | Fixed,
        FixedSlow = Slow | Fixed
    }
}
