/*
 * Pairs each physical meaning with a fixed float multiplier and publishes one shared instance per
 * meaning as a static field. The factors are powers of ten from 0.001 to 1, and Discrete uses 1.
 * The Normalization array gathers all eleven instances in one place, so code can iterate over them
 * or index them instead of naming each field.
 */
namespace IED
{
    public class NormalizationCoefficient
    {
        private PhysicalMeaning _physicalMeaning;
        private float _multiplier;

        public PhysicalMeaning PhysicalMeaning
        {
            get { return _physicalMeaning; }
        }

        public float Multiplier
        {
            get { return _multiplier; }
        }

        public NormalizationCoefficient(PhysicalMeaning physicalMeaning, float multiplier)
        {
            _physicalMeaning = physicalMeaning;
            _multiplier = multiplier;
        }

        /// <summary>
        /// These static fields are not readonly, so they can be reassigned. They are initialized in
        /// textual order before Normalization below, which is why the array sees them as non-null.
        /// </summary>
        public static NormalizationCoefficient FrequencyNormalization = new NormalizationCoefficient(PhysicalMeaning.Frequency, 0.001F);
        public static NormalizationCoefficient CurrentNormalization = new NormalizationCoefficient(PhysicalMeaning.Current, 0.001F);
        public static NormalizationCoefficient VoltageNormalization = new NormalizationCoefficient(PhysicalMeaning.Voltage, 0.01F);
        public static NormalizationCoefficient ActivePowerNormalization = new NormalizationCoefficient(PhysicalMeaning.ActivePower, 0.1F);
        public static NormalizationCoefficient ReactivePowerNormalization = new NormalizationCoefficient(PhysicalMeaning.ReactivePower, 0.1F);
        public static NormalizationCoefficient TotalPowerNormalization = new NormalizationCoefficient(PhysicalMeaning.TotalPower, 0.1F);
        public static NormalizationCoefficient TemperatureNormalization = new NormalizationCoefficient(PhysicalMeaning.Temperature, 0.01F);
        public static NormalizationCoefficient CosineNormalization = new NormalizationCoefficient(PhysicalMeaning.Cosine, 0.001F);
        public static NormalizationCoefficient DiscreteNormalization = new NormalizationCoefficient(PhysicalMeaning.Discrete, 1F);
        public static NormalizationCoefficient ActiveEnergyNormalization = new NormalizationCoefficient(PhysicalMeaning.ActiveEnergy, 0.1F);
        public static NormalizationCoefficient ReactiveEnergyNormalization = new NormalizationCoefficient(PhysicalMeaning.ReactiveEnergy, 0.1F);

        /// <summary>
        /// The array stores the references the fields held at type initialization, so reassigning a
        /// field afterwards leaves the old object here. Its elements can also be replaced, since
        /// only the array reference is readonly.
        /// </summary>
        public static readonly NormalizationCoefficient[] Normalization = new NormalizationCoefficient[] {
            FrequencyNormalization,
            CurrentNormalization,
            VoltageNormalization,
            ActivePowerNormalization,
            ReactivePowerNormalization,
            TotalPowerNormalization,
            TemperatureNormalization,
            CosineNormalization,
            DiscreteNormalization,
            ActiveEnergyNormalization,
            ReactiveEnergyNormalization
        };
    }
}
