/*
 * Holds the Chocolatey package settings with change tracking that spans the object and its
 * shortcut list. Each property setter marks the object dirty when its change test passes. Reading
 * IsDirty combines the object's own flag with the flags of all shortcuts, and writing it pushes
 * the value down to every shortcut. Both IsDirty accessors first call EnsureChildren, so a null
 * shortcut list is replaced before it is read. The constructor assigns defaults through the
 * setters and then clears the flag, so a new instance starts clean.
 */
using System;
using System.Collections.Generic;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.BuildTasks.WindowsInstall;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// This holds all the chocolatey stuff that can be set
    /// </summary>
    [Serializable]
    public class ChocolateyInfo
    {
        /// <summary>
        /// Can be null if null is assigned through the property, or if binary deserialization skips
        /// the constructor; EnsureChildren puts an empty list back.
        /// </summary>
        private List<Shortcut> _chocolateyShortcuts;

        /// <summary>
        /// Changes to this list, or to the dependencies in it, are not seen by IsDirty.
        /// </summary>
        public List<ChocolateyDependency> ChocolateyDependencies { get; set; } = new List<ChocolateyDependency>();

        /// <summary>
        /// True when the object's own flag is set or any shortcut reports dirty; an empty shortcut
        /// list adds nothing.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                EnsureChildren();

                if (_isDirty)
                {
                    return true;
                }

                if (ChocolateyShortcuts != null)
                {
                    // With the own flag clear, the answer rests on the shortcuts alone: for
                    // example, one dirty shortcut among three gives true.
                    return HasDirtyShortcuts(ChocolateyShortcuts);
                }

                return false;
            }
            set
            {
                EnsureChildren();

                if (ChocolateyShortcuts != null)
                {
                    foreach (var item in ChocolateyShortcuts)
                    {
                        // Pushing the value down means clearing the flag here also clears every
                        // shortcut, while a setter marking the object dirty marks every shortcut
                        // dirty too.
                        item.IsDirty = value;
                    }
                }              

                // The own flag is stored after the shortcuts, so the getter sees a consistent
                // state once the setter returns.
                _isDirty = value;
            }
        }

        /// <summary>
        /// Linear scan that stops at the first dirty shortcut; an empty list gives false.
        /// </summary>
        private bool HasDirtyShortcuts(List<Shortcut> list)
        {
            var result = false;

            foreach (var item in list)
            {
                if (item.IsDirty)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Assigning a new list does not touch the dirty flag; the flags of the shortcuts in the
        /// new list count from the next IsDirty read.
        /// </summary>
        public List<Shortcut> ChocolateyShortcuts
        {
            get
            {
                return _chocolateyShortcuts;
            }
            set
            {
               _chocolateyShortcuts = value;
            }
        }

        private string _chocolateyInstallationExecutableName;
        public string ChocolateyInstallationExecutableName
        {
            get { return _chocolateyInstallationExecutableName; }
            set
            {
                // The object is marked dirty only when CompareTwoStrings returns true for the old
                // and new value; the new value is stored in either case. The other string
                // properties below follow the same pattern.
                if (BuildWindowsLogic.CompareTwoStrings(_chocolateyInstallationExecutableName, value))
                {
                    IsDirty = true;
                }

                _chocolateyInstallationExecutableName = value;
            }
        }

        private string _apiKey;
        public string ApiKey
        {
            get { return _apiKey; }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_apiKey, value))
                {
                    IsDirty = true;
                }

                _apiKey = value;
            }
        }

        private string _silentArguments;
        public string SilentArguments
        {
            get { return _silentArguments;  }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_silentArguments, value))
                {
                    IsDirty = true;
                }

                _silentArguments = value;
            }
        }

        private string _releaseNotes;
        public string ReleaseNotes
        {
            get { return _releaseNotes;  }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_releaseNotes, value))
                {
                    IsDirty = true;
                }

                _releaseNotes = value;
            }
        }


        private string _owners;
        public string Owners
        {
            get { return _owners; }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_owners, value))
                {
                    IsDirty = true;
                }

                _owners = value;
            }
        }

        private string _tags;
        public string Tags
        {
            get { return _tags;  }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_tags, value))
                {
                    IsDirty = true;
                }

                _tags = value;
            }
        }

        private string _howToVerifyText;
        public string HowToVerifyText
        {
            get { return _howToVerifyText; }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_howToVerifyText, value))
                {
                    IsDirty = true;
                }

                _howToVerifyText = value;
            }
        }

        private string _iconURL;
        public string IconURL
        {
            get { return _iconURL;  }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_iconURL, value))
                {
                    IsDirty = true;
                }

                _iconURL = value;
            }
        }

        private string _authors;
        public string Authors
        {
            get { return _authors;  }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_authors, value))
                {
                    IsDirty = true;
                }

                _authors = value;
            }
        }

        private string _chocolateyApplicationId;
        public string ChocolateyApplicationId
        {
            get { return _chocolateyApplicationId; }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_chocolateyApplicationId, value))
                {
                    IsDirty = true;
                }

                _chocolateyApplicationId = value;
            }
        }

        private string _chocolateyPackageDownloadURL;
        public string ChocolateyPackageDownloadURL
        {
            get { return _chocolateyPackageDownloadURL; }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_chocolateyPackageDownloadURL, value))
                {
                    IsDirty = true;
                }

                _chocolateyPackageDownloadURL = value;
            }
        }

        private string _silentUninstallArguments;
        public string SilentUninstallArguments
        {
            get { return _silentUninstallArguments; }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_silentUninstallArguments, value))
                {
                    IsDirty = true;
                }

                _silentUninstallArguments = value;
            }
        }

        private string _url;
        public string Url
        {
            get { return _url; }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_url, value))
                {
                    IsDirty = true;
                }

                _url = value;
            }
        }

        private string _url64;
        public string Url64
        {
            get { return _url64; }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_url64, value))
                {
                    IsDirty = true;
                }

                _url64 = value;
            }
        }

        private string _softwareName;
        public string SoftwareName
        {
            get { return _softwareName; }
            set
            {
                if (BuildWindowsLogic.CompareTwoStrings(_softwareName, value))
                {
                    IsDirty = true;
                }

                _softwareName = value;
            }
        }

        private bool _useExternalInstaller;
        public bool UseExternalInstaller
        {
            get { return _useExternalInstaller; }
            set
            {
                // Direct comparison, unlike the string properties: false to true marks dirty, true
                // to true does not.
                if (_useExternalInstaller != value)
                {
                    IsDirty = true;
                }

                _useExternalInstaller = value;
            }
        }

        /// <summary>
        /// The object's own flag, kept apart from the shortcut flags that IsDirty combines with it.
        /// </summary>
        private bool _isDirty;

        public ChocolateyInfo()
        {
            // These setter calls may mark the object dirty through IsDirty, which also creates a
            // shortcut list through EnsureChildren.
            SilentArguments = Strings.ChocolateyDefaultSilentArguments;
            ChocolateyInstallationExecutableName = ChocolateyDefaults.ChocolateyInstallerFile;
            // Replaces any list that EnsureChildren created during the setter calls above.
            ChocolateyShortcuts = new List<Shortcut>();
            // Must come after the default assignments: it clears the own flag and the flags of the
            // still empty shortcut list, so a new instance reports clean.
            IsDirty = false;
        }

        /// <summary>
        /// Only a null list is replaced; an existing list and its shortcuts are left as they are,
        /// so repeated calls are harmless.
        /// </summary>
        public void EnsureChildren()
        {
            if (ChocolateyShortcuts == null)
            {
                ChocolateyShortcuts = new List<Shortcut>();
            }
        }
    }
}
