// The namespace ValidatePortableLogic imports; no type of the sources is declared in it.
namespace Installerific.Logic.BuildTasks.CommonTasks.Interfaces
{
}
