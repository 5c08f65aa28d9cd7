/*
 * Builds a Chocolatey package for a project by wiping and recreating the package directory, laying
 * out an application folder named after the Chocolatey application id with a tools subfolder,
 * filling them with generated files, copying the install output in, and running choco pack. Each
 * generated file starts from a resource template passed through ReplaceTagLogic.ReplaceTags. The
 * install and uninstall scripts then get PowerShell shortcut snippets in place of placeholder
 * tags. The nuspec has empty URL elements stripped and a dependencies block inserted. All steps
 * share only the ProjectInfo and the directories on disk, so they must run in the order
 * PerformTask calls them, with pack last.
 */
using Installerific.Logic.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using Installerific.Logic;

namespace Installerific.Logic.BuildTasks.Chocolatey
{
    /// <summary>
    /// Build task whose Message is logged for the step and whose PerformTask does all the work.
    /// </summary>
    public class CreateChocolateyPackageLogic : IBuildTask
    {
        public string Message
        {
            get { return "Creating Chocolatey Package"; }
        }

        /// <summary>
        /// Returns true once every step has run and has no false path, so a failing file system
        /// call ends the task with an exception instead.
        /// </summary>
        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            string packageDirectory = Util.GetPackageDirectory(info);

            string applicationDirectory;
            string toolsDirectory;

            // Deleting recursively first keeps files from an earlier build, such as removed
            // shortcuts or an old .nupkg, out of the new package.
            if (Directory.Exists(packageDirectory))
            {
                parms.LogMessage("Removing old Package Directory " + packageDirectory);
                Directory.Delete(packageDirectory, true);
            }

            parms.LogMessage("Creating Package Directory " + packageDirectory);
            Directory.CreateDirectory(packageDirectory);

            // The folder name must match the id, because CreateNuspecFile and RunChocolateyPack
            // both rebuild the nuspec path from the same id.
            applicationDirectory = Path.Combine(packageDirectory, info.ChocolateyInfo.ChocolateyApplicationId);
            Directory.CreateDirectory(applicationDirectory);

            toolsDirectory = Path.Combine(applicationDirectory, "tools");
            Directory.CreateDirectory(toolsDirectory);

            // Pack reads the nuspec and the tools folder from disk, so every file has to be
            // written and copied before RunChocolateyPack runs.
            this.CreateNuspecFile(info, parms, applicationDirectory);
            this.CreateChocolateyInstallPs1(info, parms, toolsDirectory);
            this.CreateChocolateyUninstallPs1(info, parms, toolsDirectory);
            this.CreateLicenseFile(info, parms, toolsDirectory);
            this.CreateVerificationFile(info, parms, toolsDirectory);
            this.CopyInstallDirectory(info, parms, toolsDirectory);
            this.RunChocolateyPack(info, parms, applicationDirectory);

            return true;
        }

        /// <summary>
        /// Rebuilds the nuspec path the same way CreateNuspecFile does and writes the package to
        /// the package directory root. For example, with id "myapp" the arguments are pack
        /// "&lt;pkg&gt;\myapp\myapp.nuspec" --outputdirectory "&lt;pkg&gt;", so the .nupkg lands
        /// beside the application folder.
        /// </summary>
        private void RunChocolateyPack(ProjectInfo info, IBuildParms parms, string applicationDirectory)
        {
            string nuspecFile;
            string arguments;

            nuspecFile = Path.Combine(applicationDirectory, info.ChocolateyInfo.ChocolateyApplicationId + ".nuspec");
            arguments = string.Format("pack \"{0}\" --outputdirectory \"{1}\"", nuspecFile, Util.GetPackageDirectory(info));

            parms.LogMessage(arguments);

            ChocolateyUtil.RunProcess(ChocolateyUtil.GetChocolateyExePath(), arguments);
        }

        private void CopyInstallDirectory(ProjectInfo info, IBuildParms parms, string toolsDirectory)
        {
            parms.LogMessage("Copying Install Directory to " + toolsDirectory);

            // Copies into the tools folder, which is where the $toolsDir-relative shortcut targets
            // in the install script expect the files.
            KellermanSoftware.Common.FileUtil.CopyDirectory(Util.GetInstallDirectory(info), toolsDirectory, false);
        }

