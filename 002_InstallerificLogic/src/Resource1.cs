/*
 * Holds the text templates a Chocolatey package is built from: the nuspec manifest, the install
 * and uninstall scripts, the licence file and the verification note. Each is a verbatim string, so
 * doubled quotes stand for single ones and backslashes are literal.
 */
namespace Installerific.Logic
{
    /// <summary>
    /// Templates of a Chocolatey package. The tags (BuildTasks.CommonTasks.SearchReplace*) are replaced by
    /// ReplaceTagLogic.ReplaceTags; $(InstallShortcuts) and $(UninstallShortcuts) by the package's shortcut commands.
    /// The installation executable and the application sit in the package's tools folder.
    /// </summary>
    internal static class Resource1
    {
        /// <summary>
        /// The files element packs everything under tools, recursively, into the package's tools
        /// folder.
        /// </summary>
        internal const string ChocolateyNuspec = @"<?xml version=""1.0"" encoding=""utf-8""?>
<package xmlns=""http://schemas.microsoft.com/packaging/2015/06/nuspec.xsd"">
  <metadata>
    <id>{ChocolateyApplicationId}</id>
    <version>{Version}</version>
    <title><![CDATA[{ProductName}]]></title>
    <authors><![CDATA[{Authors}]]></authors>
    <owners><![CDATA[{Owners}]]></owners>
    <iconUrl>{IconUrl}</iconUrl>
    <projectUrl>{ProductUrl}</projectUrl>
    <licenseUrl>{LicenseUrl}</licenseUrl>
    <requireLicenseAcceptance>{RequireLicenseAcceptance}</requireLicenseAcceptance>
    <docsUrl>{HelpUrl}</docsUrl>
    <bugTrackerUrl>{SupportUrl}</bugTrackerUrl>
    <copyright><![CDATA[{Copyright}]]></copyright>
    <tags>{Tags}</tags>
    <summary><![CDATA[{Summary}]]></summary>
    <description><![CDATA[{Description}]]></description>
    <releaseNotes><![CDATA[{ReleaseNotes}]]></releaseNotes>
  </metadata>
  <files>
    <file src=""tools\**"" target=""tools"" />
  </files>
</package>
";

        /// <summary>
        /// Stop makes any PowerShell error end the script, and $toolsDir is the folder the script
        /// runs from. The $(InstallShortcuts) line must be replaced before use, since PowerShell
        /// would otherwise evaluate it as a subexpression.
        /// </summary>
        internal const string ChocolateyInstall = @"$ErrorActionPreference = 'Stop'
$toolsDir = Split-Path -Parent $MyInvocation.MyCommand.Definition

$(InstallShortcuts)";

        internal const string ChocolateyUninstall = @"$ErrorActionPreference = 'Stop'

$(UninstallShortcuts)";

        internal const string ChocolateyLicense = @"From: {LicenseUrl}

LICENSE

{LicenseAgreement}
";

        /// <summary>
        /// {Checksum} takes a sha256 value, as the checksum type line states.
        /// </summary>
        internal const string ChocolateyVerification = @"VERIFICATION
Verification is intended to assist the Chocolatey moderators and community
in verifying that this package's contents are trustworthy.

{InstallationExecutableName} in the tools folder is {ProductName} {Version} by {Author},
downloadable from {ChocolateyPackageDownloadUrl} (see {ProductUrl}).

To verify it, compare the SHA256 checksum of the downloaded file with this one:

  file: tools\{InstallationExecutableName}
  checksum type: sha256
  checksum: {Checksum}
";
    }
}
