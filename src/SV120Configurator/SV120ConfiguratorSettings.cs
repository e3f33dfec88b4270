/*
 * Holds the port name, baud rate and device address, XML-serialized as type Settings.
 */
using System;
using System.Xml.Serialization;

namespace SV120Configurator
{
    [XmlType("Settings")]
    public class SV120ConfiguratorSettings
    {
        public String PortName;
        public Int32 BaudRate;
        public byte Address;
    }
}
