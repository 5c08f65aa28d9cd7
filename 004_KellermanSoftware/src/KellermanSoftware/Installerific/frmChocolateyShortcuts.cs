/*
 * Reuses the shared shortcuts page for the Chocolatey package, passing it the shortcut list to
 * edit, a callback that sets ChocolateyInfo.IsDirty, and the header texts and image.
 */
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    public class frmChocolateyShortcuts : frmShortcuts
    {
        public frmChocolateyShortcuts(ProjectInfo info)
            : base(info, p => p.ChocolateyInfo.ChocolateyShortcuts, p => p.ChocolateyInfo.IsDirty = true,
                "Chocolatey Shortcuts", "The shortcuts the Chocolatey package creates (File Path is relative to the tools folder)",
                Properties.Resources.Chocolate32x32)
        {
        }
    }
}
