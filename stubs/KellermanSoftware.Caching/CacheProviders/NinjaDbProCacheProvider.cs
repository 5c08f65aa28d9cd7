// Stand-in for the maker's NinjaDbProCacheProvider (KellermanSoftware.Caching, desktop build): keeps each
// cached object serialized in a file of one folder, by default a folder per program in the user's local data.
using System;
using System.IO;

namespace KellermanSoftware.Caching.CacheProviders
{
    public class NinjaDbProCacheProvider : ICacheProvider
    {
        public NinjaDbProCacheProvider()
        {
            Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "SmartCache", AppDomain.CurrentDomain.FriendlyName);
        }

        /// <summary>The folder that holds the cache files.</summary>
        public string Folder { get; set; }

        public void Setup()
        {
            Directory.CreateDirectory(Folder);
        }

        public void ClearAll()
        {
            foreach (string file in Directory.GetFiles(Folder, "*.json"))
                File.Delete(file);
        }

        public void Write(string key, string serialized)
        {
            File.WriteAllText(FilePath(key), serialized);
        }

        public string Read(string key)
        {
            string path = FilePath(key);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        private string FilePath(string key)
        {
            return Path.Combine(Folder, key + ".json");
        }
    }
}
