/*
 * Groups the Windows build settings (installer executable name, application ID, contact site, FTP
 * details and shortcut list) and tracks whether any of them changed. Reading IsDirty returns true
 * if its own flag, the FtpInfo flag or any shortcut's flag is set. Assigning IsDirty pushes the
 * same value down to FtpInfo and to each shortcut. EnsureChildren runs before both the read and
 * the assignment, so FtpInfo and the list are never null there. The constructor creates the
 * children and a default executable name, then clears all flags.
 */
using System;
using System.Collections.Generic;
using Installerific.Logic.BuildTasks.CommonTasks;

namespace Installerific.Logic.Entities
{
    [Serializable]
    public class WindowsInfo
    {
        private string _windowsInstallationExecutableName;
        private string _windowsApplicationID;
        private FTPInfo _ftpInfo;
        /// <summary>
        /// The list may be replaced as a whole through WindowsShortcuts without marking anything
        /// dirty; only flags set inside the shortcuts count.
        /// </summary>
        private List<Shortcut> _windowsShortcuts;
        private string _contact;

        public FTPInfo FtpInfo { get => _ftpInfo; set => _ftpInfo = value; }

        private bool _isDirty;

        public bool IsDirty
        {
            get
            {
                // Without this, reading FtpInfo.IsDirty below would fail whenever FtpInfo had been
                // set to null.
                EnsureChildren();

                if (_isDirty)
                {
                    return true;
                }

                if (FtpInfo.IsDirty)
                {
                    return true;
                }

                if (WindowsShortcuts != null)
                {
                    // Because EnsureChildren has just run, this branch is always taken; an empty
                    // list yields false.
                    return HasDirtyShortcuts(WindowsShortcuts);
                }

                return false;
            }
            set
            {
                EnsureChildren();

                if (FtpInfo != null)
                {
                    // Every string setter in this class assigns true through this setter, so one
                    // changed field also marks FtpInfo and all shortcuts dirty; assigning false
                    // clears the whole tree.
                    FtpInfo.IsDirty = value;
                }

                if (WindowsShortcuts != null)
                {
                    foreach (var shortcut in WindowsShortcuts)
                    {
                        shortcut.IsDirty = value;
                    }
                }

                _isDirty = value;
            }
        }

        /// <summary>
        /// Returns True if any of the shortcuts are dirty
        /// </summary>
        private bool HasDirtyShortcuts(List<Shortcut> shortcuts)
        {
            foreach (var shortcut in shortcuts)
            {
                if (shortcut.IsDirty)
                {
                    return true;
                }
            }

            return false;
        }

        public List<Shortcut> WindowsShortcuts { get => _windowsShortcuts; set => _windowsShortcuts = value; }

        public string WindowsApplicationID { get => _windowsApplicationID; set { if (BuildWindowsLogic.CompareStrings<string, string>(_windowsApplicationID, value, '͆', 780)) { IsDirty = true; } _windowsApplicationID = value; } }

        /// <summary>
        /// Name of the Windows installation file (.exe)
        /// </summary>
        public string WindowsInstallationExecutableName { get => _windowsInstallationExecutableName; set { if (BuildWindowsLogic.CompareStrings<string, string>(_windowsInstallationExecutableName, value, '͘', 786)) { IsDirty = true; } _windowsInstallationExecutableName = value; } }

        /// <summary>
        /// Web Site with contact information 
        /// </summary>
        public string Contact
        {
            get => _contact;
            set
            {
                if (BuildWindowsLogic.CompareStrings<string, string>(_contact, value, '\u0017', 93))
                {
                    IsDirty = true;
                }

                _contact = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public WindowsInfo()
        {
            EnsureChildren();

            WindowsInstallationExecutableName = SearchReplaceProject.Ⴓ(820536243, 11L, 4);
            // Clears the flag that the assignment above may have set, so a new instance starts
            // clean.
            IsDirty = false;
        }

        /// <summary>
        /// Assure children collections and objects exist
        /// </summary>
        public void EnsureChildren()
        {
            if (FtpInfo == null)
            {
                FtpInfo = new FTPInfo();
            }

            if (WindowsShortcuts == null)
            {
                WindowsShortcuts = new List<Shortcut>();
            }
        }
    }
}
