/*
 * Checks the validation rules of ErrorReproduceInfo through its string indexer, which gives null
 * for a property without an error and a message otherwise. Errors appear only once
 * IsValidationEnabled is set, and steps or an email made only of whitespace count as empty. The
 * tests use WpfFact, so they are skipped where the WPF types cannot load.
 */
using System;
using CyreVan;
using Xunit;

namespace Installerific.Tests.CyreVan
{
    /// <summary>A fact that needs PresentationFramework: ErrorReproduceInfo keeps its values in a type nested in
    /// the WPF ErrorWindow, which Mono cannot load, so these run only on the .NET Framework.</summary>
    internal sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            // The Mono.Runtime type exists only under Mono, so finding it marks the run as one to
            // skip.
            if (Type.GetType("Mono.Runtime") != null)
                Skip = "needs WPF (PresentationFramework), which Mono lacks";
        }
    }

    public class ErrorReproduceInfoTests
    {
        [WpfFact]
        public void NoErrorsUntilValidationIsEnabled()
        {
            var info = new ErrorReproduceInfo();

            Assert.Null(info["ReproduceSteps"]);
            Assert.Null(info["Email"]);

            info.IsValidationEnabled = true;
            Assert.NotNull(info["ReproduceSteps"]);
            Assert.NotNull(info["Email"]);
        }

        [WpfFact]
        public void StepsMadeOnlyOfSpacesAreRejected()
        {
            // Eight spaces are rejected just like an empty value, while real text clears the
            // error.
            var info = new ErrorReproduceInfo { IsValidationEnabled = true, ReproduceSteps = "        " };
            Assert.NotNull(info["ReproduceSteps"]);

            info.ReproduceSteps = "Open a project, press Build";
            Assert.Null(info["ReproduceSteps"]);
        }

        [WpfFact]
        public void EmailMadeOnlyOfSpacesIsRejected()
        {
            var info = new ErrorReproduceInfo { IsValidationEnabled = true, Email = "   " };
            Assert.NotNull(info["Email"]);

            info.Email = "user@example.com";
            Assert.Null(info["Email"]);
        }
    }
}
