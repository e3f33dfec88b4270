/*
 * Lists serial port names that start with "COM", without duplicates, sorted by port number.
 * ComparePortNames compares the digits in each name numerically, so COM10 sorts after COM2, unlike
 * plain string order.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace SolvoZa
{
    public class PortNames
    {
        public static List<string> GetPortNames()
        {
            List<string> portsList = new List<string>();
            foreach (string name in SerialPort.GetPortNames())
            {
                if (!portsList.Contains(name)) portsList.Add(name);
            }
            // The loop runs backwards so that RemoveAt does not shift entries that have not yet
            // been checked.
            for (int i = portsList.Count - 1; i >= 0; i--)
                if (string.IsNullOrEmpty(portsList[i]) || !portsList[i].StartsWith("COM"))
                    portsList.RemoveAt(i);
            portsList.Sort(ComparePortNames);
            return portsList;
        }

        public static int ComparePortNames(string x, string y)
        {
            string xnumbers = string.Empty;
            string ynumbers = string.Empty;
            foreach (char ch in x) if (char.IsDigit(ch)) xnumbers += ch;
            foreach (char ch in y) if (char.IsDigit(ch)) ynumbers += ch;
            // All digits are joined in order, so "COM12" gives 12.
            short xval = short.Parse(xnumbers);
            short yval = short.Parse(ynumbers);
            return xval - yval;
        }
    }
}