        private void CreateVerificationFile(ProjectInfo info, IBuildParms parms, string toolsDirectory)
        {
            string verificationFile;

            verificationFile = Path.Combine(toolsDirectory, "VERIFICATION.txt");
            parms.LogMessage("Create file " + verificationFile);

            var text = Resource1.ChocolateyVerification;
            text = ReplaceTagLogic.ReplaceTags(info, text);

            File.WriteAllText(verificationFile, text, Encoding.UTF8);
        }

        private void CreateLicenseFile(ProjectInfo info, IBuildParms parms, string toolsDirectory)
        {
            string licenseFile;

            licenseFile = Path.Combine(toolsDirectory, "LICENSE.txt");
            parms.LogMessage("Create file " + licenseFile);

            var text = Resource1.ChocolateyLicense;
            text = ReplaceTagLogic.ReplaceTags(info, text);

            File.WriteAllText(licenseFile, text, Encoding.UTF8);
        }

        /// <summary>
        /// ReplaceTags runs first, then the $(UninstallShortcuts) placeholder is replaced by the
        /// snippet from CreateShortcutsUninstallFile.
        /// </summary>
        private void CreateChocolateyUninstallPs1(ProjectInfo info, IBuildParms parms, string toolsDirectory)
        {
            string installFile;

            installFile = Path.Combine(toolsDirectory, "chocolateyUninstall.ps1");

            parms.LogMessage("Create chocolateyUninstall.ps1 file at " + installFile);

            var text = Resource1.ChocolateyUninstall;
            text = ReplaceTagLogic.ReplaceTags(info, text);
            text = text.Replace("$(UninstallShortcuts)", this.CreateShortcutsUninstallFile(info));

            File.WriteAllText(installFile, text, Encoding.UTF8);
        }

        /// <summary>
        /// The snippet is a header, a $programs variable that the start-menu removals and folder
        /// removals depend on, one removal block per shortcut, and then the folder removals.
        /// Enum.Parse throws when ShortcutType is not the exact name of a ShortcutType value, and
        /// parsed values other than Desktop or StartMenu add nothing.
        /// </summary>
        private string CreateShortcutsUninstallFile(ProjectInfo info)
        {
            StringBuilder ret;
            string result;

            ret = new StringBuilder();

            ret.AppendFormat("# Shortcuts created by {0}{1}", info.Author, Environment.NewLine);
            ret.AppendLine("$programs = [Environment]::GetFolderPath('Programs')");

            foreach (Shortcut s in info.ChocolateyInfo.ChocolateyShortcuts)
            {
                var shortcutType = (ShortcutType)Enum.Parse(typeof(ShortcutType), s.ShortcutType);
                switch (shortcutType)
                {
                    case ShortcutType.Desktop:
                        ret.Append(this.CreateDesktopShortcutUninstall(s));
                        break;

                    case ShortcutType.StartMenu:
                        ret.Append(this.CreateStartMenuShortcutUninstall(s));
                        break;
                }
            }

            AddMissingShortcutDirectoriesUninstall(info, ret);

            result = ret.ToString();

            return result;
        }

        /// <summary>
        /// Shortcuts are taken in order of longest folder name first, so "Tools\Sub" (9 chars) is
        /// removed before "Tools" (5). The used list skips repeated folders by exact,
        /// case-sensitive match. Only shortcuts whose type string equals "StartMenu" exactly and
        /// that have a folder produce a removal.
        /// </summary>
        private void AddMissingShortcutDirectoriesUninstall(ProjectInfo info, StringBuilder ret)
        {
            var used = new List<string>();
            foreach (var s in info.ChocolateyInfo.ChocolateyShortcuts.OrderByDescending(p => (p.ShortcutFolder ?? string.Empty).Length))
            {
                if (used.Contains(s.ShortcutFolder))
                    continue;

                if (!string.Equals(s.ShortcutType, ShortcutType.StartMenu.ToString()))
                    continue;

                if (string.IsNullOrEmpty(s.ShortcutFolder))
                    continue;

                ret.AppendFormat("$folder = Join-Path $programs \"{0}\"{1}", s.ShortcutFolder, Environment.NewLine);
                ret.AppendLine("if (Test-Path $folder) { Remove-Item $folder -Recurse }");
                used.Add(s.ShortcutFolder);
            }
        }

