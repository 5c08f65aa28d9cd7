using System;
using System.Collections.Generic;
using System.IO;
using Installerific.Logic.BuildTasks;
using Installerific.Logic.Entities;

namespace Installerific.Logic
{
    /// <summary>
    /// Runs a build: validates the project, then runs the install mode's tasks in order, logging each task's message.
    /// The build stops at the first task that returns false, leaves Results set or throws (the exception goes to
    /// LastException, as does an exception of the validation), and before any task once the build is canceled.
    /// </summary>
    public abstract class BuildLogicBase : IBuildLogic
    {
        /// <summary>The page of the install mode's own settings.</summary>
        protected abstract string ModeNode { get; }

        protected abstract bool Validate(ProjectInfo info, IBuildParms parms);

        protected abstract IEnumerable<IBuildTask> GetTasks(IBuildParms parms);

        public bool Build(ProjectInfo info, IBuildParms parms)
        {
            info.SetGoToNode(null);

            try
            {
                if (!Validate(info, parms))
                {
                    info.SetGoToNode(GetNodeToFix(info));
                    return false;
                }

                if (parms.ShouldUpdateFileVersion)
                    Util.FillFileVersion(info);

                foreach (IBuildTask task in GetTasks(parms))
                {
                    if (parms.Canceled)
                        return false;

                    parms.LogMessage(task.Message);
                    if (!task.PerformTask(info, parms) || !string.IsNullOrEmpty(parms.Results))
                        return false;

                    parms.UpdateProgress();
                }
            }
            catch (Exception ex)
            {
                parms.LastException = ex;
                return false;
            }

            return true;
        }

        /// <summary>The page of the first group of fields the validation found incomplete.</summary>
        private string GetNodeToFix(ProjectInfo info)
        {
            if (string.IsNullOrEmpty(info.ProjectDirectory) || !File.Exists(info.EXELocation) || string.IsNullOrEmpty(info.ProductName)
                || string.IsNullOrEmpty(info.Author) || string.IsNullOrEmpty(info.FileVersion) || string.IsNullOrEmpty(info.ProductVersion))
                return "nodeProductInformation";

            if (string.IsNullOrEmpty(info.WebPagesInfo.ProductWebPage))
                return "nodeWebPages";

            if (string.IsNullOrEmpty(info.LicenseInfo.LicenseAgreement))
                return "nodeLicensing";

            return ModeNode;
        }
    }
}
