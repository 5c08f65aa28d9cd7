// Example (compiled with the library): what a calling WPF program runs to show this library's dialogs.
using System;
using System.Windows;
using KellermanSoftware.Common;

namespace CyreVan.Example
{
    internal static class Example
    {
        /// <summary>The error report for a caught exception: the user adds steps and sends or drops it.</summary>
        internal static void RunAndReportErrors(Action work)
        {
            try
            {
                work();
            }
            catch (Exception ex)
            {
                var report = new ErrorInformation(ex, "My Program", "1.0", "Trial", "support@example.com", null);
                new ErrorWindow(report).ShowDialog();
            }
        }

        /// <summary>The nag window for a licence the program's licensing library hands in.</summary>
        internal static void Nag(Window owner, ILicenseInterface licence)
        {
            new NagWindow(licence, "https://www.example.com/buy") { Owner = owner }.ShowDialog();
        }
    }
}
