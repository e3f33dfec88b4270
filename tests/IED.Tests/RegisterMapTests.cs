using System;
using System.Collections.Generic;
using IED;
using Xunit;

namespace IED.Tests
{
    public class RegisterMapTests
    {
        [Fact]
        public void PanelEditsChangeTheMapInPlace()
        {
            ModbusAddressConfiguration map = Map(0, 1, 2, 3);

            map.CopyMeasurementRegisterLocation(0, 2);
            Assert.Equal(new List<int> { 0, 1, 0, 2, 3 }, Configurations.Ids(map));
            map.CopyMeasurementRegisterLocation(1, 9);
            Assert.Equal(new List<int> { 0, 1, 0, 2, 3, 1 }, Configurations.Ids(map));
            map.RemoveMeasurementRegisterLocation(2);
            Assert.Equal(new List<int> { 0, 1, 2, 3, 1 }, Configurations.Ids(map));
            // Вверх with rows 1 and 2 selected moves row 0 below them; Вниз with rows 0 and 1
            // selected moves row 2 above them.
            map.MoveMeasurementRegisterLocation(0, 2);
            Assert.Equal(new List<int> { 1, 2, 0, 3, 1 }, Configurations.Ids(map));
            map.MoveMeasurementRegisterLocation(2, 0);
            Assert.Equal(new List<int> { 0, 1, 2, 3, 1 }, Configurations.Ids(map));
        }

        [Fact]
        public void MovingTheSecondOfTwoEqualRegistersMovesThatOne()
        {
            ModbusAddressConfiguration map = Map(0, 1, 0);

            map.MoveMeasurementRegisterLocation(2, 0);

            Assert.Equal(new List<int> { 0, 0, 1 }, Configurations.Ids(map));
        }

        [Fact]
        public void BytesHoldEveryRegisterOfALocationPaddedWithEmpty()
        {
            ModbusAddressConfiguration map = Map(24, 3);
            map.AddMeasurementRegisterLocation(ModbusRegisterLocation.Empty);
            map.AddMeasurementRegisterLocation(ModbusAddressConfiguration.SV120RegisterLocations[48]);

            byte[] bytes = map.GetBytes();

            Assert.Equal(292, bytes.Length);
            Assert.Equal(new int[] { 24, 25, 3, 65535, 72, 65535 }, Words(bytes, 6));
            Assert.Equal(65535, BitConverter.ToUInt16(bytes, 290));

            ModbusAddressConfiguration restored = new ModbusAddressConfiguration();
            restored.RestoreFromBinaryData(bytes, 0, 292);
            Assert.Equal(new List<int> { 24, 3, 65535, 72 }, Configurations.Ids(restored));
        }

        [Fact]
        public void BytesLeaveOutLocationsThatDoNotFitTheBlock()
        {
            int[] ids = new int[146];
            ModbusAddressConfiguration map = Map(ids);
            map.AddMeasurementRegisterLocation(ModbusAddressConfiguration.SV120RegisterLocations[0]);
            Assert.Equal(0, BitConverter.ToUInt16(map.GetBytes(), 290));

            map.RemoveMeasurementRegisterLocation(145);
            map.RemoveMeasurementRegisterLocation(145);
            map.AddMeasurementRegisterLocation(ModbusAddressConfiguration.SV120RegisterLocations[24]);
            Assert.Equal(65535, BitConverter.ToUInt16(map.GetBytes(), 290));
        }

        /// <summary>
        /// A map built as the register dialog's Добавить… builds it, from the shared locations.
        /// </summary>
        private static ModbusAddressConfiguration Map(params int[] ids)
        {
            ModbusAddressConfiguration map = new ModbusAddressConfiguration();
            foreach (int id in ids)
                map.AddMeasurementRegisterLocation(
                    ModbusAddressConfiguration.GetRegisterLocationById(ModbusAddressConfiguration.SV120RegisterLocations, id));
            return map;
        }

        private static int[] Words(byte[] bytes, int count)
        {
            int[] words = new int[count];
            for (int i = 0; i < count; i++)
                words[i] = BitConverter.ToUInt16(bytes, i * 2);
            return words;
        }
    }
}
