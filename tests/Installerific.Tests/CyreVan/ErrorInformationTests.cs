using System;
using System.IO;
using System.Xml.Linq;
using KellermanSoftware.Common;
using Xunit;

namespace Installerific.Tests.CyreVan
{
    public class ErrorInformationTests : IDisposable
    {
        private readonly ErrorInformation _info = new ErrorInformation(
            new InvalidOperationException("Build failed"), "Installerific", "2.4.1", "Trial", "support@example.com", null) { Steps = "Open & build" };

        public void Dispose()
        {
            File.Delete(_info.EventLogText);
        }

        [Fact]
        public void MailtoLinkCarriesProgramVersionAndSteps()
        {
            string link = _info.GetManualEmailMessage();

            Assert.StartsWith("mailto:support@example.com?subject=", link);
            Assert.DoesNotContain(" ", link);
            string body = Uri.UnescapeDataString(link.Substring(link.IndexOf("&body=", StringComparison.Ordinal) + 6));
            Assert.Contains("Installerific", body);
            Assert.Contains("2.4.1", body);
            Assert.Contains("Open & build", body);
            Assert.Contains("Build failed", body);
        }

        [Fact]
        public void XmlAndNotepadFormsCarryStepsAndError()
        {
            XElement xml = XElement.Parse(_info.GetXMLMessage());
            Assert.Equal("Open & build", (string)xml.Element("Steps"));
            Assert.Equal("Build failed", (string)xml.Element("Message"));

            string text = _info.GetNotepadMessage();
            Assert.Contains("Open & build", text);
            Assert.Contains("InvalidOperationException: Build failed", text);
        }
    }
}
