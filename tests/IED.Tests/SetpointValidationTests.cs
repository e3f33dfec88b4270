using System.Collections.Generic;
using IED;
using Xunit;

namespace IED.Tests
{
    public class SetpointValidationTests
    {
        private static readonly string[] Messages =
        {
            "Разность значений срабатывания и гистерезиса уставки P макс. не должна быть менее 0,1 Вт",
            "Сумма значений срабатывания и гистерезиса уставки P мин. не должна быть более 9,99 МВт",
            "Разность значений срабатывания и гистерезиса уставки Q макс. не должна быть менее 0,1 ВАр",
            "Сумма значений срабатывания и гистерезиса уставки Q мин. не должна быть более 9,99 МВАр",
            "Разность значений срабатывания и гистерезиса уставки P макс. должна быть больше значения срабатывания уставки P мин.",
            "Сумма значений срабатывания и гистерезиса уставки P мин. должна быть меньше значения срабатывания уставки P макс.",
            "Разность значений срабатывания и гистерезиса уставки Q макс. должна быть больше значения срабатывания уставки Q мин.",
            "Сумма значений срабатывания и гистерезиса уставки Q мин. должна быть меньше значения срабатывания уставки Q макс."
        };

        [Fact]
        public void EachRuleRaisesItsOwnMessageAndTheFirstBrokenRuleIsReported()
        {
            for (int rule = 0; rule < Messages.Length; rule++)
            {
                SV120SetpointConfiguration setpoints = AllEnabled();
                // Rules 0 to 5 are each broken together with a later rule, which must not be the
                // one reported.
                switch (rule)
                {
                    case 0: Set(setpoints.D1Maximum, 0.1f, 0.05f); break;
                    case 1: Set(setpoints.D1Minimum, 9990000f, 1000f); break;
                    case 2: Set(setpoints.D2Maximum, 0.1f, 0.05f); break;
                    case 3: Set(setpoints.D2Minimum, 9990000f, 1000f); break;
                    case 4: Set(setpoints.D1Maximum, 104f, 5f); break;
                    case 5: Set(setpoints.D1Maximum, 1000f, 850f); Set(setpoints.D1Minimum, 100f, 900f); break;
                    case 6: Set(setpoints.D2Maximum, 104f, 5f); break;
                    case 7: Set(setpoints.D2Maximum, 1000f, 850f); Set(setpoints.D2Minimum, 100f, 900f); break;
                }
                List<SV120SettingsErrorEventArgs> raised = Listen(setpoints);

                Assert.False(setpoints.Validate());

                Assert.Single(raised);
                Assert.True(raised[0].Error);
                Assert.Equal(Messages[rule], raised[0].Text);
            }
        }

        [Fact]
        public void DisabledSetpointsAreNotCheckedAndIsValidRaisesNothing()
        {
            SV120SetpointConfiguration setpoints = AllEnabled();
            Set(setpoints.D1Maximum, 0.1f, 0.05f);
            List<SV120SettingsErrorEventArgs> raised = Listen(setpoints);

            Assert.False(setpoints.IsValid);
            setpoints.D1Maximum.Enabled = false;
            Assert.True(setpoints.IsValid);
            Assert.Empty(raised);

            Assert.True(setpoints.Validate());
            Assert.Single(raised);
            Assert.False(raised[0].Error);
        }

        private static SV120SetpointConfiguration AllEnabled()
        {
            SV120SetpointConfiguration setpoints = new SV120SetpointConfiguration();
            setpoints.D1Maximum.Enabled = setpoints.D1Minimum.Enabled = true;
            setpoints.D2Maximum.Enabled = setpoints.D2Minimum.Enabled = true;
            return setpoints;
        }

        private static void Set(SV120Setpoint setpoint, float value, float hysteresis)
        {
            setpoint.Value = value;
            setpoint.Hysteresis = hysteresis;
        }

        private static List<SV120SettingsErrorEventArgs> Listen(SV120SetpointConfiguration setpoints)
        {
            List<SV120SettingsErrorEventArgs> raised = new List<SV120SettingsErrorEventArgs>();
            setpoints.ErrorFound += delegate(object sender, SV120SettingsErrorEventArgs e) { raised.Add(e); };
            return raised;
        }
    }
}
