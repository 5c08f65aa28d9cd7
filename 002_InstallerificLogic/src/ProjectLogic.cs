/*
 * Loads and saves installer project settings as JSON and fills in missing product details from the
 * application's EXE and its product web page. SaveProject and LoadProject are mirror images:
 * credential fields are encrypted in place just before writing and decrypted just after reading.
 * File paths are stored relative to the project folder and the EXE path is resolved against it on
 * load. The Fill methods only add missing details, and they share SetProductName so every
 * application ID stays derived from the same product name. CreateBitmapsFromIcon and
 * ExtractImagesFromIcon write the application icon and PNGs of fixed sizes into the media
 * directory.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Installerific.Logic.Entities;
using KellermanSoftware.Common;
using Newtonsoft.Json;

namespace Installerific.Logic
{
    /// <summary>
    ///     Note: the project info is deserialized in this assemblies context
    /// </summary>
    public class ProjectLogic
    {
        /// <summary>
        /// Sets up the target files first and then the shortcuts, both from the same project and
        /// previous EXE path.
        /// </summary>
        public void SetupFoldersAndShortcuts(ProjectInfo info, string previousExe)
        {
            new SetupTargetFilesLogic().SetupTargetFiles(info, previousExe);            
            new SetupShortcutsLogic(info, previousExe).SetupShortcuts();
        }

        /// <summary>
        /// Note: JSON is written in this assemblies context
        ///       The JSON file is read in the end users context
        /// </summary>
        public void SaveProject(ProjectInfo info)
        {
            if (info == null)
                throw new ArgumentNullException(nameof(info));

            // The project file is written into ProjectDirectory, so the folder must exist before
            // File.WriteAllText runs.
            if (!Directory.Exists(info.ProjectDirectory))
                Directory.CreateDirectory(info.ProjectDirectory);

            // Encryption changes the live object, so the dirty flag is saved first and restored in
            // the finally block; if the write throws, the caller keeps plain-text fields and its
            // original dirty state.
            bool isDirty = info.IsDirty;
            EncryptSensitiveData(info);
            try
            {
                // Cleared before serializing so that the state being written is not marked dirty.
                info.IsDirty = false;
                string fileName = Path.Combine(info.ProjectDirectory, info.FileName);

                string projectJson = JsonConvert.SerializeObject(info, Formatting.Indented);
                File.WriteAllText(fileName, projectJson);
            }
            finally
            {
                // Always runs, even when serialization or the write fails, so in-memory fields
                // never stay encrypted after this call.
                DecryptSensitiveData(info);
                info.IsDirty = isDirty;
            }

            // Reached only after a successful write, so a failed save leaves the project still
            // marked as changed.
            info.IsDirty = false;            
        }

        public ProjectInfo LoadProject(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException(nameof(fileName));

            // Missing files and bad JSON are not caught here and reach the caller as exceptions.
            string json = File.ReadAllText(fileName);
            var info = JsonConvert.DeserializeObject<ProjectInfo>(json);
            // Decryption runs before EnsureChildren, so it relies on the nested Ftp, build and
            // portable objects being present in the JSON.
            DecryptSensitiveData(info);          
            info.EnsureChildren();
            // The project directory is taken from where the file is now, not from the JSON, and
            // both path conversions below depend on it.
            info.ProjectDirectory = Path.GetDirectoryName(fileName);
            ConvertToAbsolutePath(info);
            ConvertToRelativePath(info);
            // Cleared last, after all the setters above have run, so a freshly loaded project
            // starts unchanged.
            info.IsDirty = false;
            return info;
        }      

        private void ConvertToRelativePath(ProjectInfo info)
        {
            string projectDirectory = info.ProjectDirectory;
            foreach (TargetFolder folder in info.TargetFolders)
            {
                foreach (TargetFile file in folder.Items)
                {
                    if (!string.IsNullOrEmpty(file.Path))
                    {
                        // Only paths under the project folder are shortened. For example, with
                        // project folder C:\Proj, C:\Proj\bin\a.dll becomes bin\a.dll, while
                        // D:\x\a.dll stays as it is; the separator check keeps C:\Project2 from
                        // matching. The comparison is case-sensitive, so a path that differs from
                        // the folder only in letter case is left unchanged.
                        var relativePath = file.Path.StartsWith(projectDirectory + Path.DirectorySeparatorChar) ? file.Path.Substring(projectDirectory.Length + 1) : string.Empty;
                        if (!string.IsNullOrEmpty(relativePath))
                            file.Path = relativePath;
                    }
                }
            }
        }

        private static void ConvertToAbsolutePath(ProjectInfo info)                  
        {
            if (!string.IsNullOrEmpty(info.EXELocation))
            {
                // A relative EXELocation is resolved against the project folder; an already rooted
                // path comes back unchanged from Path.Combine. The value is replaced only when the
                // resulting file exists.
                var exe = Path.Combine(info.ProjectDirectory, info.EXELocation);
                if (File.Exists(exe))
                    info.EXELocation = exe;
            }
        }

        /// <summary>
        /// A set Author counts as proof the page was already used, so the download is skipped.
        /// </summary>
        public void FillFromProductWebPage(ProjectInfo info)
        {           
            //fill missing information from the internet based on the URL 
            if (!string.IsNullOrEmpty(info.Author))
                return;

            // Any failure, including network errors, is swallowed. Fields filled before the
            // failure are kept, so the project can be left partly filled.
            try
            {
                string page = WebUtil.DownloadWebPage(info.WebPagesInfo.ProductWebPage);

                if (string.IsNullOrEmpty(page))
                    return;

                // Order matters: the author is found first because the heading check compares
                // against it and FillCopyright needs it.
                SetGeneralInfomation(info, page);
                FillProductNameFromHeading(info, page);

                // Despite its name, this step fills Summary.
                FillCompanyInfo(info, page);
                FillDescription(info, page);
                FillCopyright(info);

                ParseWebPageLinkLogic parseWebPageLinkLogic = new ParseWebPageLinkLogic();
                parseWebPageLinkLogic.ParseWebLinks(info, page);
            }
            catch (Exception)
            {                
            }
        }      

        public void FillFromFileName(ProjectInfo info)
        {
            //Populate project info with EXE information
            Util.FillFileVersion(info);
            // GetVersionInfo throws if EXELocation does not point to an existing file.
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(info.EXELocation);

            if (string.IsNullOrEmpty(info.ProductName))
                FillProductNameInfo(info, version);

            if (string.IsNullOrEmpty(info.Author) && !string.IsNullOrEmpty(version.CompanyName))
                info.Author = version.CompanyName;

            FillCopyright(info);

            FillLanguage(info, version);

            if (string.IsNullOrEmpty(info.Summary) && !string.IsNullOrEmpty(version.FileDescription))
                info.Summary = version.FileDescription;

            // This also writes icon files to disk, so filling from an EXE always refreshes the
            // media directory.
            CreateBitmapsFromIcon(info);
        }

        private void FillProductNameInfo(ProjectInfo info, FileVersionInfo version)
        {
            string description = version.FileDescription ?? string.Empty;
            string productName = version.ProductName ?? string.Empty;
            string fileName = Path.GetFileNameWithoutExtension(version.FileName);

            // When both values exist, the shorter one wins, with ties going to the product name.
            // For the example below, "Apache Server" is chosen over the longer description.
            if (description.Length > 0 && productName.Length > 0)
            {
                // Ex. FileDescription="Apache Server: management console for Apache Server"
                if (description.Length >= productName.Length)
                    SetProductName(info, productName);
                else
                    SetProductName(info, description);
                return;
            }

            // No product name so try to guess it based on file properties    
            if (productName.Length > 0)
                SetProductName(info, productName);
            else
                SetProductName(info, fileName);
        }

        /// <summary>
        /// Must cover exactly the same fields as DecryptSensitiveData; a field added to only one of
        /// them would be saved as plain text or corrupted on load.
        /// </summary>
        private void EncryptSensitiveData(ProjectInfo info)
        {
            RC4Encryption rc = new RC4Encryption();

            info.PortableInfo.FtpInfo.Host = rc.Encrypt(info.PortableInfo.FtpInfo.Host, Defaults.Key);

            info.PortableInfo.FtpInfo.UserName = rc.Encrypt(info.PortableInfo.FtpInfo.UserName, Defaults.Key);

            info.PortableInfo.FtpInfo.Password = rc.Encrypt(info.PortableInfo.FtpInfo.Password, Defaults.Key);


            info.WindowsInfo.FtpInfo.Host = rc.Encrypt(info.WindowsInfo.FtpInfo.Host, Defaults.Key);
            info.WindowsInfo.FtpInfo.UserName = rc.Encrypt(info.WindowsInfo.FtpInfo.UserName, Defaults.Key);

            info.WindowsInfo.FtpInfo.Password = rc.Encrypt(info.WindowsInfo.FtpInfo.Password, Defaults.Key);

            info.BuildOptions.DigitalSigningPassword = rc.Encrypt(info.BuildOptions.DigitalSigningPassword, Defaults.Key);

            info.MoreFlashDriveAppsInfo.UserName = rc.Encrypt(info.MoreFlashDriveAppsInfo.UserName, Defaults.Key);
            info.MoreFlashDriveAppsInfo.Password = rc.Encrypt(info.MoreFlashDriveAppsInfo.Password, Defaults.Key);
        }

        private void DecryptSensitiveData(ProjectInfo info)
        {
            RC4Encryption rc = new RC4Encryption();

            info.PortableInfo.FtpInfo.Host = rc.Decrypt(info.PortableInfo.FtpInfo.Host, Defaults.Key);

            info.PortableInfo.FtpInfo.UserName = rc.Decrypt(info.PortableInfo.FtpInfo.UserName, Defaults.Key);

            info.PortableInfo.FtpInfo.Password = rc.Decrypt(info.PortableInfo.FtpInfo.Password, Defaults.Key);


            info.WindowsInfo.FtpInfo.Host = rc.Decrypt(info.WindowsInfo.FtpInfo.Host, Defaults.Key);
            info.WindowsInfo.FtpInfo.UserName = rc.Decrypt(info.WindowsInfo.FtpInfo.UserName, Defaults.Key);

            info.WindowsInfo.FtpInfo.Password = rc.Decrypt(info.WindowsInfo.FtpInfo.Password, Defaults.Key);

            info.BuildOptions.DigitalSigningPassword = rc.Decrypt(info.BuildOptions.DigitalSigningPassword, Defaults.Key);

            info.MoreFlashDriveAppsInfo.UserName = rc.Decrypt(info.MoreFlashDriveAppsInfo.UserName, Defaults.Key);
            info.MoreFlashDriveAppsInfo.Password = rc.Decrypt(info.MoreFlashDriveAppsInfo.Password, Defaults.Key);
        }                       

        private void FillCopyright(ProjectInfo info)
        {
            if (string.IsNullOrEmpty(info.Author))
                return;

            info.LicenseInfo.Copyright = $"Copyright © {DateTime.Now.Year} {info.Author} All Rights Reserved";
        }

        private void FillCompanyInfo(ProjectInfo info, string page)
        {
            // A Description meta tag takes priority over the title-based guess and replaces any
            // existing Summary.
            var metaTag = WebUtil.GetMetaTag("Description", page);

            if (!string.IsNullOrEmpty(metaTag))
            {
                info.Summary = metaTag.Trim();
                return;
            }

            if (string.IsNullOrEmpty(info.ProductName))
                return;

            var title = WebUtil.GetBetweenTags(page, Defaults.TitleStartTag, Defaults.TitleEndTag);

            if (string.IsNullOrEmpty(title) || title.Length <= info.ProductName.Length)
                return;

            // The title is assumed to start with the product name; that many characters are
            // dropped without checking they match. With ProductName "Foo" and title "Foo - Fast
            // tools", the remainder "- Fast tools" loses its leading dash below and becomes "Fast
            // tools".
            var summary = title.Substring(info.ProductName.Length).Trim();

            if (summary.Length == 0)
                return;

            // Only one leading non-letter character is removed, so a separator such as "::" leaves
            // one colon behind.
            if (!char.IsLetter(summary[0]))
                summary = summary.Substring(1).Trim();

            info.Summary = summary;
        }

        private void FillDescription(ProjectInfo info, string page)
        {
            var description = WebUtil.GetBetweenTags(page, Defaults.DescriptionStartTag, Defaults.DescriptionEndTag);

            if (string.IsNullOrEmpty(description))
                return;

            info.Description = WebUtil.RemoveHtmlTags(description).Trim();
        }

        private void SetGeneralInfomation(ProjectInfo info, string page)
        {
            if (!string.IsNullOrEmpty(info.Author))
                return;

            string author = WebUtil.RemoveHtmlTags(WebUtil.GetMetaTag("author", page));

            if (!string.IsNullOrEmpty(author))
            {
                info.Author = author;
                return;
            }

            // Second source: the text between " - by " and the next "http". Without
            // RegexOptions.Singleline the match cannot span a line break.
            Regex regex = new Regex(@" [-] by (?<author>.*?)http", RegexOptions.IgnoreCase);
            var match = regex.Match(page);

            if (match.Success)
            {
                info.Author = match.Groups["author"].Value.Trim();
                return;
            }

            regex = new Regex(@"copyright*(?<author>.*?)[<]p>", RegexOptions.IgnoreCase);
            match = regex.Match(page);

            if (match.Success)
            {                
                info.Author = match.Groups["author"].Value.Trim();
            }
        }

        private void FillProductNameFromHeading(ProjectInfo info, string page)
        {
            // Only the first h1 is used. The group named author actually holds the heading text.
            Regex regex = new Regex(@"[<]h1[>](?<author>.*?)[<]/h1[>]", RegexOptions.IgnoreCase);
            var match = regex.Match(page);

            if (!match.Success)
                return;

            var heading = match.Groups["author"].Value.Trim();

            // Long or wordy headings are treated as taglines rather than product names. For
            // example, "My Cool App" (three words) is accepted, while "The Best App Ever" (four
            // words) is rejected.
            if (heading.Length > 40)
                return;

            if (heading.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length > 3)
                return;

            if (heading == info.Author)
                return;

            // Passes the untrimmed group value; SetProductName strips tags and trims it.
            SetProductName(info, match.Groups["author"].Value);
        }

        /// <summary>
        /// Every call rewrites all three application IDs from the new name, so a product name set
        /// anywhere keeps the portable, Chocolatey and Windows IDs in step.
        /// </summary>
        private void SetProductName(ProjectInfo info, string productName)
        {
            info.ProductName = WebUtil.RemoveHtmlTags(productName).Trim();
            info.PortableInfo.PortableApplicationId = info.ProductName.Trim();
            info.ChocolateyInfo.ChocolateyApplicationId = GetChocolateyApplicationId(info);
            info.WindowsInfo.WindowsApplicationID = StringUtil.FilterAlphaNumeric(info.ProductName);
        }

        private string GetChocolateyApplicationId(ProjectInfo info)
        {
            string id = info.ProductName.Replace(Defaults.ChocolateyIdSearch, Defaults.ChocolateyIdReplacement);
            // After the configured substitution, every character matching the invalid-character
            // pattern is removed and the result is lower-cased with the current culture.
            return Regex.Replace(id, Defaults.ChocolateyIdInvalidCharacters, string.Empty).ToLower();
        }

        private static void FillLanguage(ProjectInfo info, FileVersionInfo version)
        {
            // An EXE with no language or a neutral language falls back to the display name of the
            // current thread's culture.
            if (string.IsNullOrEmpty(version.Language)
                || version.Language.Equals("Language Neutral", StringComparison.OrdinalIgnoreCase))
            {
                info.PortableInfo.Language = Thread.CurrentThread.CurrentCulture.DisplayName;
            }
            else
            {
                info.PortableInfo.Language = version.Language;
            }

            // Only the text before the first separator is kept, trimmed, so any qualifier after it
            // is dropped.
            if (info.PortableInfo.Language.Contains(Defaults.LanguageSeparator))
            {
                info.PortableInfo.Language = info.PortableInfo.Language.Substring(0,
                    info.PortableInfo.Language.IndexOf(Defaults.LanguageSeparator, StringComparison.Ordinal)).Trim();
            }
        }

        void CreateBitmapsFromIcon(ProjectInfo info)
        {
            // The media directory is created on demand because every file below is written into
            // it.
            if (!Directory.Exists(info.MediaDirectory))
                Directory.CreateDirectory(info.MediaDirectory);

            //Create the bitmap from each icon
            using (Icon icon = Icon.ExtractAssociatedIcon(info.EXELocation))
            using (FileStream stream = new FileStream(
                Path.Combine(info.MediaDirectory, Defaults.ApplicationIcon),
                FileMode.Create))
            {
                icon.Save(stream);
            }

            // Each size is saved only when the extracted image has exactly the requested width, so
            // a fallback image of another size never overwrites the file for this size.
            Image test = ExtractIconLogic.GetBitmapFromFilePath(info.EXELocation, ExtractIconLogic.IconSizeEnum.SmallIcon16X16);

            if (test is Bitmap) 
            { 
                if (test.Width == 16)                
                    test.Save(Path.Combine(info.MediaDirectory, Defaults.SmallBitmap16), ImageFormat.Png);
            }

            // Each image is disposed before the variable is reused, so only one image is held at a
            // time.
            test?.Dispose();
            test = ExtractIconLogic.GetBitmapFromFilePath(info.EXELocation, ExtractIconLogic.IconSizeEnum.LargeIcon32X32);
            if (test is Bitmap)
            {
                if (test.Width == 32)
                    test.Save(Path.Combine(info.MediaDirectory, Defaults.SmallBitmap32), ImageFormat.Png);
            }

            test?.Dispose();
            test = ExtractIconLogic.GetBitmapFromFilePath(info.EXELocation, ExtractIconLogic.IconSizeEnum.ExtraLargeIcon48X48);
            if (test != null)
            {
                if (test.Width == 48)
                    test.Save(Path.Combine(info.MediaDirectory, Defaults.LargeBitmap48), ImageFormat.Png);
            }

            test?.Dispose();
            test = ExtractIconLogic.GetBitmapFromFilePath(info.EXELocation, ExtractIconLogic.IconSizeEnum.Large128X128);
            if (test is Bitmap)
            {
                if (test.Width == 128)
                    test.Save(Path.Combine(info.MediaDirectory, Defaults.LargeBitmap128), ImageFormat.Png);
            }

            test?.Dispose();
            test = ExtractIconLogic.GetBitmapFromFilePath(info.EXELocation, ExtractIconLogic.IconSizeEnum.Jumbo256X256);
            if (test is Bitmap)
            {
                if (test.Width == 256)
                    test.Save(Path.Combine(info.MediaDirectory, Defaults.LargeBitmap256), ImageFormat.Png);
            }
            test?.Dispose();
        }

        /// <summary>
        /// Without overwrite, the images are created only when the saved application icon is
        /// missing.
        /// </summary>
        public void ExtractIconsFromApplication(ProjectInfo info, bool overwrite)
        {
            if (overwrite || !File.Exists(Path.Combine(info.MediaDirectory, Defaults.ApplicationIcon)))
                CreateBitmapsFromIcon(info);
        }

        /// <summary>
        /// Saves each image size held in the project's media icon as a PNG beside it
        /// </summary>
        public void ExtractImagesFromIcon(ProjectInfo info)
        {
            string iconFile = Path.Combine(info.MediaDirectory, Defaults.ApplicationIcon);
            var images = new[]
            {
                Tuple.Create(16, Defaults.SmallBitmap16), Tuple.Create(32, Defaults.SmallBitmap32), Tuple.Create(48, Defaults.LargeBitmap48),
                Tuple.Create(128, Defaults.LargeBitmap128), Tuple.Create(256, Defaults.LargeBitmap256)
            };

            foreach (var image in images)
            {
                // The Icon constructor picks the closest image it holds, so the width check below
                // skips sizes the icon lacks instead of saving a scaled copy.
                using (Icon icon = new Icon(iconFile, image.Item1, image.Item1))
                using (Bitmap bitmap = icon.ToBitmap())
                {
                    if (bitmap.Width == image.Item1)
                        bitmap.Save(Path.Combine(info.MediaDirectory, image.Item2), ImageFormat.Png);
                }
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static string ConvertToString<T0>(T0 value, char selector, int key) where T0 : class
        {
            // The value is returned only when selector XOR key equals the constant; every other
            // pair gives null.
            if ((selector ^ key) - 51 != 0)
            {
                return null;
            }

            return value.ToString();
        }

        [System.Security.SecuritySafeCritical]
        internal static string Substring<T0>(T0 value, int startIndex, int selector, int key) where T0 : class
        {
            if ((selector ^ key) - 76 != 0)
            {
                return null;
            }

            // value must be a string at runtime; any other type throws InvalidCastException.
            return ((string)(object)value).Substring(startIndex);
        }
    }
}
