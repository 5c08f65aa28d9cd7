/*
 * Describes one serializable file-system step: a FileSystemActionCategory plus source and
 * destination strings. Construction clears IsDirty, and each property setter raises it only when
 * the assigned value differs from the current one, so a caller can detect edits made since it last
 * reset the flag.
 */
using System;

namespace Installerific.Logic.Entities
{
    [Serializable]
    public class FileSystemAction
    {
        public bool IsDirty { get; set; }

        private FileSystemActionCategory _category;
        public FileSystemActionCategory Category
        {
            get { return _category; }
            set
            {
                // Enum values compare by their underlying value, so assigning the same category
                // again does not mark the action dirty.
                if (_category != value)
                    IsDirty = true;
                _category = value;
            }
        }

        private string _source;

        public string Source
        {
            get { return _source; }
            set
            {
                if (_source != value)
                    IsDirty = true;
                _source = value;
            }
        }

        private string _destination;

        public string Destination
        {
            get { return _destination; }
            set
            {
                if (_destination != value)
                    IsDirty = true;
                _destination = value;
            }
        }

        public FileSystemAction()
        {
            IsDirty = false;
        }
    }
}
