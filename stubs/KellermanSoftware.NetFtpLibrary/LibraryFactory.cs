// Stand-in for the maker's KellermanSoftware.NetFtpLibrary (not served by any registry): the factory the
// build tasks and the FTP pages take their FTP client from.
namespace KellermanSoftware.NetFtpLibrary
{
    public static class LibraryFactory
    {
        /// <summary>A new FTP client, not yet connected.</summary>
        public static FTP Ftp => new FTP();
    }
}
