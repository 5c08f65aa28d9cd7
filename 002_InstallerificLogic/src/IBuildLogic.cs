/*
 * Contract for running a build of a project, returning a boolean.
 */
using Installerific.Logic.Entities;

namespace Installerific.Logic
{
    public interface IBuildLogic
    {
        bool Build(ProjectInfo info, IBuildParms parms);
    }
}
