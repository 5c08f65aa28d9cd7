/*
 * Wraps an ErrorWindow.ErrorData object so its reproduce steps and email can be bound to a window,
 * raising change notifications and giving per-field validation messages through IDataErrorInfo.
 * Setters write straight into the data object, and the indexer checks those stored values only
 * while IsValidationEnabled is set there.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows;
using System.Windows.Controls;

namespace CyreVan
{
    /// <summary>
    /// Data for the error window
    /// </summary>
    public sealed class ErrorReproduceInfo : IDataErrorInfo, INotifyPropertyChanged
    {
        public string ReproduceSteps
        {
            get
            {
                return _data.ReproduceSteps;
            }
            set
            {
                // Strings compare by value, so assigning an equal value changes nothing and raises
                // no event.
                if (value != _data.ReproduceSteps)
                {
                    _data.ReproduceSteps = value;
                    RaisePropertyChanged("ReproduceSteps");
                }
            }
        }

        public string Email
        {
            get
            {
                return _data.Email;
            }
            set
            {
                if (value != _data.Email)
                {
                    _data.Email = value;
                    RaisePropertyChanged("Email");
                }
            }
        }
        public bool IsValidationEnabled
        {
            get
            {
                return _data.IsValidationEnabled;
            }

            set
            {
                // No PropertyChanged is raised here, so changing this flag alone does not prompt
                // bound fields to query the indexer again.
                _data.IsValidationEnabled = value;
            }
        }
        /// <summary>
        /// Required by the IDataErrorInfo interface
        /// </summary>
        public string Error
        {
            get
            {
                // Always null: every message is reported per field through the indexer.
                return null;
            }
        }
        /// <summary>
        /// Required by the IDataErrorInfo interface
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (IsValidationEnabled)
                {
                    switch (columnName)
                    {
                        case "ReproduceSteps":
                            if (string.IsNullOrEmpty(_data.ReproduceSteps))
                                return "Reproduce Steps field required.";

                            // Null and empty are handled above; here "ab  " trims to length 2 and
                            // fails, while "abcd" passes.
                            if (_data.ReproduceSteps.Trim().Length < 4)
                                return "Reproduce Steps field must exceed 3 characters.";
                            break;

                        case "Email":
                            if (String.IsNullOrEmpty(_data.Email))
                                return "Email field required.";

                            // Only non-empty whitespace such as "   " reaches this check.
                            if (_data.Email.Trim().Length == 0)
                                return "Email field is whitespace, field is required. ";
                            break;
                    }
                }

                // Null means no error, both for valid fields and for unrecognised column names.
                return null;
            }
        }
        /// <summary>
        /// Single backing store that every property reads from and writes to.
        /// </summary>
        private ErrorWindow.ErrorData _data = new ErrorWindow.ErrorData();
        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propName)
        {
            // The event is null when nothing has subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
    }
}
