/*
 * Bundles the display strings for a physical quantity (its unit, full name and short name), all
 * set once by the constructor and read-only afterwards.
 */
namespace IED
{
    public class PhysicalMeaningDefinition
    {
        private string _unit;
        private string _name;
        private string _shortName;

        public string Unit
        {
            get { return _unit; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string ShortName
        {
            get { return _shortName; }
        }

        /// <summary>
        /// No argument is checked, so nulls are stored as given.
        /// </summary>
        public PhysicalMeaningDefinition(string unit, string name,string shortName)
        {
            _unit = unit;
            _name = name;
            _shortName = shortName;
        }
    }
}
