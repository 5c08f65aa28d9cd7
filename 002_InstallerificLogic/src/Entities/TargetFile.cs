/*
 * Describes one file inside a TargetFolder as a path plus a file name. Either setter raises
 * IsDirty when it receives a different value.
 */
using System;
using System.ComponentModel;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// Browsable(false) on IsDirty keeps the flag out of property grids while Path and FileName
    /// stay editable.
    /// </summary>
    [Serializable]
    public class TargetFile
    {
        private string _path;
        private string _fileName;

        /// <summary>
        /// True if the path or file name changed.
        /// </summary>
        [Browsable(false)]
        public bool IsDirty { get; set; }

        /// <summary>
        /// The path of the file.
        /// </summary>
        public string Path
        {
            get { return _path; }
            set
            {
                // The flag is only raised here. The owning TargetFolder's IsDirty setter resets it
                // by assigning false to every file in its Items.
                if (value != _path)
                    IsDirty = true;

                _path = value;
            }
        }
        /// <summary>
        /// The name of the file.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set
            {
                if (value != _fileName)
                    IsDirty = true;

                _fileName = value;
            }
        }

        /// <summary>
        /// Empty constructor
        /// </summary>
        public TargetFile()
        {
        }
    }
}
