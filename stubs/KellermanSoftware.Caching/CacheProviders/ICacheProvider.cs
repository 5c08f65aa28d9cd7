// Stand-in for the maker's KellermanSoftware.Caching library: what SmartCache asks of a storage provider.
namespace KellermanSoftware.Caching.CacheProviders
{
    public interface ICacheProvider
    {
        void Setup();
        void ClearAll();
        void Write(string key, string serialized);

        /// <summary>Returns the text kept under the key, or null.</summary>
        string Read(string key);
    }
}
