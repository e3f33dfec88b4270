/*
 * Checks the binary block that GetBytes builds and RestoreFromBinaryData reads: fields at fixed
 * offsets with scaled values, a checksum word that completes the block, and that the checksum
 * bytes are not read as a port 2 map entry.
 */
using System;
using IED;
using Xunit;

namespace IED.Tests
{
    public class ConfigurationBlockTests
    {
        [Fact]
        public void BlockGivesBackEveryFieldAtItsOffset()
        {
            SV120Configuration written = Configurations.NonDefault();
            byte[] block = written.GetBytes();
            // Serial number and the words at 18 and 20 are only read, so they are written into the
            // block by hand and checked after reading.
            BitConverter.GetBytes(4711u).CopyTo(block, 4);
            BitConverter.GetBytes((ushort)400).CopyTo(block, 18);
            BitConverter.GetBytes((ushort)200).CopyTo(block, 20);

            SV120Configuration read = new SV120Configuration();
            read.RestoreFromBinaryData(block);

            Assert.Equal(684, block.Length);
            // Times are stored in units of 20, so 1500 gives 75 and 200 gives 10; baud rates in
            // units of 10, so 9600 gives 960.
            Assert.Equal(1500 / 20, BitConverter.ToUInt16(block, 48));
            Assert.Equal(200 / 20, BitConverter.ToUInt16(block, 50));
            Assert.Equal(17, block[88]);
            Assert.Equal(9600 / 10, BitConverter.ToUInt16(block, 90));
            Assert.Equal(57600 / 10, BitConverter.ToUInt16(block, 92));
            Assert.Equal(1000, BitConverter.ToUInt16(block, 96));
            Configurations.AssertSameSettings(written, read);
            Assert.Equal(4711u, read.SerialNumber);
            Assert.Equal("220/380В", read.VoltageResolution.Name);
            Assert.Equal("1А", read.CurrentResolution.Name);
            Assert.Equal(0.08f, read.PowerNormalization, 6);
        }

        [Fact]
        public void ChecksumMakesTheOnesComplementSumOfTheBlockAllOnes()
        {
            byte[] block = Configurations.NonDefault().GetBytes();

            // Adds each little-endian word and folds the carry back in, as in 0xFFFF + 0x0002 =
            // 0x10001, which folds to 0x0002.
            int sum = 0;
            for (int i = 0; i < block.Length; i += 2)
            {
                sum += BitConverter.ToUInt16(block, i);
                sum = (sum & 0xFFFF) + (sum >> 16);
            }

            Assert.Equal(0xFFFF, sum);
        }

        [Fact]
        public void ChecksumBytesAreNotReadAsPartOfThePort2Map()
        {
            SV120Configuration configuration = new SV120Configuration();
            configuration.Port2.AddressConfiguration.RemoveMeasurementRegisterLocation(48);
            byte[] block = configuration.GetBytes();
            // Puts a nonzero value in the last word, so the read port 2 map would gain an id if
            // the reader took that word as an entry.
            block[682] = 5;
            block[683] = 0;

            SV120Configuration read = new SV120Configuration();
            read.RestoreFromBinaryData(block);

            Assert.Equal(Configurations.Ids(configuration.Port2.AddressConfiguration), Configurations.Ids(read.Port2.AddressConfiguration));
        }
    }
}
