/*
 * The three install modes: portable, Chocolatey and Windows.
 */
namespace Installerific.Logic.Entities
{
    public enum InstallMode
    {
        Portable,
        Chocolatey,
        Windows
    }
}
