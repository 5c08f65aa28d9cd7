/*
 * Contract for a build step with a message and a boolean result.
 */
using Installerific.Logic.Entities;

namespace Installerific.Logic.BuildTasks
{
    public interface IBuildTask
    {
        string Message { get; }

        bool PerformTask(ProjectInfo info, IBuildParms parms);
    }
}
