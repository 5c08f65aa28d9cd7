/*
 * Holds the reproduction steps and e-mail entered for an error report, raises PropertyChanged when
 * either changes, and supplies per-property validation messages through IDataErrorInfo for data
 * binding. Each setter stores a new value and notifies subscribers only when the value actually
 * differs. The PropertyChanged event accessors store handlers in a shared notifier object, and
 * NotifyPropertyChanged reads them back from it. That notifier also holds the validation switch.
 * While the switch is off, the indexer reports no errors. While it is on, the indexer checks
 * ReproduceSteps and Email against a sequence of rules.
 */
using System;
using System.ComponentModel;
using KellermanSoftware.Common;
using Microsoft.Win32;
using System.Windows;
using System.Xml.Serialization;
using System.Web;
using System.Windows.Forms;

namespace CyreVan
{
    /// <summary>
    /// Information for an error report
    /// </summary>
    public sealed class ErrorReproduceInfo : IDataErrorInfo, INotifyPropertyChanged
    {
        #region Fields

        private string _reproduceSteps;
        private string _email;
        /// <summary>
        /// The validation flag and the PropertyChanged handler list both live in this one instance,
        /// so replacing it would detach existing subscribers and reset validation.
        /// </summary>
        private RegistrationInfo.ChangeNotifier _notifier = new RegistrationInfo.ChangeNotifier();

        #endregion
      
        #region Constructors

        public ErrorReproduceInfo()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The steps that reproduce the error
        /// </summary>
        public string ReproduceSteps
        {
            get { return _reproduceSteps; }
            set
            {
                // The event is raised only when the value changes, and the property name passed
                // with it comes from LookupCachedString.
                if (_reproduceSteps != value)
                {
                    _reproduceSteps = value;
                    NotifyPropertyChanged(AboutSettings.LookupCachedString(13L, 1538272100, 2, 'È'));
                }
            }
        }

        /// <summary>
        /// The e-mail address of the person reporting the error
        /// </summary>
        public string Email
        {
            get { return _email; }
            set
            {
                if (_email != value)
                {
                    _email = value;
                    NotifyPropertyChanged(AboutSettings.LookupCachedString(12L, 1538272082, 5, '\u0013'));
                }
            }
        }

        /// <summary>
        /// True if the values are validated
        /// </summary>
        public bool IsValidationEnabled
        {
            get { return _notifier.ValidationEnabled; }
            // Setting this raises no PropertyChanged event, so bindings are not told to re-query
            // the indexer.
            set { _notifier.ValidationEnabled = value; }
        }

        /// <summary>
        /// Error for the whole object
        /// </summary>
        public string Error
        {
            // Always null, so errors are reported only per column through the indexer.
            get { return null; }
        }

        /// <summary>
        /// Validation message for a column
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                // While validation is off, every column reports no error.
                if (!IsValidationEnabled)
                    return null;

                if (columnName == AboutSettings.LookupCachedString(13L, 1538272100, 2, 'q'))
                {
                    // Null, empty and whitespace-only steps fail first, so the later checks can
                    // call Trim and work on non-empty text.
                    if (string.IsNullOrEmpty(_reproduceSteps) || _reproduceSteps.Trim().Length == 0)
                        return AboutSettings.LookupCachedString(15L, 1538272072, 7, 'ª');

                    string steps = _reproduceSteps.Trim();

                    // The trimmed text is compared case-sensitively against five fixed strings. A
                    // match returns the same message as the MeasureStringWords check that follows.
                    if (steps == AboutSettings.LookupCachedString(2L, 1538272234, 5, '\u0007')
                        || steps == AboutSettings.LookupCachedString(3L, 1538272220, 0, 'C')
                        || steps == AboutSettings.LookupCachedString(7L, 1538272205, 6, '\u000E')
                        || steps == AboutSettings.LookupCachedString(8L, 1538272188, 5, '\u0014')
                        || steps == AboutSettings.LookupCachedString(11L, 1538272168, 2, 's'))
                        return AboutSettings.LookupCachedString(14L, 1538271794, 6, '«');

                    if (AboutSettings.MeasureStringWords(steps, AboutSettings.LookupCachedString(1L, 1538271855, 6, '\u008A'), '\u0335', 822) <= 3)
                        return AboutSettings.LookupCachedString(14L, 1538271794, 6, '«');

                    // Passing any one of three tests returns a separate message. The tests are a
                    // case-insensitive prefix match, a MeasureStringWords result of zero or more,
                    // and a substring found by IndexOf.
                    if (steps.StartsWith(AboutSettings.LookupCachedString(3L, 1538271848, 1, 'µ'), StringComparison.InvariantCultureIgnoreCase)
                        || AboutSettings.MeasureStringWords(steps, AboutSettings.LookupCachedString(0L, 1538271972, 5, '\''), '\u03EA', 1006) >= 0
                        || steps.IndexOf(AboutSettings.LookupCachedString(1L, 1538271931, 1, 'Ô')) >= 0)
                        return AboutSettings.LookupCachedString(12L, 1538271922, 6, '¸');

                    // Steps that pass every check yield null, which means valid.
                    return null;
                }

                if (columnName == AboutSettings.LookupCachedString(12L, 1538272080, 7, '\u00A0'))
                {
                    // Email only has to be non-blank; its format is not checked.
                    if (string.IsNullOrEmpty(_email) || _email.Trim().Length == 0)
                        return AboutSettings.LookupCachedString(12L, 1538271548, 6, '\u0089');
                }

                // A column name that matches neither comparison, including null, is reported as
                // valid.
                return null;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised when a property changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _notifier.PropertyChangedHandler += value; }
            remove { _notifier.PropertyChangedHandler -= value; }
        }

        #endregion

        #region Methods

        private void NotifyPropertyChanged(string propertyName)
        {
            // The null check skips raising the event when nobody is subscribed.
            if (_notifier.PropertyChangedHandler != null)
                _notifier.PropertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        internal sealed class ToggleState
        {
            internal bool Enabled;

            internal ToggleState()
            {
            }
        }
    }
}
