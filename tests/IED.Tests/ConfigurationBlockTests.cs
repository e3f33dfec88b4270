using System.Collections.Generic;
using IED;
using Xunit;

namespace IED.Tests
{
    public class ConfigurationBlockTests
    {
        [Fact]
        public void ChecksumBytesAreNotReadAsPartOfThePort2Map()
        {
            SV120Configuration configuration = new SV120Configuration();
            configuration.Port2.AddressConfiguration.RemoveMeasurementRegisterLocation(48);
            byte[] block = configuration.GetBytes();
            block[682] = 5;
            block[683] = 0;

            SV120Configuration read = new SV120Configuration();
            read.RestoreFromBinaryData(block);

            Assert.Equal(Ids(configuration.Port2.AddressConfiguration), Ids(read.Port2.AddressConfiguration));
        }

        internal static List<int> Ids(ModbusAddressConfiguration map)
        {
            List<int> ids = new List<int>();
            foreach (ModbusRegisterLocation location in map.RegisterLocations)
                ids.Add(location.Id);
            return ids;
        }
    }
}
