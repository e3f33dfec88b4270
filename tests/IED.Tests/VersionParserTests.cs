using SolvoZa;
using Xunit;

namespace IED.Tests
{
    public class VersionParserTests
    {
        [Fact]
        public void ParseSplitsEveryDigitAndFormatJoinsThem()
        {
            Assert.Equal(new int[] { 1, 2, 3, 4 }, VersionParser.Parse(0x1234, 4, 16));
            Assert.Equal("4.3.2.1", VersionParser.Format(VersionParser.Parse(0x1234, 4, 16, true), '.'));
        }
    }
}
