/*
 * Represents a folder in a tree of target folders, linked to its parent by Guid rather than by
 * reference, and holding a list of TargetFile entries. When IsDirty is read, it combines the
 * folder's own flag with every file's flag. When it is written, the value is pushed down to every
 * file, so assigning false after a save clears the whole folder at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Installerific.Logic.Entities
{
    [Serializable]
    public class TargetFolder
    {
        /// <summary>
        /// Unique ID of this folder.  We can't key off the name because they may have multiple
        /// folders with the same name.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// The parent folder.
        /// </summary>
        public Guid? Parent { get; set; }

        /// <summary>
        /// The name of the folder
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// True if this is a default folder.
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// Holds only the folder-level part of the dirty state. Name, Parent and the other
        /// auto-properties never set it, so it changes only through the IsDirty setter.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Prevent files from being added to this folder.
        /// </summary>
        public bool NoAddAllowed { get; set; }

        /// <summary>
        /// True if the folder or any of its files changed.  Setting it also sets the flag on every file in the folder.
        /// </summary>
        public bool IsDirty
        {
            get { return IsDirtyCheck(); }
            set
            {
                // Setting true also marks every file dirty. Setting false clears them all, so a
                // later read returns false until a file changes again.
                _isDirty = value;
                foreach (var file in Items)
                {
                    file.IsDirty = value;
                }
            }
        }

        /// <summary>
        /// Checks the folder's own flag first, then stops at the first dirty file. With an empty
        /// Items list the result is just _isDirty. For a clean folder with files [clean, dirty], it
        /// returns true on the second file.
        /// </summary>
        private bool IsDirtyCheck()
        {
            if (_isDirty)
                return true;

            foreach (var file in Items)
            {
                if (file.IsDirty)
                    return true;
            }

            return false;
        }


        /// <summary>
        /// The list of files in this folder.
        /// </summary>
        public List<TargetFile> Items { get; set; }

        /// <summary>
        /// Empty constructor.
        /// </summary>
        public TargetFolder()
        {
            Items = new List<TargetFile>();
            // Every instance gets a fresh Guid, which is what lets two folders with the same Name
            // stay distinct.
            Id = Guid.NewGuid();
        }
    }
}
