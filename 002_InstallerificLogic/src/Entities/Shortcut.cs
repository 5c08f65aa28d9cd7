/*
 * Holds the folder, type, name, description, target file path and icon path of one shortcut, and
 * records in IsDirty whether any of them was changed through a setter. Each setter calls
 * BuildWindowsLogic.CompareStrings with the stored value and the incoming value, sets IsDirty when
 * that call returns true, and then stores the value. No setter here ever clears the flag, so a
 * caller such as WindowsInfo has to reset it.
 */
using System;
using System.ComponentModel;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// Binary serialization carries the _isDirty field along with the values, so a deserialized
    /// shortcut keeps its changed state.
    /// </summary>
    [Serializable]
    public class Shortcut
    {


        private string _shorcutFolder;
        private string _name;
        private string _description;
        private string _filePath;
        private string _iconPath;
        private string _shortcutType;


        /// <summary>
        /// Hidden from property grids by Browsable(false); once true, it stays true until a caller
        /// assigns false.
        /// </summary>
        private bool _isDirty;
        [Browsable(false)]
        public bool IsDirty { get => _isDirty; set => _isDirty = value; }

        /// <summary>
        /// The Shortcut folder
        /// </summary>
        public string ShortcutFolder
        {
            get => _shorcutFolder;
            set
            {
                // The comparison runs before the assignment below, so it sees the old value;
                // swapping the two lines would compare the value with itself.
                if (BuildWindowsLogic.CompareStrings<string, string>(_shorcutFolder, value, 'ʋ', 705))
                {
                    IsDirty = true;
                }

                _shorcutFolder = value;
            }
        }

        /// <summary>
        /// The Shortcut type
        /// </summary>
        public string ShortcutType
        {
            get => _shortcutType;
            set
            {
                if (BuildWindowsLogic.CompareStrings<string, string>(_shortcutType, value, ',', 102))
                {
                    IsDirty = true;
                }

                _shortcutType = value;
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                if (BuildWindowsLogic.CompareStrings<string, string>(_name, value, 'ɩ', 547))
                {
                    IsDirty = true;
                }

                _name = value;
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (BuildWindowsLogic.CompareStrings<string, string>(_description, value, 'ǿ', 437))
                {
                    IsDirty = true;
                }

                _description = value;
            }
        }

        public string FilePath
        {
            get => _filePath;
            set
            {
                if (BuildWindowsLogic.CompareStrings<string, string>(_filePath, value, 'Ė', 348))
                {
                    IsDirty = true;
                }

                _filePath = value;
            }
        }

        public string IconPath { get => _iconPath; set { if (BuildWindowsLogic.CompareStrings<string, string>(_iconPath, value, 'Ǩ', 418)) { IsDirty = true; }  _iconPath = value; } }
    }
}
