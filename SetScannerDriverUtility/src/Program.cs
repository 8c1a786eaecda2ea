/*
 * Takes the first command-line argument and writes it into the value attribute of the ScannerType
 * element of a scanner settings XML file under Program Files, then saves that file. Console
 * messages and Windows event log entries report the outcome. The event source is registered, if
 * needed, before any entry is written.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace SetScannerDriverUtility
{
    public class Program
    {
        static void Main(string[] args)
        {
            string ScannerDriverNewValue = string.Empty;
            // With no arguments the program prints a message and exits before touching the event
            // log or the file.
            if (args == null || args.Length == 0)
            {
                Console.WriteLine("args is null");
                return;
            }
            // WriteEntry needs the source to be registered, so a first run creates it in its own
            // log.
            if (!EventLog.SourceExists("SetScannerDriverUtility"))
            {
                EventLog.CreateEventSource("SetScannerDriverUtility", "SetScannerDriverUtilityLog");
            }
            EventLog m_log = new EventLog();
            m_log.Source = "SetScannerDriverUtility";
            ScannerDriverNewValue = args[0];
            // Under a 64-bit process this variable points at Program Files (x86); 32-bit Windows
            // does not set it, and there the service is under Program Files.
            string path = (System.Environment.GetEnvironmentVariable("ProgramFiles(x86)") ?? System.Environment.GetEnvironmentVariable("ProgramFiles")) +
                          "\\Bradedor Financial\\D247.ScannerService\\Lanvetia.Scanner.Settings.config";
            // An empty first argument ends the run with no further output or change.
            if (!String.IsNullOrEmpty(ScannerDriverNewValue))
            {
                XmlDocument doc = new XmlDocument();
                Console.WriteLine("The current value is:" + path);
                if (File.Exists(path))
                {
                    doc.Load(path);
                    XmlNode node = doc.SelectSingleNode("/lanvetia.scanner.settings/ScannerType");

                    node.Attributes["value"].Value = ScannerDriverNewValue;
                    Console.WriteLine("The value is now:" + node.Attributes["value"].Value);
                    m_log.WriteEntry(
                        "The value is now :" + node.Attributes["value"].Value,
                        EventLogEntryType.Information);

                    // The edited document overwrites the original file in place, and a second
                    // entry records the save.
                    doc.Save(path);
                    m_log.WriteEntry(
                        "The file located here :" + path + " has been save.",
                        EventLogEntryType.Information);
                }
                else
                {
                    // A missing file is reported both to the console and to the log as an error,
                    // and nothing is written.
                    Console.WriteLine("The path :" + path + " does not exist.");
                    m_log.WriteEntry(
                        "The path :" + path + " does not exist.",
                        EventLogEntryType.Error);
                }
            }
        }

    }
}
