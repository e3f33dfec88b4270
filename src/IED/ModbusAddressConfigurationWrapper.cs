/*
 * Copies a ModbusAddressConfiguration into settable properties with a parameterless constructor,
 * wrapping each register location in the same order.
 */
namespace IED
{
    public class ModbusAddressConfigurationWrapper
    {
        public int MeasurementsStartingAddress { get; set; }
        public RegisterLocationWrapper[] MeasurementRegisters { get; set; }

        public ModbusAddressConfigurationWrapper() { }

        public ModbusAddressConfigurationWrapper(ModbusAddressConfiguration configuration)
        {
            MeasurementsStartingAddress = configuration.StartingAddress;
            // The array is sized from RegisterLocations.Count, so an empty list gives an empty
            // array, not null.
            MeasurementRegisters = new RegisterLocationWrapper[configuration.RegisterLocations.Count];
            for (int i = 0; i < MeasurementRegisters.Length; i++)
            {
                MeasurementRegisters[i] = new RegisterLocationWrapper(configuration.RegisterLocations[i]);
            }
        }
    }
}
