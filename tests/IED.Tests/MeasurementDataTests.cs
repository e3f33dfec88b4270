using IED;
using Xunit;

namespace IED.Tests
{
    public class MeasurementDataTests
    {
        [Fact]
        public void GroupsFollowTheDataGridRows()
        {
            MeasurementData data = new MeasurementData();

            Assert.Equal(49, data.Count);
            Assert.Equal(new int[] { 3, 11, 19, 30, 46, 62 }, Ids(data[3]));
            Assert.Equal(new int[] { 7, 15, 23, 38, 54, 70 }, Ids(data[7]));
            Assert.Equal(new int[] { 72 }, Ids(data[8]));
            Assert.Equal("P", data[3][0].Definition.ShortName);
            Assert.Equal("T", data[8][0].Definition.ShortName);
        }

        [Fact]
        public void NormalizeScalesSixteenBitValuesByMeaningAndLeavesFloatsAndEmptyValues()
        {
            MeasurementData data = new MeasurementData();
            data[0][0].Value = 123;     // Pa, short
            data[4][1].Value = -50;     // Qa averaged, short
            data[0][3].Value = 12.5f;   // Pa, float
            data[8][0].Value = 25;      // temperature, ushort

            data.NormalizeValues(0.001f, 0.001f, 0.1f, 0.5f, 2f, 1f);

            Assert.Equal(61.5f, data[0][0].Value);
            Assert.Equal(-25f, data[4][1].Value);
            Assert.Equal(12.5f, data[0][3].Value);
            Assert.Equal(50f, data[8][0].Value);
            Assert.Null(data[0][1].Value);
        }

        [Fact]
        public void RoundValuesRoundsOnlyValuesThatAreSet()
        {
            MeasurementData data = new MeasurementData();
            data[1][3].Value = 1.234567f;

            data.RoundValues(2);

            Assert.Equal(1.23f, data[1][3].Value);
            Assert.Null(data[1][4].Value);
        }

        private static int[] Ids(MeasurementGroup group)
        {
            System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
            foreach (Measurement m in group)
                ids.Add(m.Id);
            return ids.ToArray();
        }
    }
}
