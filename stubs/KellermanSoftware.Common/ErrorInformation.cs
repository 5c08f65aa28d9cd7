// Stand-in for the maker's KellermanSoftware.Common library: one error report (the error, the program it happened
// in and the user's steps) in the forms 003's ErrorWindow hands on: plain text, XML and a mailto link.
using System;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace KellermanSoftware.Common
{
    public class ErrorInformation
    {
        /// <summary>
        /// A report of the error; <paramref name="screenShot"/> is the path of a screenshot or null. The error's
        /// details are written to a temp text file (<see cref="EventLogText"/>) to go with the report.
        /// </summary>
        public ErrorInformation(Exception exception, string programName, string version, string license, string supportEmail, string screenShot)
        {
            GUIException = exception;
            ProgramName = programName;
            Version = version;
            License = license;
            SupportEmail = supportEmail;
            ScreenShot = screenShot;
            EventLogText = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllText(EventLogText, exception.ToString());
        }

        public Exception GUIException { get; }
        public string ProgramName { get; }
        public string Version { get; }
        public string License { get; }
        public string SupportEmail { get; }
        public string ScreenShot { get; }
        public string EventLogText { get; }

        /// <summary>The user's steps to reproduce the error.</summary>
        public string Steps { get; set; }

        /// <summary>The report as plain text.</summary>
        public string GetNotepadMessage()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Program: " + ProgramName);
            sb.AppendLine("Version: " + Version);
            sb.AppendLine("License: " + License);
            sb.AppendLine("Date: " + DateTime.Now.ToString("u"));
            sb.AppendLine("Operating system: " + Environment.OSVersion);
            sb.AppendLine();
            sb.AppendLine("Steps to reproduce:");
            sb.AppendLine(Steps);
            sb.AppendLine();
            sb.AppendLine("Error:");
            sb.AppendLine(GUIException.ToString());
            return sb.ToString();
        }

        /// <summary>The report as XML, the body of a mail.</summary>
        public string GetXMLMessage()
        {
            return new XElement("ErrorReport",
                new XElement("ProgramName", ProgramName),
                new XElement("Version", Version),
                new XElement("License", License),
                new XElement("Date", DateTime.Now.ToString("u")),
                new XElement("OperatingSystem", Environment.OSVersion.ToString()),
                new XElement("Steps", Steps),
                new XElement("Message", GUIException.Message),
                new XElement("Details", GUIException.ToString())).ToString();
        }

        /// <summary>A mailto link to the support address with the plain-text report as its body.</summary>
        public string GetManualEmailMessage()
        {
            return "mailto:" + SupportEmail
                + "?subject=" + Uri.EscapeDataString("Error Report: " + ProgramName)
                + "&body=" + Uri.EscapeDataString(GetNotepadMessage());
        }
    }
}
