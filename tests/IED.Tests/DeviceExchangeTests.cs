/*
 * Runs SV120Modbus against an SV120Device on the two ends of a SerialLine, one line and one device
 * per test. Each test hooks its handlers, calls SetConnection, starts one job and waits on a
 * ManualResetEvent that a handler sets. The handlers for received or written data call Disconnect
 * before they signal, and the using blocks then close the device and the line. Poll and
 * FailsToRead hold the steps that several tests share.
 */
using System;
using System.Threading;
using IED.Protocols.Modbus;
using Stubs;
using Xunit;

namespace IED.Tests
{
    /// <summary>
    /// The device jobs through SV120Modbus, as MainForm drives it, against the SV120 stand-in on a
    /// serial line.
    /// </summary>
    public class DeviceExchangeTests
    {
        /// <summary>
        /// Upper bound for each wait: if a job never raises its event, WaitOne returns false and
        /// the test fails instead of hanging.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        [Fact]
        public void ReadGivesTheDeviceConfigurationAndDescription()
        {
            SV120Configuration stored = Configurations.NonDefault();
            byte[] block = stored.GetBytes();
            // Offset 4 holds the serial number and offset 8 a value that GetDeviceInfo shows as
            // (v.1.2.3.4), as the asserts below check.
            BitConverter.GetBytes(4711u).CopyTo(block, 4);
            BitConverter.GetBytes(0x4321u).CopyTo(block, 8);

            using (SerialLine line = new SerialLine())
            using (SV120Device device = new SV120Device(line.DevicePath, 1, block))
            {
                SV120Modbus enip = new SV120Modbus();
                ManualResetEvent received = new ManualResetEvent(false);
                bool described = false;
                // described is checked only after ConfigurationReceived is signalled, so the
                // description must have arrived by then.
                enip.DescriptionReceived += delegate { described = true; };
                enip.ConfigurationReceived += delegate { enip.Disconnect(); received.Set(); };
                // The device runs at 19200 and here answers address 1, so these arguments must
                // match for any reply to come.
                enip.SetConnection(line.AppPath, 19200, 1);

                enip.ReadConfiguration();

                Assert.True(received.WaitOne(Wait));
                Assert.True(described);
                SV120Configuration read = enip.Configuration;
                Configurations.AssertSameSettings(stored, read);
                string info = read.GetDeviceInfo();
                Assert.Contains("№4711", info);
                Assert.Contains("(v.1.2.3.4)", info);
            }
        }

        [Fact]
        public void WriteStoresTheConfigurationInTheDevice()
        {
            SV120Configuration configuration = new SV120Configuration();
            configuration.Decimals = 3;
            // The device's block must then equal GetBytes of this configuration byte for byte,
            // checksum included, so the changed decimals and map both reach it.
            configuration.Port1.AddressConfiguration.RemoveMeasurementRegisterLocation(5);

            using (SerialLine line = new SerialLine())
            using (SV120Device device = new SV120Device(line.DevicePath, 1, new SV120Configuration().GetBytes()))
            {
                SV120Modbus enip = new SV120Modbus();
                ManualResetEvent written = new ManualResetEvent(false);
                enip.ConfigurationWritten += delegate { enip.Disconnect(); written.Set(); };
                enip.SetConnection(line.AppPath, 19200, 1);

                enip.WriteConfiguration(configuration);

                Assert.True(written.WaitOne(Wait));
                Assert.Equal(configuration.GetBytes(), device.Block);
            }
        }

