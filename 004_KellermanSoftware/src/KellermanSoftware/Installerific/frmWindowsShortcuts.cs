/*
 * The Windows variant of frmShortcuts: it edits the Windows shortcut list of a ProjectInfo and
 * gives a setter that marks the Windows settings dirty.
 */
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    public class frmWindowsShortcuts : frmShortcuts
    {
        public frmWindowsShortcuts(ProjectInfo info)
            : base(info, p => p.WindowsInfo.WindowsShortcuts, p => p.WindowsInfo.IsDirty = true,
                "Windows Shortcuts", "The shortcuts the Windows install creates",
                Properties.Resources.windows32x32)
        {
        }
    }
}
