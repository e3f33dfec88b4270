namespace IED
{
    /// <summary>
    /// One measured quantity of the SV120, known by its register id; Value stays empty until a
    /// reading sets it.
    /// </summary>
    public class Measurement
    {
        private int id;
        private float? _value;

        public int Id
        {
            get { return id; }
        }

        /// <summary>
        /// The definition of the SV120 register location with this id.
        /// </summary>
        public QuantityDefinition Definition
        {
            get { return ModbusAddressConfiguration.GetRegisterLocationById(ModbusAddressConfiguration.SV120RegisterLocations, id).Definition; }
        }

        public float? Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public Measurement(int id)
        {
            this.id = id;
        }
    }
}
