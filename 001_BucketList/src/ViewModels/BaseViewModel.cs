using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Bucket_List.ViewModels
{
    /// <summary>
    ///  Base of the persisted view models: tracks whether the object is new, changed or marked
    ///  for deletion, checks its rules, and lets Save send it to the matching Data* method.
    /// </summary>
    public abstract class BaseViewModel<T, TKey> : INotifyPropertyChanged where T : BaseViewModel<T, TKey>
    {
        private readonly Dictionary<string, string> _brokenRules = new Dictionary<string, string>();

        protected BaseViewModel()
        {
            IsNew = true;
            ChangedProperties = new List<string>();
        }

        public TKey Id { get; set; }

        public bool IsNew { get; internal set; }

        public bool IsChanged { get; private set; }

        public bool IsDeleted { get; private set; }

        /// <summary>
        ///  Names of the properties changed since the last save.
        /// </summary>
        public List<string> ChangedProperties { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<SavedEventArgs> Saved;

        /// <summary>
        ///  The name is recorded before PropertyChanged is raised, since handlers read ChangedProperties.
        /// </summary>
        protected void MarkChanged(string propertyName)
        {
            IsChanged = true;
            if (!ChangedProperties.Contains(propertyName)) ChangedProperties.Add(propertyName);
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        ///  Marks the object as it stands in the store: not new and unchanged.
        /// </summary>
        internal void MarkOld()
        {
            IsNew = false;
            IsChanged = false;
            ChangedProperties.Clear();
        }

        protected void AddRule(string propertyName, string message, bool isBroken)
        {
            if (isBroken)
                _brokenRules[propertyName] = message;
            else
                _brokenRules.Remove(propertyName);
        }

        protected abstract void ValidateRules();

        public bool IsValid
        {
            get
            {
                ValidateRules();
                return _brokenRules.Count == 0;
            }
        }

        /// <summary>
        ///  The messages of the broken rules, one a line.
        /// </summary>
        public string ValidationMessage
        {
            get { return IsValid ? string.Empty : string.Join(Environment.NewLine, _brokenRules.Values.ToArray()); }
        }

        protected abstract T DataSelect(TKey id);

        protected abstract void DataInsert();

        protected abstract void DataUpdate();

        protected abstract void DataDelete();

        /// <summary>
        ///  Marks the object for deletion; Save then removes it from the store.
        /// </summary>
        public void Delete()
        {
            IsDeleted = true;
        }

        public void Save()
        {
            SaveAction action = SaveAction.None;
            if (IsDeleted)
            {
                if (!IsNew)
                {
                    DataDelete();
                    action = SaveAction.Delete;
                }
            }
            else
            {
                if (!IsValid) throw new InvalidOperationException(ValidationMessage);
                if (IsNew)
                {
                    DataInsert();
                    action = SaveAction.Insert;
                }
                else if (IsChanged)
                {
                    DataUpdate();
                    action = SaveAction.Update;
                }
            }

            MarkOld();
            if (Saved != null) Saved(this, new SavedEventArgs(action));
        }
    }
}
