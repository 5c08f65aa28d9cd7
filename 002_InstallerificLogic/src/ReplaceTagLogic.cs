/*
 * Expands placeholder tags in a template string into values taken from a ProjectInfo. ReplaceTags
 * copies the text into one StringBuilder and passes it through the tag groups in a fixed order:
 * project, Chocolatey, license, links, Windows, then portable. Each group edits that shared buffer
 * in place. The Chocolatey group can call ReplaceTags again to expand the installation executable
 * name. It may also read that executable from the install directory to hash it, so a call can
 * touch the file system.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Installerific.Logic.BuildTasks.Chocolatey;
using Installerific.Logic.Entities;
using CommonTasks = Installerific.Logic.BuildTasks.CommonTasks;

namespace Installerific.Logic
{
  public static class ReplaceTagLogic
  {

    public static string ReplaceTags(ProjectInfo info, string value)
    {
      // Null or empty input is returned unchanged, so a null template stays null rather than
      // becoming an empty string.
      if (string.IsNullOrEmpty(value))
        return value;

      // Four times the input length is only a starting capacity for the expanded text; the builder
      // still grows if the replacements are longer.
      StringBuilder sb = new StringBuilder(value.Length * 4);
      sb.Append(value);

      // Each group searches the buffer as the earlier groups left it. A replacement value that
      // holds a later group's tag gets expanded, while one that holds an earlier group's tag stays
      // as written.
      SearchReplaceProject(info, sb);
      SearchReplaceChocolatey(info, sb);
      SearchReplaceLicense(info, sb);
      SearchReplaceLinks(info, sb);
      SearchReplaceWindows(info, sb);
      SearchReplacePortable(info, sb);

      return sb.ToString();
    }

    /// <summary>
    /// Search Replace Properties
    /// </summary>
    static void SearchReplaceProject(ProjectInfo info, StringBuilder sb)
    {
      sb.Replace(CommonTasks.SearchReplaceProject.NAME, info.ProductName);
      sb.Replace(CommonTasks.SearchReplaceProject.VERSION, info.BuildVersion);
      sb.Replace(CommonTasks.SearchReplaceProject.FILE_VERSION, info.FileVersion);
      sb.Replace(CommonTasks.SearchReplaceProject.PRODUCT, info.ProductName);
      sb.Replace(CommonTasks.SearchReplaceProject.AUTHOR, info.Author);
      sb.Replace(CommonTasks.SearchReplaceProject.SUMMARY, info.Summary);
      sb.Replace(CommonTasks.SearchReplaceProject.DESCRIPTION, info.Description);
      sb.Replace(CommonTasks.SearchReplaceProject.COPYRIGHT, info.LicenseInfo.Copyright);

      sb.Replace(CommonTasks.SearchReplaceProject.PRODUCTVERSION, info.ProductVersion);
      // Only the file-name part of EXELocation is inserted, so a location ending in bin\Foo.exe
      // yields Foo.exe.
      sb.Replace(CommonTasks.SearchReplaceProject.EXECUTABLE_NAME, Path.GetFileName(info.EXELocation));
    }

    /// <summary>
    /// Search Replace Chocolatey tags
    /// </summary>
    static void SearchReplaceChocolatey(ProjectInfo info, StringBuilder sb)
    {
      sb.Replace(CommonTasks.SearchReplaceChocolatey.CHOCOLATEY_APPLICATION_ID, info.ChocolateyInfo.ChocolateyApplicationId);
      sb.Replace(CommonTasks.SearchReplaceChocolatey.CHOCOLATEY_PACKAGE_DOWNLOAD_URL, info.ChocolateyInfo.ChocolateyPackageDownloadURL);
      // CHECKSUM is rewritten to the SHA256 tag, not to a value. Both spellings then become the
      // same hash when SearchReplaceChecksum runs at the end of this method. Running that call
      // before this line would leave the rewritten tags unexpanded.
      sb.Replace(CommonTasks.SearchReplaceChocolatey.CHECKSUM, CommonTasks.SearchReplaceChocolatey.CHOCOLATEY_SHA256);

      // Authors, tags and owners fall back to empty text when null, so their tags are simply
      // removed.
      sb.Replace(CommonTasks.SearchReplaceChocolatey.AUTHORS, info.ChocolateyInfo.Authors ?? string.Empty);
      sb.Replace(CommonTasks.SearchReplaceChocolatey.TAGS, info.ChocolateyInfo.Tags ?? string.Empty);
      sb.Replace(CommonTasks.SearchReplaceChocolatey.OWNERS, info.ChocolateyInfo.Owners ?? string.Empty);
      sb.Replace(CommonTasks.SearchReplaceChocolatey.ICON_URL, info.ChocolateyInfo.IconURL);

      sb.Replace(CommonTasks.SearchReplaceChocolatey.RELEASE_NOTES, info.ChocolateyInfo.ReleaseNotes);
      // Both release-notes tag spellings receive the same text.
      sb.Replace(CommonTasks.SearchReplaceChocolatey.RELEASENOTES, info.ChocolateyInfo.ReleaseNotes);

      SearchReplaceInstallationExecutableName(info, sb);
      SearchReplaceChecksum(info, sb);
    }

    /// <summary>
    /// Search Replace the installation executable name tag
    /// </summary>
    static void SearchReplaceInstallationExecutableName(ProjectInfo info, StringBuilder sb)
    {
      // Checking first skips the nested ReplaceTags call, and any hashing it could trigger, when
      // the template never uses this tag.
      if (!sb.ToString().Contains(CommonTasks.SearchReplaceProject.INSTALLATION_EXECUTABLE_NAME))
        return;

      // The configured name is expanded through the full tag pipeline before insertion, so it may
      // itself contain tags such as the version.
      sb.Replace(CommonTasks.SearchReplaceProject.INSTALLATION_EXECUTABLE_NAME, ReplaceTags(info, info.ChocolateyInfo.ChocolateyInstallationExecutableName));
    }

    /// <summary>
    /// Search Replace the SHA256 checksum tag with the hash of the installation executable
    /// </summary>
    static void SearchReplaceChecksum(ProjectInfo info, StringBuilder sb)
    {
      // When the tag is absent no file is opened, so templates without a checksum work even if the
      // installer file does not exist.
      if (!sb.ToString().Contains(CommonTasks.SearchReplaceChocolatey.CHOCOLATEY_SHA256))
        return;

      var path = Util.GetInstallDirectory(info);
      var insfile = ReplaceTags(info, info.ChocolateyInfo.ChocolateyInstallationExecutableName);

      // The expanded name is resolved against the install directory. File.OpenRead throws if that
      // file is missing, and the exception propagates out of ReplaceTags.
      var fileNameWithPath = Path.Combine(path, insfile);
      using (var sha256 = SHA256.Create())
      {
        using (var fileStream = File.OpenRead(fileNameWithPath))
        {
          var hash = sha256.ComputeHash(fileStream);
          // Each of the 32 hash bytes becomes two uppercase hex digits, giving 64 characters; for
          // example, byte 0x0A becomes "0A".
          sb.Replace(CommonTasks.SearchReplaceChocolatey.CHOCOLATEY_SHA256, string.Concat(hash.Select(c => c.ToString("X2"))));
        }
      }
    }

    /// <summary>
    /// Search Replace Links tags
    /// </summary>
    static void SearchReplaceLinks(ProjectInfo info, StringBuilder sb)
    {
      // WEB Links
      sb.Replace(CommonTasks.SearchReplaceWeblinks.PRODUCT_URL, info.WebPagesInfo.ProductWebPage);
      sb.Replace(CommonTasks.SearchReplaceWeblinks.SUPPORT_URL, info.WebPagesInfo.SupportWebPage);
      sb.Replace(CommonTasks.SearchReplaceWeblinks.HELP_URL, info.WebPagesInfo.HelpWebPage);
      sb.Replace(CommonTasks.SearchReplaceWeblinks.FORUMS_URL, info.WebPagesInfo.ForumsWebPage);
      sb.Replace(CommonTasks.SearchReplaceWeblinks.ABOUT_URL, info.WebPagesInfo.AboutWebPage);
      sb.Replace(CommonTasks.SearchReplaceWeblinks.FAQ_URL, info.WebPagesInfo.FaqWebPage);
      sb.Replace(CommonTasks.SearchReplaceWeblinks.BUYNOW_URL, info.WebPagesInfo.BuyNowWebPage);
      sb.Replace(CommonTasks.SearchReplaceWeblinks.PROJECT_SOURCE_URL, info.WebPagesInfo.ProjectSourceURL);

    }

    /// <summary>
    /// Search Replace License tags
    /// </summary>
    static void SearchReplaceLicense(ProjectInfo info, StringBuilder sb)
    {
      // License
      sb.Replace(CommonTasks.SearchReplaceLicense.LICENSE_URL, info.LicenseInfo.LicenseURL);

      sb.Replace(CommonTasks.SearchReplaceLicense.LICENSE_AGREEMENT, info.LicenseInfo.LicenseAgreement);

      // The boolean is written as the TRUE or FALSE tag constant, not as bool.ToString() text.
      sb.Replace(CommonTasks.SearchReplaceLicense.REQUIRE_LICENSE_ACCEPTANCE, info.LicenseInfo.RequireLicenseAcceptance ? CommonTasks.SearchReplaceLicense.TRUE : CommonTasks.SearchReplaceLicense.FALSE);

    }

    /// <summary>
    /// Search Replace Windows tags
    /// </summary>
    static void SearchReplaceWindows(ProjectInfo info, StringBuilder sb)
    {
      // Windows
      sb.Replace(CommonTasks.SearchReplaceWindows.WINDOWS_APPLICATION_ID, info.WindowsInfo.WindowsApplicationID);
    }

    /// <summary>
    /// Search Replace Portable tags
    /// </summary>
    static void SearchReplacePortable(ProjectInfo info, StringBuilder sb)
    {
      sb.Replace(CommonTasks.SearchReplacePortable.PORTABLE_APPLICATION_ID, info.PortableInfo.PortableApplicationId);


    }

  }
}
