/*
 * The physical quantity a value represents, from frequency, current, voltage, power and energy to
 * angle, temperature, timestamps and discrete states; None is 0.
 */
namespace IED
{
    public enum PhysicalMeaning
    {
        None,
        Frequency,
        Current,
        Voltage,
        ActivePower,
        ReactivePower,
        TotalPower,
        ActiveEnergy,
        ReactiveEnergy,
        TotalEnergy,
        Angle,
        Temperature,
        Cosine,
        TimeStamp,
        TimeStampIncludingMilliseconds,
        Discrete
    }
}
