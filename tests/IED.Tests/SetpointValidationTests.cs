using System.Collections.Generic;
using IED;
using Xunit;

namespace IED.Tests
{
    public class SetpointValidationTests
    {
        [Fact]
        public void BrokenPairRaisesErrorWithItsMessageAndValidSetpointsRaiseNoError()
        {
            SV120SetpointConfiguration setpoints = new SV120SetpointConfiguration();
            List<SV120SettingsErrorEventArgs> raised = new List<SV120SettingsErrorEventArgs>();
            setpoints.ErrorFound += delegate(object sender, SV120SettingsErrorEventArgs e) { raised.Add(e); };
            setpoints.D1Maximum.Enabled = true;
            setpoints.D1Minimum.Enabled = true;
            setpoints.D1Minimum.Value = 996f;

            Assert.False(setpoints.Validate());
            setpoints.D1Minimum.Value = 100f;
            Assert.True(setpoints.Validate());

            Assert.Equal(2, raised.Count);
            Assert.True(raised[0].Error);
            Assert.Equal("Разность значений срабатывания и гистерезиса уставки P макс. " +
                "должна быть больше значения срабатывания уставки P мин.", raised[0].Text);
            Assert.False(raised[1].Error);
        }
    }
}
