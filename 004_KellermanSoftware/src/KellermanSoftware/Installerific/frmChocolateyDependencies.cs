using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// The packages the Chocolatey package depends on; the build writes them into the nuspec.
    /// </summary>
    public class frmChocolateyDependencies : frmGridPage
    {
        public frmChocolateyDependencies(ProjectInfo info)
            : base(info, p => p.ChocolateyInfo.ChocolateyDependencies, p => p.ChocolateyInfo.IsDirty = true,
                "Chocolatey Dependencies", "Packages that Chocolatey installs before this one (Version may be a range such as [1.0,2.0))",
                Properties.Resources.Chocolate32x32, TextColumn("Id", "Package Id"), TextColumn("Version", "Version"))
        {
        }
    }
}
