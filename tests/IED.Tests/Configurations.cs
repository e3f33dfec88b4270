/*
 * Builds NonDefault, a configuration changed in each part that the tests compare, and
 * AssertSameSettings, which compares two configurations field by field: coefficients, display
 * settings, both current loops, the four setpoints and both ports with their register maps. Ids
 * turns a map into its list of ids and Setpoints puts the four setpoints in a fixed order, so
 * pairs can be compared in loops. The block, file and device exchange tests all start from the
 * configuration that NonDefault builds.
 */
using System.Collections.Generic;
using System.IO.Ports;
using IED;
using Xunit;

namespace IED.Tests
{
    /// <summary>
    /// A configuration with values other than the defaults in every part, and the check that
    /// another configuration holds the same settings.
    /// </summary>
    internal static class Configurations
    {
        public static SV120Configuration NonDefault()
        {
            SV120Configuration c = new SV120Configuration();
            c.VoltageCoefficient = 35;
            c.CurrentCoefficient = 40;
            c.DisplayMode = SV120DisplayMode.Kilo;
            c.Decimals = 2;
            c.Brightness = 4;
            // 1500 and 200 are multiples of 20, the block's time unit, so they come back
            // unchanged; the block test expects 75 and 10.
            c.AveragingTime = 1500;
            c.DisplayUpdatePeriod = 200;
            c.CurrentLoop1.Mode = SV120CurrentLoopMode.Range4to20;
            c.CurrentLoop1.ConvertedProperty = SV120CurrentLoopProperty.Pb;
            // 2500.5, 900.125, 12.5, 150, 7.25 and 250.5 are exact in binary float, so the exact
            // float comparisons in AssertSameSettings are not upset by rounding.
            c.CurrentLoop1.MaxValue = 2500.5f;
            c.CurrentLoop2.Mode = SV120CurrentLoopMode.Range20to0to20;
            c.CurrentLoop2.ConvertedProperty = SV120CurrentLoopProperty.Qc;
            c.CurrentLoop2.MaxValue = 800f;
            c.Setpoints.D1Maximum.Enabled = true;
            c.Setpoints.D1Maximum.Value = 900.125f;
            c.Setpoints.D1Maximum.Hysteresis = 12.5f;
            c.Setpoints.D1Minimum.Value = 150f;
            c.Setpoints.D2Maximum.Hysteresis = 7.25f;
            c.Setpoints.D2Minimum.Enabled = true;
            c.Setpoints.D2Minimum.Value = 250.5f;
            // 9600 and 57600 are multiples of 10, the block's unit for baud rates, and the block
            // test expects 960 and 5760.
            c.Port1.BaudRate = 9600;
            c.Port1.Address = 17;
            c.Port1.Parity = Parity.Even;
            c.Port2.BaudRate = 57600;
            c.Port2.Address = 200;
            // Port 1 keeps the default map with one location removed and one moved, and port 2's
            // map is cleared and rebuilt with an Empty entry between two locations, so edits,
            // order and empty slots must all come back.
            c.Port1.AddressConfiguration.StartingAddress = 304;
            c.Port1.AddressConfiguration.RemoveMeasurementRegisterLocation(48);
            c.Port1.AddressConfiguration.MoveMeasurementRegisterLocation(30, 2);
            // 1000 is the value the block test expects at offset 96.
            c.Port2.AddressConfiguration.StartingAddress = 1000;
            c.Port2.AddressConfiguration.RegisterLocations.Clear();
            c.Port2.AddressConfiguration.AddMeasurementRegisterLocation(ModbusAddressConfiguration.SV120RegisterLocations[48]);
            c.Port2.AddressConfiguration.AddMeasurementRegisterLocation(ModbusRegisterLocation.Empty);
            c.Port2.AddressConfiguration.AddMeasurementRegisterLocation(ModbusAddressConfiguration.SV120RegisterLocations[30]);
            return c;
        }

        /// <summary>
        /// The settings that both the configuration block and the configuration file hold.
        /// </summary>
        public static void AssertSameSettings(SV120Configuration expected, SV120Configuration actual)
        {
            // The fields compared here are the ones both the block and the file hold; parity is
            // not among them.
            Assert.Equal(expected.VoltageCoefficient, actual.VoltageCoefficient);
            Assert.Equal(expected.CurrentCoefficient, actual.CurrentCoefficient);
            Assert.Equal(expected.DisplayMode, actual.DisplayMode);
            Assert.Equal(expected.Decimals, actual.Decimals);
            Assert.Equal(expected.Brightness, actual.Brightness);
            Assert.Equal(expected.AveragingTime, actual.AveragingTime);
            Assert.Equal(expected.DisplayUpdatePeriod, actual.DisplayUpdatePeriod);
            // Loops, setpoints and ports are put into arrays so that each pair goes through the
            // same asserts, index i naming the same part in both configurations.
            SV120CurrentLoop[] expectedLoops = { expected.CurrentLoop1, expected.CurrentLoop2 };
            SV120CurrentLoop[] actualLoops = { actual.CurrentLoop1, actual.CurrentLoop2 };
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(expectedLoops[i].Mode, actualLoops[i].Mode);
                Assert.Equal(expectedLoops[i].ConvertedProperty, actualLoops[i].ConvertedProperty);
                // MaxValue, Value and Hysteresis are floats compared exactly, which holds for the
                // exact values NonDefault sets.
                Assert.Equal(expectedLoops[i].MaxValue, actualLoops[i].MaxValue);
            }
            SV120Setpoint[] expectedSetpoints = Setpoints(expected.Setpoints);
            SV120Setpoint[] actualSetpoints = Setpoints(actual.Setpoints);
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(expectedSetpoints[i].Enabled, actualSetpoints[i].Enabled);
                Assert.Equal(expectedSetpoints[i].Value, actualSetpoints[i].Value);
                Assert.Equal(expectedSetpoints[i].Hysteresis, actualSetpoints[i].Hysteresis);
            }
            SV120Port[] expectedPorts = { expected.Port1, expected.Port2 };
            SV120Port[] actualPorts = { actual.Port1, actual.Port2 };
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(expectedPorts[i].BaudRate, actualPorts[i].BaudRate);
                Assert.Equal(expectedPorts[i].Address, actualPorts[i].Address);
                Assert.Equal(expectedPorts[i].AddressConfiguration.StartingAddress, actualPorts[i].AddressConfiguration.StartingAddress);
                // Maps are compared as ordered id lists, so a missing, extra or moved location
                // fails, and so does a lost Empty entry.
                Assert.Equal(Ids(expectedPorts[i].AddressConfiguration), Ids(actualPorts[i].AddressConfiguration));
            }
        }

        /// <summary>
        /// Collects the id of each location in map order; an empty map gives an empty list.
        /// </summary>
        public static List<int> Ids(ModbusAddressConfiguration map)
        {
            List<int> ids = new List<int>();
            foreach (ModbusRegisterLocation location in map.RegisterLocations)
                ids.Add(location.Id);
            return ids;
        }

        /// <summary>
        /// Fixed order D1Maximum, D1Minimum, D2Maximum, D2Minimum, used by both sides of each
        /// comparison.
        /// </summary>
        private static SV120Setpoint[] Setpoints(SV120SetpointConfiguration s)
        {
            return new SV120Setpoint[] { s.D1Maximum, s.D1Minimum, s.D2Maximum, s.D2Minimum };
        }
    }
}