        /// <summary>
        /// Uses $programs from the header. Folder "Tools" and name "App" give the path
        /// "Tools\App.lnk", and with no folder it is just "App.lnk".
        /// </summary>
        private string CreateStartMenuShortcutUninstall(Shortcut s)
        {
            StringBuilder ret;

            ret = new StringBuilder();

            if (string.IsNullOrEmpty(s.ShortcutFolder))
            {
                ret.AppendFormat("$shortcut = Join-Path $programs \"{0}.lnk\"{1}", s.Name, Environment.NewLine);
            }
            else
            {
                ret.AppendFormat("$shortcut = Join-Path $programs \"{0}\\{1}.lnk\"{2}", s.ShortcutFolder, s.Name, Environment.NewLine);
            }

            ret.AppendLine("if (Test-Path $shortcut) { Remove-Item $shortcut }");

            return ret.ToString();
        }

        /// <summary>
        /// Resolves the Desktop folder inline, so unlike start-menu removal it does not need
        /// $programs.
        /// </summary>
        private string CreateDesktopShortcutUninstall(Shortcut s)
        {
            StringBuilder ret;

            ret = new StringBuilder();

            ret.AppendFormat("$shortcut = Join-Path ([Environment]::GetFolderPath('Desktop')) \"{0}.lnk\"{1}", s.Name, Environment.NewLine);
            ret.AppendLine("if (Test-Path $shortcut) { Remove-Item $shortcut }");

            return ret.ToString();
        }

        private void CreateChocolateyInstallPs1(ProjectInfo info, IBuildParms parms, string toolsDirectory)
        {
            string installFile, text;
            installFile = Path.Combine(toolsDirectory, "chocolateyInstall.ps1");

            parms.LogMessage("Create chocolateyInstall.ps1 file at " + installFile);

            text = Resource1.ChocolateyInstall;
            text = ReplaceTagLogic.ReplaceTags(info, text);
            // ReplaceTags runs before the $(InstallShortcuts) placeholder is filled with the
            // generated shortcut lines.
            text = text.Replace("$(InstallShortcuts)", this.CreateShortcutInstallFile(info));

            File.WriteAllText(installFile, text, Encoding.UTF8);
        }

        /// <summary>
        /// Appends one create block per shortcut, with the same parse rules as the uninstall side,
        /// then always ends with publisher and installed messages. The generated lines reference
        /// $toolsDir but never define it themselves.
        /// </summary>
        private string CreateShortcutInstallFile(ProjectInfo info)
        {
            StringBuilder ret;

            ret = new StringBuilder();
            foreach (Shortcut s in info.ChocolateyInfo.ChocolateyShortcuts)
            {
                var shortcutType = (ShortcutType)Enum.Parse(typeof(ShortcutType), s.ShortcutType);
                switch (shortcutType)
                {
                    case ShortcutType.Desktop:
                        ret.Append(this.CreateDesktopShortcut(s));
                        break;

                    case ShortcutType.StartMenu:
                        ret.Append(this.CreateStartMenuShortcut(s));
                        break;
                }
            }

            ret.AppendFormat("Write-Host \"Publisher: {0}\"{1}", info.Author, Environment.NewLine);
            ret.AppendFormat("Write-Host \"{0} has been installed.\"{1}", info.ChocolateyInfo.ChocolateyApplicationId, Environment.NewLine);

            return ret.ToString();
        }

        private string CreateDesktopShortcut(Shortcut s)
        {
            var ret = new StringBuilder();

            // The target is relative to $toolsDir, matching the install output that
            // CopyInstallDirectory places in the tools folder.
            ret.AppendFormat("$target = Join-Path $toolsDir \"{0}\"{1}", s.FilePath, Environment.NewLine);
            ret.AppendFormat("$shortcut = Join-Path ([Environment]::GetFolderPath('Desktop')) \"{0}.lnk\"{1}", s.Name, Environment.NewLine);
            ret.AppendLine("Install-ChocolateyShortcut -ShortcutFilePath $shortcut -TargetPath $target");

            return ret.ToString();
        }

