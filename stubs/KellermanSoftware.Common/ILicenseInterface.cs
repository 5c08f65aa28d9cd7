// Stand-in for the maker's KellermanSoftware.Common library (not served by any registry): the licence
// contract that the dialogs (003 NagWindow, RegistrationWindow) and the program's licensing library share.
namespace KellermanSoftware.Common
{
    public interface ILicenseInterface
    {
        string UserName { set; }
        string License { set; }
        bool LicensedUser { get; }
        string AdditionalInfo { get; }
        bool CheckLicense();
    }
}
