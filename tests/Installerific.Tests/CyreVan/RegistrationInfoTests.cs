/*
 * Checks RegistrationInfo's validation. IsValid reflects the current values at all times, while
 * the indexer reports errors only after EnableValidation. EnableValidation raises PropertyChanged
 * for UserName and then LicenseKey, so bound fields can show their errors.
 */
using System.Collections.Generic;
using CyreVan;
using Xunit;

namespace Installerific.Tests.CyreVan
{
    public class RegistrationInfoTests
    {
        [Fact]
        public void ErrorsShowOnlyAfterEnableValidationButIsValidHoldsThroughout()
        {
            var info = new RegistrationInfo();
            var raised = new List<string>();
            info.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            Assert.Null(info["UserName"]);
            Assert.False(info.IsValid);

            info.EnableValidation();
            // The order of the raised names is asserted as well.
            Assert.Equal(new[] { "UserName", "LicenseKey" }, raised);
            Assert.NotNull(info["UserName"]);
            Assert.NotNull(info["LicenseKey"]);
        }

        [Fact]
        public void ValidOnlyWithUserNameAndKey()
        {
            // A key made only of spaces counts as missing.
            var info = new RegistrationInfo { UserName = "Ann", LicenseKey = "  " };
            info.EnableValidation();
            Assert.False(info.IsValid);
            Assert.Null(info["UserName"]);
            Assert.NotNull(info["LicenseKey"]);

            info.LicenseKey = "ABCD-1234";
            Assert.True(info.IsValid);
            Assert.Null(info["LicenseKey"]);
        }
    }
}
