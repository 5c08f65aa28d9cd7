/*
 * Prepares portable help in three steps and calls parms.UpdateProgress after each one. First it
 * copies a help directory from the runner's base directory into the project directory. Next it
 * rewrites an XML file inside that copy by replacing tags and stripping regex matches. Last it
 * copies an image within the project directory. The order matters because CopyHelpIndex reads from
 * the directory that QuickHelp creates and returns.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.BuildTasks.WindowsInstall;
using Installerific.Logic.Entities;
using KellermanSoftware.Common;

namespace Installerific.Logic.BuildTasks.Portable
{
    public class CreatePortableHelp : IBuildTask
    {
        public string Message => MsBuildParms.Ⴀ(5L, 3, typeof(ProjectLogic), 438028448);

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            var newGuid = QuickHelp(info);
            parms.UpdateProgress();

            CopyHelpIndex(info, newGuid);
            parms.UpdateProgress();

            FixBackgroundImage(info);
            parms.UpdateProgress();

            return true;
        }

        private void FixBackgroundImage(ProjectInfo info)
        {
            var backgroundImage = Path.Combine(info.ProjectDirectory, MsBuildParms.Ⴀ(6L, 7, typeof(BuildWindowsLogic), 438028445));
            var backgroundImageBack = Path.Combine(info.ProjectDirectory, Defaults.Ⴍ(null, 12L, 6, 102437739));
            // The copy overwrites any existing file of that name, and it throws if the source
            // image is missing.
            File.Copy(backgroundImage, backgroundImageBack, true);
        }

        private static string QuickHelp(ProjectInfo info)
        {
            var helpSource = Path.Combine(MsBuildRunner.GetBaseDirectory(931, 'μ'), MsBuildParms.Ⴀ(10L, 3, typeof(global::Ⴍ.ႭႼ), 438028526));

            // newGuid holds the destination directory path under the project directory. It is
            // returned so that CopyHelpIndex can find the copied XML file.
            var newGuid = Path.Combine(info.ProjectDirectory, Defaults.Ⴍ(null, 8L, 3, 102438078));
            FileUtil.CopyDirectory(helpSource, newGuid);

            return newGuid;
        }

        private static void CopyHelpIndex(ProjectInfo info, string newGuid)
        {
            var flareHelpXml = Path.Combine(newGuid, Defaults.Ⴍ(null, 12L, 1, 102437691));
            string s;

            var text = File.ReadAllText(flareHelpXml);
            s = ReplaceTagLogic.ReplaceTags(info, text);
            s = CreateFlareZipIndex(s);

            File.WriteAllText(flareHelpXml, s);
        }

        private static string CreateFlareZipIndex(string inputXml)
        {
            var regex = new Regex(Defaults.Ⴍ(inputXml, 0L, 1, 102437687), RegexOptions.Multiline);
            var matches = regex.Matches(inputXml);

            // String.Replace removes every occurrence of a match at once, so a repeated match
            // finds nothing left to remove. With no matches, the input is returned unchanged.
            for (int i = 0; i < matches.Count; i++)
            {
                inputXml =
                    inputXml.Replace(
                        matches[i].Value, String.Empty);
            }

            return inputXml;
        }
    }
}
