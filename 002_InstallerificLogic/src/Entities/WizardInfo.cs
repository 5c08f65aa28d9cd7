/*
 * Holds the captions and texts shown on the pages of an install and uninstall wizard, with
 * placeholder defaults set in the constructor. Every string property writes its own private field
 * through a setter that raises IsDirty whenever the new value differs from the stored one, so
 * callers can tell whether any text changed since the flag was last cleared. The setters only ever
 * set the flag to true; clearing it is left to the constructor and to code that assigns IsDirty
 * from outside. The Serializable attribute lets .NET serialization write and read the whole
 * object, including the field behind IsDirty.
 */
using System;

namespace Installerific.Logic.Entities
{
  [Serializable]
  public class WizardInfo
  {
    /// <summary>
    /// Backing fields for the string properties below; the constructor also goes through the
    /// properties, so every change passes the dirty check.
    /// </summary>
    private string _wizTitle;
    private string _wizWelcomeTitle;
    private string _wizWelcomeSubTitle;
    private string _wizLicenseTitle;
    private string _wizLicenseSubTitle;
    private string _wizLicense;
    private string _wizLicenseAccept;
    private string _wizDestinationTitle;
    private string _wizDestinationSubTitle;
    private string _wizProgressTitle;
    private string _wizProgressSubTitle;
    private string _wizFinishTitle;
    private string _wizFinishSubTitle;
    /// <summary>
    /// Uninstall texts exist only for the welcome and progress pages; the license, destination and
    /// finish texts have no uninstall counterparts in this class.
    /// </summary>
    private string _wizWelcomeUninstallTitle;
    private string _wizWelcomeUninstallSubTitle;
    private string _wizProgressUninstallTitle;
    private string _wizProgressUninstallSubTitle;

    
    public WizardInfo()
    {
      // Defaults are assigned through the setters, so each line finds a null field and sets
      // IsDirty to true.
      WizTitle = "The Wizard Name";
      WizWelcomeTitle = "Welcome Title";
      WizWelcomeSubTitle = "Welcome SubTitle";
      WizWelcomeUninstallTitle = "Uninstall Title";
      WizWelcomeUninstallSubTitle = "Uninstall SubTitle";
      WizLicenseTitle = "License Title";
      WizLicenseSubTitle = "License SubTitle";
      // Line breaks are written as CRLF pairs inside the string, giving a blank line between
      // paragraphs.
      WizLicense = "MIT Open Source\r\n\r\nCopyright (c) 2013 Sample Author\r\n\r\nPermission is hereby granted, free of charge, to any person obtaining a copy of this software and associated documentation files (the \"Software\"), to deal in the Software without restriction, including without limitation the rights to use, copy, modify, merge, publish, distribute, sublicense, and/or sell copies of the Software, and to permit persons to whom the Software is furnished to do so, subject to the followingconditions:\r\nThe above copyright notice and this permission notice shall be included in all copies or substantial portions of the Software.\r\n\r\nTHE SOFTWARE IS PROVIDED \"AS IS\", WITHOUT WARRANTY OF ANY KIND, EXPRESS OR IMPLIED, INCLUDING BUT NOT LIMITED TO THE WARRANTIES OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE AND NONINFRINGEMENT. IN NO EVENT SHALL THE AUTHORS OR COPYRIGHT HOLDERS BE LIABLE FOR ANY CLAIM, DAMAGES OR OTHER LIABILITY, WHETHER IN AN ACTION OF CONTRACT, TORT OR OTHERWISE, ARISING FROM, OUT OF OR IN CONNECTION WITH THE SOFTWARE OR THE USE OR OTHER DEALINGS IN THE SOFTWARE.";
			WizLicenseAccept = "Accept the TERMS";
      WizDestinationTitle = "Destination Title";
      WizDestinationSubTitle = "Destination SubTitle";
      WizProgressTitle = "Progress Title";
      WizProgressSubTitle = "Progress SubTitle";
      WizProgressUninstallTitle = "Progress Uninstall Title";
      WizProgressUninstallSubTitle = "Progress Uninstall SubTitle";
      WizFinishTitle = "Finish Title";
	  WizFinishSubTitle = "Finish SubTitle";
    	
    	
      // Must stay after all the assignments above: it clears the flag that their setters raised,
      // so a freshly built object reports no changes. Moving it earlier would leave IsDirty true.
      IsDirty = false;
    }

    /// <summary>
    /// Once any setter sees a different value, this stays true. Assigning the same value again does
    /// not clear it, and neither does changing a text and then restoring it.
    /// </summary>
    public bool IsDirty { get; set; }

