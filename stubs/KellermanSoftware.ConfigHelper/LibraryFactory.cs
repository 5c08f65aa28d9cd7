// Stand-in for the maker's KellermanSoftware.ConfigHelper library: the factory of its INI writer.
namespace KellermanSoftware.ConfigHelper
{
    public static class LibraryFactory
    {
        public static IniReaderWriter Ini => new IniReaderWriter();
    }
}