        [Fact]
        public void PollingGivesScaledShortsAndFloatsAsSent()
        {
            SV120Configuration configuration = new SV120Configuration();
            MeasurementData data = Poll(configuration, delegate(SV120Device device)
            {
                // Register 3 with raw 1234 must read 123.4 and register 12 with raw -50 must read
                // -5, a scale of 0.1 for these; the floats at 26 and 70 must come back as sent,
                // and the temperature at 72 stays 31.
                device.SetRegister(3, 1234);
                device.SetRegister(12, unchecked((ushort)-50));
                device.SetFloat(26, 345.25f);
                device.SetFloat(70, -12.5f);
                device.SetRegister(72, 31);
            });

            // Indexes follow MeasurementData's layout: group 3 starts with id 3, group 4 item 1 is
            // 4 + 8 = 12, group 1 item 3 is 24 + 2 = 26, group 7 item 5 is 56 + 14 = 70, and group
            // 8 holds id 72.
            Assert.Equal(123.4f, data[3][0].Value);
            Assert.Equal(-5f, data[4][1].Value);
            Assert.Equal(345.25f, data[1][3].Value);
            Assert.Equal(-12.5f, data[7][5].Value);
            Assert.Equal(31f, data[8][0].Value);
            // Id 0 was never set, but the device answers 0 for it, so the value is 0 rather than
            // null: it was read.
            Assert.Equal(0f, data[0][0].Value);
        }

        [Fact]
        public void PollingWithoutTheTemperatureLocationReadsTheLastFloatWhole()
        {
            SV120Configuration configuration = new SV120Configuration();
            // With the temperature location removed, the float at 70 is last in the map; its value
            // must come back whole, and 72 stays null because it is never read.
            configuration.Port1.AddressConfiguration.RemoveMeasurementRegisterLocation(48);
            MeasurementData data = Poll(configuration, delegate(SV120Device device)
            {
                device.SetFloat(70, 77.75f);
            });

            Assert.Equal(77.75f, data[7][5].Value);
            Assert.Null(data[8][0].Value);
        }

        [Fact]
        public void PollingWithAnEmptyMapStillReportsData()
        {
            SV120Configuration configuration = new SV120Configuration();
            // With an empty map there is nothing to read, yet MeasurementDataReceived must still
            // come, with every value left null.
            configuration.Port1.AddressConfiguration.RegisterLocations.Clear();
            MeasurementData data = Poll(configuration, delegate(SV120Device device) { });

            Assert.Null(data[0][0].Value);
        }

        [Fact]
        public void NoAnswerEndsInConnectionFailed()
        {
            using (SerialLine line = new SerialLine())
            using (SV120Device device = new SV120Device(line.DevicePath, 2, new SV120Configuration().GetBytes()))
            {
                Assert.True(FailsToRead(line));
            }
        }

        [Fact]
        public void ExceptionReplyEndsInConnectionFailed()
        {
            // A device whose configuration area ends after 250 bytes answers the next read with an
            // exception.
            using (SerialLine line = new SerialLine())
            using (SV120Device device = new SV120Device(line.DevicePath, 1, new byte[250]))
            {
                Assert.True(FailsToRead(line));
            }
        }

        /// <summary>
        /// Returns whether ConnectionFailed was raised within Wait while reading the configuration.
        /// </summary>
        private static bool FailsToRead(SerialLine line)
        {
            SV120Modbus enip = new SV120Modbus();
            ManualResetEvent failed = new ManualResetEvent(false);
            enip.ConnectionFailed += delegate { failed.Set(); };
            enip.SetConnection(line.AppPath, 19200, 1);
            enip.ReadConfiguration();
            return failed.WaitOne(Wait);
        }

        /// <summary>
        /// Values are set before the job starts, so the first poll already sees them, and the
        /// device serves the map from the configuration's own block.
        /// </summary>
        private static MeasurementData Poll(SV120Configuration configuration, Action<SV120Device> setValues)
        {
            using (SerialLine line = new SerialLine())
            using (SV120Device device = new SV120Device(line.DevicePath, 1, configuration.GetBytes()))
            {
                setValues(device);
                SV120Modbus enip = new SV120Modbus();
                ManualResetEvent received = new ManualResetEvent(false);
                enip.MeasurementDataReceived += delegate { enip.Disconnect(); received.Set(); };
                enip.SetConnection(line.AppPath, 19200, 1);

                enip.StartDataDemand();

                Assert.True(received.WaitOne(Wait));
                // Read after the event and before the using blocks close the device and the line.
                return enip.MeasurementData;
            }
        }
    }
}