    public string WizTitle
    {
        get { return _wizTitle;  }
        set
        {
            // String != compares contents ordinally and treats null as its own value. With the
            // field holding "A", assigning "A" leaves IsDirty alone, while assigning "B" or null
            // sets it.
            if (_wizTitle != value)
                IsDirty = true;

            // Assigned whether or not the value changed; the check above only decides the flag,
            // never whether the new value is kept.
            _wizTitle = value;
        }
    }

    public string WizWelcomeTitle
    {
        get { return _wizWelcomeTitle;  }
        set
        {
            if (_wizWelcomeTitle != value)
                IsDirty = true;

            _wizWelcomeTitle = value;
        }
    }

    public string WizWelcomeSubTitle
    {
        get { return _wizWelcomeSubTitle;  }
        set
        {
            if (_wizWelcomeSubTitle != value)
                IsDirty = true;

            _wizWelcomeSubTitle = value;
        }
    }

    public string WizWelcomeUninstallTitle
    {
        get { return _wizWelcomeUninstallTitle; }
        set
        {
            if (_wizWelcomeUninstallTitle != value)
                IsDirty = true;

            _wizWelcomeUninstallTitle = value;
        }
    }

    public string WizWelcomeUninstallSubTitle
    {
        get { return _wizWelcomeUninstallSubTitle; }
        set
        {
            if (_wizWelcomeUninstallSubTitle != value)
                IsDirty = true;

            _wizWelcomeUninstallSubTitle = value;
        }
    }

    public string WizLicenseTitle
    {
        get { return _wizLicenseTitle; }
        set
        {
            if(_wizLicenseTitle != value)
                IsDirty = true;

            _wizLicenseTitle = value;
        }
    }

    public string WizLicenseSubTitle
    {
        get { return _wizLicenseSubTitle; }
        set
        {
            if (_wizLicenseSubTitle != value)
                IsDirty = true;

            _wizLicenseSubTitle = value;
        }
    }

    /// <summary>
    /// Holds the full license body rather than a short caption, so when the lengths match, each set
    /// compares the whole text character by character.
    /// </summary>
    public string WizLicense
    {
        get { return _wizLicense;  }
        set
        {
            if (_wizLicense != value)
                IsDirty = true;

            _wizLicense = value;
        }
    }

    public string WizLicenseAccept
    {
        get { return _wizLicenseAccept;  }
        set
        {
            if (_wizLicenseAccept != value)
                IsDirty = true;

            _wizLicenseAccept = value;
        }
    }

    public string WizDestinationTitle
    {
        get { return _wizDestinationTitle;  }
        set
        {
            if (_wizDestinationTitle != value)
                IsDirty = true;

            _wizDestinationTitle = value;
        }
    }

    public string WizDestinationSubTitle
    {
        get { return _wizDestinationSubTitle;  }
        set
        {
            if (_wizDestinationSubTitle != value)
                IsDirty = true;

            _wizDestinationSubTitle = value;
        }
    }

    public string WizProgressTitle
    {
        get { return _wizProgressTitle; }
        set
        {
            if (_wizProgressTitle != value)
                IsDirty = true;

            _wizProgressTitle = value;
        }
    }

    public string WizProgressSubTitle
    {
        get { return _wizProgressSubTitle;  }
        set
        {
            if (_wizProgressSubTitle != value)
                IsDirty = true;

            _wizProgressSubTitle = value;
        }
    }

    public string WizProgressUninstallTitle
    {
        get { return _wizProgressUninstallTitle; }
        set
        {
            if (_wizProgressUninstallTitle != value)
                IsDirty = true;

            _wizProgressUninstallTitle = value;
        }
    }

    public string WizProgressUninstallSubTitle
    {
        get { return _wizProgressUninstallSubTitle; }
        set
        {
            if (_wizProgressUninstallSubTitle != value)
                IsDirty = true;

            _wizProgressUninstallSubTitle = value;
        }
    }

    public string WizFinishTitle
    {
        get { return _wizFinishTitle; }
        set
        {
            if (_wizFinishTitle != value)
                IsDirty = true;

            _wizFinishTitle = value;
        }
    }

    /// <summary>
    /// Last of the properties. A new wizard text needs the same compare-then-flag setter and a
    /// default in the constructor placed before the IsDirty reset, or a new object would report
    /// changes.
    /// </summary>
    public string WizFinishSubTitle
    {
        get { return _wizFinishSubTitle;  }
        set
        {
            if (_wizFinishSubTitle != value)
                IsDirty = true;

            _wizFinishSubTitle = value;
        }
    }
  }
}
