/*
 * Holds the settings of one portable application package and tracks whether anything has changed
 * since the flag was last cleared. Each scalar setter raises a private dirty flag, but only when
 * the new value differs from the old one. The aggregate IsDirty property combines that flag with
 * the flags of the FTP info and of every file-system and registry action. Assigning IsDirty pushes
 * the same value down to all of them, so one assignment resets or marks the whole tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Installerific.Logic.Entities
{
    [Serializable]
    public class PortableInfo
    {
        private string _category;
        private string _language;
        private string _splashName;
        private string _portableAutoUpdateUrl;
        private string _portableDownloadUrl;
        private string _portableInstallationExecutableName;
        private string _portableApplicationId;
        private bool _wipe;
        private string _commandLineParameters;

        /// <summary>
        /// Covers this object's scalar properties only; child objects keep their own flags, which
        /// the IsDirty getter combines with this one.
        /// </summary>
        private bool _isDirty;

        #region Properties
        public FTPInfo FtpInfo { get; set; }
        public List<FileSystemAction> FileSystemActions { get; set; }
        public List<RegistryAction> RegistryActions { get; set; }

        public bool IsDirty
        {
            get
            {
                // Runs first so that FtpInfo is never null when its flag is read below, even on an
                // instance whose fields were left null.
                InitializeCollections();

                // Sources are checked in turn and the getter returns at the first dirty one; for
                // example, a clean object with one dirty registry action returns true only at the
                // last check.
                if (_isDirty)
                {
                    return true;
                }
                if (FtpInfo.IsDirty)
                {
                    return true;
                }
                if (FileSystemActions != null)
                {
                    if (AnyDirtyItems(FileSystemActions))
                    {
                        return true;
                    }
                }
                if (RegistryActions != null)
                {
                    if (AnyDirtyItems(RegistryActions))
                    {
                        return true;
                    }
                }
                return false;
            }
            set
            {
                // Creating missing children first keeps the FtpInfo assignment below from failing
                // on null.
                InitializeCollections();

                if (FileSystemActions != null)
                {
                    foreach (FileSystemAction fsa in FileSystemActions)
                        fsa.IsDirty = value;
                }

                if (RegistryActions != null)
                {
                    foreach (RegistryAction ra in RegistryActions)
                        ra.IsDirty = value;
                }
               
                // Assigning false here and to every child makes the getter return false
                // afterwards; assigning true marks every child dirty too, not just this object.
                FtpInfo.IsDirty = value;
                _isDirty = value;
            }
        }

        //Determines whether any of the FileSystemActions are dirty
        private bool AnyDirtyItems(List<FileSystemAction> actions)
        {
            // Stays false for an empty list; the loop breaks at the first dirty action, so later
            // actions are not inspected.
            bool bRet = false;

            foreach (FileSystemAction action in actions)
                if (action.IsDirty == true)
                {
                    bRet = true;
                    break;
                }
            return bRet;
        }
        private bool AnyDirtyItems(List<RegistryAction> ras)
        {
            // Same early-exit scan as the file-system overload, over registry actions.
            bool bRet = false;

            foreach (RegistryAction ra in ras)
                if (ra.IsDirty == true)
                {
                    bRet = true;
                    break;
                }

            return bRet;
        }


        public bool Wipe
        {
            get
            {
                return _wipe;
            }
            set
            {
                // Comparisons are by value, so assigning the current value leaves the flag
                // untouched; a change followed by a change back still leaves the object dirty,
                // because only the IsDirty setter clears the flag.
                if (_wipe != value)
                {
                    _isDirty = true;
                    _wipe = value;
                }
            }
        }

        public string PortableApplicationId
        {
            get
            {
                return _portableApplicationId;
            }
            set
            {
                // String inequality compares content, so an equal string from another source does
                // not mark the object dirty.
                if (_portableApplicationId != value)
                {
                    _isDirty = true;
                    _portableApplicationId = value;
                }
            }
        }

        public string PortableInstallationExecutableName
        {
            get { return _portableInstallationExecutableName; }
            set
            {
                if (_portableInstallationExecutableName != value)
                {
                    _isDirty = true;
                    _portableInstallationExecutableName = value;
                }
            }
        }

        public string Category
        {
            get
            {
                return _category;
            }
            set
            {
                if (_category != value)
                {
                    _isDirty = true;
                    _category = value;
                }
            }
        }

        public string Language
        {
            get
            {
                return _language;
            }
            set
            {
                if (_language != value)
                {
                    _isDirty = true;
                    _language = value;
                }
            }
        }

        public string SplashName
        {
            get { return _splashName; }
            set
            {
                if (_splashName != value)
                {
                    _isDirty = true;
                    _splashName = value;
                }
            }
        }

        public string PortableDownloadUrl
        {
            get { return _portableDownloadUrl; }
            set
            {
                if (_portableDownloadUrl != value)
                {
                    _isDirty = true;
                    _portableDownloadUrl = value;
                }
            }
        }

        public string PortableAutoUpdateUrl
        {
            get { return _portableAutoUpdateUrl; }
            set
            {
                if (_portableAutoUpdateUrl != value)
                {
                    _isDirty = true;
                    _portableAutoUpdateUrl = value;
                }
            }
        }

        public string CommandLineParameters
        {
            get { return _commandLineParameters; }
            set
            {
                // Same changed-value rule as the other setters, with the operands written in the
                // other order.
                if (value != _commandLineParameters)
                {
                    _isDirty = true;
                    _commandLineParameters = value;
                }
            }
        }
        #endregion

        //Makes sure the collections and FTP info exist, e.g. after deserialization
        private void InitializeCollections()
        {
            if (FileSystemActions == null)
                FileSystemActions = new List<FileSystemAction>();

            if (RegistryActions == null)
                RegistryActions = new List<RegistryAction>();

            if (FtpInfo == null)
                FtpInfo = new FTPInfo();
        }

        public PortableInfo()
        {
            // Children are created before any setter runs, so the IsDirty assignment below has
            // objects to reset.
            FtpInfo = new FTPInfo();
            FileSystemActions = new List<FileSystemAction>();
            RegistryActions = new List<RegistryAction>();

            // Going through the setter marks the new object dirty because the value differs from
            // null; the following IsDirty = false clears that again, so reversing these two lines
            // would leave a fresh instance reporting changes.
            PortableInstallationExecutableName = "ExeName.exe";
            IsDirty = false;

        }
    }
}
