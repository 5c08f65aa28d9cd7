/*
 * Lists the categories of file system action an entity can carry.
 */
namespace Installerific.Logic.Entities
{
    public enum FileSystemActionCategory
    {
        DirectoriesToMove,

        FilesToMove,

        RestoreDirectoryOnInstall
    }
}
