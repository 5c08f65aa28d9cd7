/*
 * Holds one installer project's settings as a serializable entity. It combines scalar product
 * fields with child objects for build options, Chocolatey, license, portable, Windows, web pages,
 * wizard and extra flash-drive apps, plus a flat list of target folders linked by parent Id.
 * Scalar setters flag only this object as dirty, while the IsDirty property reads and writes the
 * flag across every child and target folder. EnsureChildren replaces null children before they are
 * touched, and SetDefaults rebuilds the default folder tree and then clears all dirty flags.
 * FileName and MediaDirectory derive names and paths from ProjectName and ProjectDirectory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// Marked [Serializable] so the whole object graph can go through .NET serialization. The
    /// JsonIgnore on BuildVersion shows instances are also written with Newtonsoft.Json, so
    /// renaming public properties changes what is written.
    /// </summary>
    [Serializable()]
    public class ProjectInfo
    {
        #region Variables

        // ReSharper disable InconsistentNaming
        private string _projectName;

        /// <summary>
        /// The directory where we store projects for this logged in user
        /// </summary>
        private string _projectDirectory;

        /// <summary>
        /// The EXE location. This may be an empty string and when a new project is saved, we populate this
        /// </summary>
        private string _exeLocation;

        /// <summary>
        /// The product name is the name of the project/application
        /// </summary>
        private string _productName;

        /// <summary>
        /// The author is the company that creates the project/application
        /// </summary>
        private string _author;

        /// <summary>
        /// The shorter description of the product description
        /// </summary>
        private string _summary;
        /// <summary>
        /// Longer product text paired with _summary. Like the other scalar fields, changing it
        /// through its property sets only this object's _isDirty.
        /// </summary>
        private string _description;

        /// <summary>
        /// This could be 1.2.3.4 or whatever a company uses to describe the release
        /// </summary>
        private string _productVersion;

        /// <summary>
        /// For assemblies this value is used. For all others, use the ProductVersion
        /// </summary>
        private string _fileVersion;

        /// <summary>
        /// Count of files for the project. This allows us to pass this information into the released software for progress bars
        /// </summary>
        private int _countOfFiles;

        /// <summary>
        /// The size of the project that is installed for the end user. This allows us to pass this information into the released software for progress bars. This is also sometimes put into the registry for viewing disk size in control panel
        /// </summary>
        private long _sumOfFileSizes;

        /// <summary>
        /// Indicates if the project needs an install
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Set to StaticData.Theme_Default by SetDefaults.
        /// </summary>
        private string _theme;


        /// <summary>
        /// Backing field for InstallMode. Like all the child and collection properties below, its
        /// setter assigns without touching any dirty flag.
        /// </summary>
        private InstallMode _installMode;

        /// <summary>
        /// Gets or sets the install mode. This value is initialized in SetDefaults.
        /// </summary>
        public InstallMode InstallMode
        {
            get => _installMode;
			set => _installMode = value;
        }

        /// <summary>
        /// Gets or sets the target folders. This value is initialized in SetDefaults.
        /// </summary>
        public List<TargetFolder> TargetFolders
        {
            get => _targetFolders;
			set => _targetFolders = value;
        }
        /// <summary>
        /// Flat list in which hierarchy comes from each folder's Parent holding another folder's
        /// Id, with null marking a root. AddProgramDataFolders replaces this list outright.
        /// </summary>
        private List<TargetFolder> _targetFolders;


        /// <summary>
        /// Assigned from StaticData.Installerific_Windows_Format_Version in SetDefaults.
        /// </summary>
        private string _installerificFormatVersion;

        /// <summary>
        /// Gets the Installerific format version.
        /// </summary>
        public string InstallerificFormatVersion
        {
            get => _installerificFormatVersion;
			set => _installerificFormatVersion = value;
        }

        private WizardInfo _wizardInfo;

        /// <summary>
        /// Gets or sets information related to the settings for the wizard screen (to the left). This value is initialized in SetDefaults.
        /// </summary>
        public WizardInfo WizardInfo
        {
            get => _wizardInfo;
			set => _wizardInfo = value;
        }

        private BuildOptions _buildOptions;

        /// <summary>
        /// Gets or sets the build options. This value is initialized in SetDefaults.
        /// </summary>
        public BuildOptions BuildOptions
        {
            get => _buildOptions;
			set => _buildOptions = value;
        }

        private ChocolateyInfo _chocolateyInfo;

        /// <summary>
        /// Gets or sets information related to Chocolatey if the <see cref="PackageFormat"/> indicates that you are using Chocolatey. This value is initialized in SetDefaults.
        /// </summary>
        public ChocolateyInfo ChocolateyInfo
        {
            get => _chocolateyInfo;
			set => _chocolateyInfo = value;
        }

        private WebPagesInfo _webPagesInfo;

        /// <summary>
        /// Gets or sets the Web pages info. This value is initialized in SetDefaults.
        /// </summary>
        public WebPagesInfo WebPagesInfo
        {
            get => _webPagesInfo;
			set => _webPagesInfo = value;
        }

        private LicenseInfo _licenseInfo;

        /// <summary>
        /// Gets or sets the license information. This value is initialized in SetDefaults.
        /// </summary>
        public LicenseInfo LicenseInfo
        {
            get => _licenseInfo;
			set => _licenseInfo = value;
        }

        private PortableInfo _portableInfo;

        /// <summary>
        /// Gets or sets the portable information. This value is initialized in SetDefaults.
        /// </summary>
        public PortableInfo PortableInfo
        {
            get => _portableInfo;
			set => _portableInfo = value;
        }

        private WindowsInfo _windowsInfo;

        /// <summary>
        /// Gets or sets the windows information. This value is initialized in SetDefaults.
        /// </summary>
        public WindowsInfo WindowsInfo
        {
            get => _windowsInfo;
			set => _windowsInfo = value;
        }

        private MoreFlashDriveAppsInfo _moreFlashDriveAppsInfo;

        /// <summary>
        /// Gets or sets the info for the more flash drive apps started by the autostart from portable install (more action list).
        /// </summary>
        public MoreFlashDriveAppsInfo MoreFlashDriveAppsInfo
        {
            get => _moreFlashDriveAppsInfo;
			set => _moreFlashDriveAppsInfo = value;
        }


        public bool IsDirty
        {
            get
            {
                // Called first so null children cannot throw below. This means that merely reading
                // IsDirty can create child objects.
                EnsureChildren();

				// The project counts as dirty if this object, any child or any target folder is
				// dirty. The checks stop at the first hit.
				if (_isDirty) return true;
                if (BuildOptions.IsDirty) return true;
                if (ChocolateyInfo.IsDirty) return true;
                if (LicenseInfo.IsDirty) return true;
                if (MoreFlashDriveAppsInfo.IsDirty) return true;
                if (PortableInfo.IsDirty) return true;
                if (WebPagesInfo.IsDirty) return true;
                if (WindowsInfo.IsDirty) return true;
                if (WizardInfo.IsDirty) return true;
                if (TargetFolders == null) return false;
                return AnyTargetFolderDirty(TargetFolders);
            }
			set
            {
                // Runs first so every child exists before the flag is pushed down to it.
                EnsureChildren();

				// Writing cascades the same value to this object, every child and every folder.
				// IsDirty = false therefore clears all flags at once, and IsDirty = true marks
				// them all.
				_isDirty = value;
                BuildOptions.IsDirty = value;
                ChocolateyInfo.IsDirty = value;
                LicenseInfo.IsDirty = value;
                MoreFlashDriveAppsInfo.IsDirty = value;
                PortableInfo.IsDirty = value;
                WebPagesInfo.IsDirty = value;
                WindowsInfo.IsDirty = value;
                WizardInfo.IsDirty = value;

                if (TargetFolders == null) return;
				foreach (TargetFolder folder in TargetFolders)
                    folder.IsDirty = value;
            }
        }

        /// <summary>
        /// Linear scan that returns true on the first dirty folder. An empty list gives false.
        /// </summary>
        private bool AnyTargetFolderDirty(List<TargetFolder> folders)
        {
            foreach (TargetFolder folder in folders)
            {
                if (folder.IsDirty) return true;
            }

            return false;
        }
        #endregion

        #region Properties
        // ReSharper disable once ConvertToAutoProperty
        public string ProjectName
        {
            get => _projectName;
			set
            {
                // The scalar setters compare first, so assigning the same value (including null to
                // null) leaves the flag untouched. They set _isDirty directly, so only this
                // object's own flag changes and the children's flags do not.
                if (_projectName == value) return;
                    _isDirty = true;
				_projectName = value;
            }
        }

        // ReSharper disable once ConvertToAutoProperty
        public string ProjectDirectory
        {
            get => _projectDirectory;
			set
            {
                if (_projectDirectory == value) return;
                _isDirty = true;
                _projectDirectory = value;
            }
        }

        // ReSharper disable once ConvertToAutoProperty
        public string EXELocation
        {
            get => _exeLocation;
			set
            {
                if (_exeLocation == value) return;
                _isDirty = true;
                _exeLocation = value;
            }
        }

        // ReSharper disable once ConvertToAutoProperty
        public string ProductName
        {
            get => _productName;
			set
            {
                if (_productName == value) return;
                _isDirty = true;
                _productName = value;
            }
        }

        // ReSharper disable once ConvertToAutoProperty
        public string Author
        {
            get => _author;
			set
            {
                if (_author == value) return;
                _isDirty = true;
                _author = value;
            }
        }

        // ReSharper disable once ConvertToAutoProperty
        public string Summary
        {
            get => _summary;
			set
            {
                if (_summary == value) return;
                _isDirty = true;
                _summary = value;
            }
        }

        // ReSharper disable once ConvertToAutoProperty
        public string Description
        {
            get => _description;
			set
            {
                if (_description == value) return;
                _isDirty = true;
                _description = value;
            }
        }

        // ReSharper disable once ConvertToAutoProperty
        public string ProductVersion
        {
            get => _productVersion;
			set
            {
                if (_productVersion == value) return;
                _isDirty = true;
                _productVersion = value;
            }
        }

        // ReSharper disable once ConvertToAutoProperty
        public string FileVersion
        {
            get => _fileVersion;
			set
            {
                if (_fileVersion == value) return;
                _isDirty = true;
                _fileVersion = value;
            }
        }

        // ReSharper disable once ConvertToAutoProperty
        public int CountOfFiles
        {
            get => _countOfFiles;
			set
            {
                if (_countOfFiles == value) return;
                _isDirty = true;
                _countOfFiles = value;
            }
        }

        // ReSharper disable once ConvertToAutoProperty
        public long SumOfFileSizes
        {
            get => _sumOfFileSizes;
			set
            {
                if (_sumOfFileSizes == value) return;
                _isDirty = true;
                _sumOfFileSizes = value;
            }
        }

        /// <summary>
        /// Null, empty or whitespace ProjectDirectory throws DirectoryNotFoundException with a
        /// message from Resources.Text, rather than returning a relative path. Otherwise, for
        /// example, ProjectDirectory C:\P gives C:\P joined with
        /// StaticData.Project_Directory_Media.
        /// </summary>
        public string MediaDirectory
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ProjectDirectory))
                {
                    throw new DirectoryNotFoundException(Resources.Text.痀(5294244973551790669));
                }

                return Path.Combine(ProjectDirectory, Installerific.Logic.StaticData.Project_Directory_Media);
            }
        }


        /// <summary>
        /// Builds ProjectName + "_setup", removes every character of BadFileCharacters plus the
        /// space with one Replace per character, then appends the extension. For example,
        /// ProjectName "My App" gives "MyApp_setup.Installerific.json". A null ProjectName
        /// concatenates as empty, giving "_setup.Installerific.json".
        /// </summary>
        public string FileName
        {
            get
            {
                // The space is added to the bad set so the generated name never contains spaces.
                string badCharacters = new string(BadFileCharacters.Characters.ToArray()) + " ";

                string fileName = ProjectName + @"_setup";

                for (int j = 0; j < badCharacters.Length; j++)
                {
                    char badCharacter = badCharacters[j];

                    fileName = fileName.Replace(badCharacter.ToString(), string.Empty);
                }

                return fileName + ".Installerific.json";
            }
        }

        /// <summary>
        /// The version the build gives its output: the file version, else the product version
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string BuildVersion => string.IsNullOrEmpty(FileVersion) ? ProductVersion : FileVersion;

        // ReSharper disable once ConvertToAutoProperty
        public string Theme
        {
            get => _theme;
			set
            {
                if (_theme == value) return;
                // Unlike the other scalar setters, this uses the cascading IsDirty property, so
                // changing the theme marks every child and target folder dirty as well.
                IsDirty = true;
                _theme = value;
            }
        }
        #endregion Properties

        #region Public Methods

        /// <summary>
        /// EnsureChildren gives every missing child a fresh instance. IsDirty = false then clears
        /// this object's flag and every child's, so a new project starts clean. Default target
        /// folders come only from SetDefaults, so the list starts empty here.
        /// </summary>
        public ProjectInfo()
        {
            EnsureChildren();

            IsDirty = false;
        }

        /// <summary>
        /// The icon of the project in its media directory
        /// </summary>
        public string GetIconPath()
        {
            // Goes through MediaDirectory, so it throws DirectoryNotFoundException when
            // ProjectDirectory is blank.
            return Path.Combine(MediaDirectory, Defaults.ApplicationIcon);
        }

        /// <summary>
        /// [NonSerialized] keeps this out of serialized project data, so it exists only on the
        /// in-memory object. It is exposed through the Get and Set methods below rather than as a
        /// property.
        /// </summary>
        [NonSerialized]
        private string _goToNode;

        /// <summary>
        /// Name of the page (tree node) to open after a build, such as the page of a field that failed validation
        /// </summary>
        public string GetGoToNode()
        {
            return _goToNode;
        }

        public void SetGoToNode(string nodeName)
        {
            _goToNode = nodeName;
        }

        #region CopyFromPortableToWindowsFtp
        /// <summary>
        /// Copies the portable FTP credentials to the Windows FTP settings only when both point at
        /// the same Host. The comparison is ordinary string equality, so case matters and two nulls
        /// count as equal. UserName, Password and EnableSSL are then always copied. SslProtocol is
        /// copied only when SSL is on, so with SSL off the Windows side keeps its earlier protocol.
        /// </summary>
        public void CopyFromPortableToWindowsFtp()
        {
            // FTP config
            if (WindowsInfo.FtpInfo.Host != PortableInfo.FtpInfo.Host)
            {
                return;
            }

            WindowsInfo.FtpInfo.UserName = PortableInfo.FtpInfo.UserName;
            WindowsInfo.FtpInfo.Password = PortableInfo.FtpInfo.Password;

            WindowsInfo.FtpInfo.EnableSSL = PortableInfo.FtpInfo.EnableSSL;

            if (PortableInfo.FtpInfo.EnableSSL == false)
            {
                return;
            }
            WindowsInfo.FtpInfo.SslProtocol = PortableInfo.FtpInfo.SslProtocol;
        }
        #endregion


        #region CopyFromWindowsToPortableFtp
        /// <summary>
        /// Mirror of CopyFromPortableToWindowsFtp in the other direction. It uses the same Host
        /// check and the same rule that SslProtocol is copied only when the source has SSL enabled.
        /// </summary>
        public void CopyFromWindowsToPortableFtp()
        {
            // FTP config
            if (WindowsInfo.FtpInfo.Host != PortableInfo.FtpInfo.Host)
            {
                return;
            }

            PortableInfo.FtpInfo.UserName = WindowsInfo.FtpInfo.UserName;
            PortableInfo.FtpInfo.Password = WindowsInfo.FtpInfo.Password;

            PortableInfo.FtpInfo.EnableSSL = WindowsInfo.FtpInfo.EnableSSL;

            if (WindowsInfo.FtpInfo.EnableSSL == false)
            {
                return;
            }

            PortableInfo.FtpInfo.SslProtocol = WindowsInfo.FtpInfo.SslProtocol;
        }
		#endregion


        #region SetDefaults


        /// <summary>
        /// The order matters because AddProgramDataFolders replaces TargetFolders with a new list.
        /// If the local or roaming additions ran before it, they would be discarded. Assigning
        /// Theme marks everything dirty, and the final IsDirty = false clears that along with the
        /// new folders' flags.
        /// </summary>
        public void SetDefaults()
        {
            EnsureChildren();

			InstallerificFormatVersion = Installerific.Logic.StaticData.Installerific_Windows_Format_Version;
            Theme = StaticData.Theme_Default;

            AddProgramDataFolders();

            AddLocalAppDataFolders();

            AddRoamingAppDataFolders();

            IsDirty = false;
        }
        #endregion

        /// <summary>
        /// This ensures the objects are not null so we do not need to test for 
        /// null values later on
        /// </summary>
        public void EnsureChildren()
        {
            // Each missing child gets a new default instance, and existing children are kept. For
            // Chocolatey and Windows, only an existing child has a null shortcut list replaced; a
            // freshly created child is used as constructed.
            if (TargetFolders == null)
                TargetFolders = new List<TargetFolder>();

            if (BuildOptions == null)
                BuildOptions = new BuildOptions();

            if (ChocolateyInfo == null)
                ChocolateyInfo = new ChocolateyInfo();
            else if (ChocolateyInfo.ChocolateyShortcuts == null)
                ChocolateyInfo.ChocolateyShortcuts = new List<Shortcut>();

            if (LicenseInfo == null)
                LicenseInfo = new LicenseInfo();

            if (PortableInfo == null)
                PortableInfo = new PortableInfo();

            if (WebPagesInfo == null)
                WebPagesInfo = new WebPagesInfo();

            if (WindowsInfo == null)
                WindowsInfo = new WindowsInfo();
            else if (WindowsInfo.WindowsShortcuts == null)
                WindowsInfo.WindowsShortcuts = new List<Shortcut>();

            if (WizardInfo == null)
                WizardInfo = new WizardInfo();

            if (MoreFlashDriveAppsInfo == null)
                MoreFlashDriveAppsInfo = new MoreFlashDriveAppsInfo();
        }

        #endregion


        #region Private Methods
        /// <summary>
        /// Appends the chain AppData_Roaming &gt; Folder_Roaming_Apps &gt;
        /// Folder_To_Your_Company_Roaming &gt; Folder_To_Your_Product_Roaming. Each folder's Parent
        /// is the Id of the folder added just before it, read right after that folder is created.
        /// </summary>
        private void AddRoamingAppDataFolders()
        {
            // Default sub folder options

            var folder1 = new TargetFolder
            {
                Parent = null,
                Name = Entities.TargetFolderName.AppData_Roaming,
                IsDefault = true
            };


            TargetFolders.Add(folder1);

            var subFolder1 = new TargetFolder
            {
                Parent = folder1.Id,
                Name = Entities.TargetFolderName.Folder_Roaming_Apps,
                IsDefault = true
            };

            TargetFolders.Add(subFolder1);


            var subFolder2 = new TargetFolder
            {
                Parent = subFolder1.Id,
                Name = Entities.TargetFolderName.Folder_To_Your_Company_Roaming,
                IsDefault = true
            };


            TargetFolders.Add(subFolder2);

            var subFolder3 = new TargetFolder
            {
                Parent = subFolder2.Id,
                Name = Entities.TargetFolderName.Folder_To_Your_Product_Roaming,
                IsDefault = true
            };


            TargetFolders.Add(subFolder3);

        }

        /// <summary>
        /// Appends a single root folder for local AppData with no children.
        /// </summary>
        private void AddLocalAppDataFolders()
        {
            // Default sub folder options

            var folder1 = new TargetFolder
            {
                Parent = null,
                Name = Entities.TargetFolderName.AppData_Local,
                IsDefault = true
            };


            TargetFolders.Add(folder1);
        }

        /// <summary>
        /// Starts a new list, dropping any folders already present, then builds ProgramData &gt;
        /// Folder_Local_Apps &gt; Folder_Local_Company &gt; Folder_Local_Product. NoAddAllowed is
        /// set only on the ProgramData root.
        /// </summary>
        private void AddProgramDataFolders()
        {
            TargetFolders = new List<TargetFolder>();

            // Default sub folder options

            var folder1 = new TargetFolder
            {
                Parent = null,
                Name = Entities.TargetFolderName.ProgramData,
                IsDefault = true,
                NoAddAllowed = true
            };

            TargetFolders.Add(folder1);

            var subFolder1 = new TargetFolder
            {
                Parent = folder1.Id,
                Name = Entities.TargetFolderName.Folder_Local_Apps,
                IsDefault = true
            };

            TargetFolders.Add(subFolder1);

            var subFolder2 = new TargetFolder
            {
                Parent = subFolder1.Id,
                Name = Entities.TargetFolderName.Folder_Local_Company,
                IsDefault = true
            };


            TargetFolders.Add(subFolder2);

            var subFolder3 = new TargetFolder()
            {
                Parent = subFolder2.Id,
                Name = Entities.TargetFolderName.Folder_Local_Product,
                IsDefault = true
            };

            TargetFolders.Add(subFolder3);


            // Two more branches hang off the same chain: Roaming under Folder_Local_Apps, and
            // Folder_Local_Data under Folder_Local_Company. Those two nodes therefore have two
            // children each.
            var folder2 = new TargetFolder
            {
                Parent = subFolder1.Id,
                Name = Entities.TargetFolderName.Roaming,
                IsDefault = true
            };


            TargetFolders.Add(folder2);

            var folder3 = new TargetFolder
            {
                Parent = subFolder2.Id,
                Name = Entities.TargetFolderName.Folder_Local_Data,
                IsDefault = true
            };

            TargetFolders.Add(folder3);
        }

        #endregion

        #region RemoveTargetFolder
        /// <summary>
        /// Remove a directory and all child directories in our target folders
        /// </summary>
        /// <param name="id">The id.</param>
        public void RemoveTargetFolder(Guid id)
        {
            // Walks from the end so that removing the matching entry does not shift the indexes
            // still to be visited. A folder whose Parent is id is removed by a recursive call,
            // which also removes its own descendants. For example, removing Folder_Local_Apps also
            // removes Folder_Local_Company, Folder_Local_Product, Roaming and Folder_Local_Data.
            // An id with no match removes nothing.
            for (int i = TargetFolders.Count - 1; i >= 0; i--)
            {
                if (TargetFolders[i].Id == id)
                {
                    TargetFolders.Remove(TargetFolders[i]);
                }
                else if (TargetFolders[i].Parent == id)
                {
                    RemoveTargetFolder(TargetFolders[i].Id);
                }
            }

            // Set through the cascading property, so every child and every remaining folder is
            // marked dirty, even when nothing was removed.
            IsDirty = true;
        }
        #endregion
    }
}
