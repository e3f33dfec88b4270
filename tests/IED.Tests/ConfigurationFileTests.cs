/*
 * Sends configurations through XmlSerializer in memory and checks that a saved configuration comes
 * back whole, that values the setters refuse are dropped, and that a QuantityDefinition keeps its
 * name, phase and unit.
 */
using System.IO;
using System.Xml.Serialization;
using IED;
using Xunit;

namespace IED.Tests
{
    /// <summary>
    /// The configuration file as MainForm saves it (the wrapper through XmlSerializer) and opens
    /// it (Unwrap into the current configuration).
    /// </summary>
    public class ConfigurationFileTests
    {
        [Fact]
        public void OpeningASavedFileGivesBackEverySetting()
        {
            SV120Configuration saved = Configurations.NonDefault();
            SV120Configuration opened = new SV120Configuration();

            opened.Unwrap(ThroughFile(new SV120ConfigurationWrapper(saved)));

            Configurations.AssertSameSettings(saved, opened);
            // AssertSameSettings does not compare parity, so it is checked here.
            Assert.Equal(saved.Port1.Parity, opened.Port1.Parity);
        }

        [Fact]
        public void ValuesTheSettersRefuseLeaveTheFieldsAsTheyWere()
        {
            SV120ConfigurationWrapper wrapper = new SV120ConfigurationWrapper(new SV120Configuration());
            // Both values are refused by the setters, so NonDefault's brightness 4 and port 1 rate
            // 9600 stay after Unwrap.
            wrapper.Brightness = 0;
            wrapper.Port1.BaudRate = 12345;
            SV120Configuration opened = Configurations.NonDefault();

            opened.Unwrap(ThroughFile(wrapper));

            Assert.Equal(4, opened.Brightness);
            Assert.Equal(9600, opened.Port1.BaudRate);
            // Port 2 goes from NonDefault's 57600 to the wrapper's 19200, so the values that are
            // accepted are still copied.
            Assert.Equal(19200, opened.Port2.BaudRate);
        }

        [Fact]
        public void ALineVoltageDefinitionIsFoundAgainByItsShortName()
        {
            XmlSerializer xs = new XmlSerializer(typeof(QuantityDefinition));
            StringWriter file = new StringWriter();
            xs.Serialize(file, QuantityDefinition.LineVoltageBC);

            QuantityDefinition read = (QuantityDefinition)xs.Deserialize(new StringReader(file.ToString()));

            Assert.Equal("Линейное напряжение BC", read.Name);
            Assert.Equal(Phase.BC, read.Phase);
            Assert.Equal("В", read.Unit);
        }

        /// <summary>
        /// Serializes the wrapper to a string and deserializes it again, so the test covers the XML
        /// form without touching the disk.
        /// </summary>
        private static SV120ConfigurationWrapper ThroughFile(SV120ConfigurationWrapper wrapper)
        {
            XmlSerializer xs = new XmlSerializer(typeof(SV120ConfigurationWrapper));
            StringWriter file = new StringWriter();
            xs.Serialize(file, wrapper);
            return (SV120ConfigurationWrapper)xs.Deserialize(new StringReader(file.ToString()));
        }
    }
}
