using System.Collections.Generic;
using IED.Protocols.Modbus;
using SolvoZa;
using Xunit;

namespace IED.Tests
{
    public class ModbusFrameTests
    {
        [Fact]
        public void ReadRequestCarriesRegisterCountAndCrc()
        {
            Assert.Equal(new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A, 0xC5, 0xCD }, new RequestBuilder(1, 3, 0, 10).GetBytes());
        }

        [Fact]
        public void WriteMultipleRequestCarriesCountsPayloadAndCrc()
        {
            byte[] frame = new RequestBuilder(1, 16, 61000, new byte[] { 0xA1, 0xB2, 0xC3, 0xD4 }).GetBytes();

            byte[] expected = { 0x01, 0x10, 0xEE, 0x48, 0x00, 0x02, 0x04, 0xA1, 0xB2, 0xC3, 0xD4, 0x00, 0x00 };
            Modbus.CRC(expected, 0, 11).CopyTo(expected, 11);
            Assert.Equal(expected, frame);
        }

        [Fact]
        public void PortNamesAreOrderedByTheirNumber()
        {
            List<string> names = new List<string> { "COM10", "COM2", "COM1" };

            names.Sort(PortNames.ComparePortNames);

            Assert.Equal(new List<string> { "COM1", "COM2", "COM10" }, names);
        }
    }
}
