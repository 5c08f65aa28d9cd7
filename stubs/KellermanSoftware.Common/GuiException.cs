// Stand-in for the maker's KellermanSoftware.Common library: the handler programs hand caught exceptions to.
// It shows the error in a plain message box.
using System;
using System.Windows.Forms;

namespace KellermanSoftware.Common
{
    public static class GuiException
    {
        /// <summary>Set while an error window is open, so that errors meanwhile go to a plain message box.</summary>
        public static bool MessageBoxErrorHandler { get; set; }

        /// <summary>The program's name, the message box's title.</summary>
        public static string ProgramName { get; set; }

        public static void HandleException(Exception ex)
        {
            MessageBox.Show(ex.Message, ProgramName ?? "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
