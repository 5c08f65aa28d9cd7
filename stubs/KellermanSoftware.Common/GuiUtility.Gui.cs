// Stand-in for the maker's KellermanSoftware.Common library: message and cursor helpers of the Windows Forms program.
using System.Windows.Forms;

namespace KellermanSoftware.Common.Gui
{
    public static partial class GuiUtility
    {
        /// <summary>Shows or clears the wait cursor.</summary>
        public static void Hourglass(bool show)
        {
            Application.UseWaitCursor = show;
            Cursor.Current = show ? Cursors.WaitCursor : Cursors.Default;
        }

        public static DialogResult MessageBoxYesNo(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