        private string CreateStartMenuShortcut(Shortcut s)
        {
            var ret = new StringBuilder();

            ret.AppendFormat("$target = Join-Path $toolsDir \"{0}\"{1}", s.FilePath, Environment.NewLine);

            // An empty or null folder puts the shortcut directly under Programs. Otherwise it goes
            // in a subfolder, which the uninstall side later removes with
            // AddMissingShortcutDirectoriesUninstall.
            if (string.IsNullOrEmpty(s.ShortcutFolder))
            {
                ret.AppendFormat("$shortcut = Join-Path ([Environment]::GetFolderPath('Programs')) \"{0}.lnk\"{1}", s.Name, Environment.NewLine);
            }
            else
            {
                ret.AppendFormat("$shortcut = Join-Path ([Environment]::GetFolderPath('Programs')) \"{0}\\{1}.lnk\"{2}", s.ShortcutFolder, s.Name, Environment.NewLine);
            }

            ret.AppendLine("Install-ChocolateyShortcut -ShortcutFilePath $shortcut -TargetPath $target");

            return ret.ToString();
        }

        /// <summary>
        /// Steps run in this order: tag replacement, removal of URL elements left empty, then
        /// insertion of dependencies before every "&lt;/metadata&gt;" occurrence. If the template
        /// has no "&lt;/metadata&gt;", no dependencies are added.
        /// </summary>
        private void CreateNuspecFile(ProjectInfo info, IBuildParms parms, string applicationDirectory)
        {
            string nuspecFile, text;

            nuspecFile = Path.Combine(applicationDirectory, info.ChocolateyInfo.ChocolateyApplicationId + ".nuspec");
            parms.LogMessage("Create file " + nuspecFile);

            text = Resource1.ChocolateyNuspec;
            text = ReplaceTagLogic.ReplaceTags(info, text);
            text = RemoveEmptyNuspecTags(text);
            text = text.Replace("</metadata>", CreateNuspecDependencies(info) + "</metadata>");

            File.WriteAllText(nuspecFile, text, Encoding.UTF8);
        }

        private string CreateNuspecDependencies(ProjectInfo info)
        {
            // Entries with a blank Id are dropped. When none remain, an empty string is returned
            // and the nuspec text is left unchanged.
            var dependencies = info.ChocolateyInfo.ChocolateyDependencies.Where(d => !string.IsNullOrWhiteSpace(d.Id)).ToList();
            if (dependencies.Count == 0)
                return string.Empty;

            var ret = new StringBuilder("  <dependencies>" + Environment.NewLine);
            foreach (var d in dependencies)
            {
                // The version attribute appears only for a non-blank version. Id and version are
                // trimmed and XML-escaped, so id "dotnetfx" with version " 4.8 " yields
                // <dependency id="dotnetfx" version="4.8" />.
                string version = string.IsNullOrWhiteSpace(d.Version) ? string.Empty : string.Format(" version=\"{0}\"", SecurityElement.Escape(d.Version.Trim()));
                ret.AppendFormat("      <dependency id=\"{0}\"{1} />{2}", SecurityElement.Escape(d.Id.Trim()), version, Environment.NewLine);
            }

            // The trailing newline and two spaces leave the "</metadata>" that follows on its own
            // indented line.
            return ret.Append("    </dependencies>" + Environment.NewLine + "  ").ToString();
        }

        /// <summary>
        /// Only exact empty pairs with nothing between the tags are removed, so an element holding
        /// whitespace stays in the nuspec.
        /// </summary>
        private string RemoveEmptyNuspecTags(string text)
        {
            var result = text;

            result = result.Replace("<iconUrl></iconUrl>", string.Empty);
            result = result.Replace("<projectUrl></projectUrl>", string.Empty);
            result = result.Replace("<licenseUrl></licenseUrl>", string.Empty);
            result = result.Replace("<docsUrl></docsUrl>", string.Empty);
            result = result.Replace("<bugTrackerUrl></bugTrackerUrl>", string.Empty);

            return result;
        }

        [System.Security.SecuritySafeCritical]
        internal static string SerializeObject<T0>(T0 value, Newtonsoft.Json.Formatting formatting, char selector, char key) where T0 : class
        {
            // Returns null unless selector XOR key, minus 33, is zero. Otherwise the value is
            // serialized with Json.NET using the given formatting.
            if ((selector ^ key) - 33 != 0)
            {
                return null;
            }

            return Newtonsoft.Json.JsonConvert.SerializeObject(value, formatting);
        }
    }
}
