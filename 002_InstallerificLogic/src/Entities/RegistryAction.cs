/*
 * Describes one registry operation of a package: a category, a location, a value kind and a value
 * held as text. Every setter marks the action dirty only when the value actually changes. The flag
 * then stays set until IsDirty is assigned, which the owning PortableInfo does when its own
 * IsDirty is assigned.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;

namespace Installerific.Logic.Entities
{
    [Serializable]
    public sealed class RegistryAction
    {
        private RegistryActionCategory _category;
        private string _location;
        private RegistryValueKind _valueType;
        private string _value;

        private bool _isDirty;

        public RegistryAction()
        {
            IsDirty = false;
            // Assigned through the field rather than the setter, so a new action starts with the
            // String kind and still reports clean.
            _valueType = RegistryValueKind.String;
        }

        #region Properties
        /// <summary>
        /// Plain flag with no side effects; unlike PortableInfo.IsDirty, it does not consult any
        /// other state.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
            }
        }

        public RegistryActionCategory Category
        {
            get
            {
                return _category;
            }
            set
            {
                if (value != _category)
                {
                    IsDirty = true;
                    _category = value;
                }
            }
        }

        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                // Assigning the current location is a no-op; the string comparison is by content,
                // so only a real change raises the flag.
                if (value != _location)
                {
                    IsDirty = true;
                    _location = value;
                }
            }
        }

        public RegistryValueKind ValueType
        {
            get
            {
                return _valueType;
            }
            set
            {
                if (value != _valueType)
                {
                    IsDirty = true;
                    _valueType = value;
                }
            }
        }

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (value != _value)
                {
                    IsDirty = true;
                    _value = value;
                }
            }
        }
        #endregion
    }
}
