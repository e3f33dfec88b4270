/*
 * Whether a quantity is generated and measured, generated only or measured only.
 */
namespace IED
{
    public enum QuantityGenerationNature
    {
        GenerationAndMeasurement,
        GenerationOnly,
        MeasurementOnly
    }
}
