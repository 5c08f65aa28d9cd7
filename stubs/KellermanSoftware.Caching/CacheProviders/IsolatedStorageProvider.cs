// Stand-in for the maker's IsolatedStorageProvider (KellermanSoftware.Caching, phone build): keeps each cached
// object serialized in a file of the program's isolated store. The phone gives every app its own store; on the
// desktop that is the user's store for the program's domain (the application store needs ClickOnce).
using System.IO;
using System.IO.IsolatedStorage;

namespace KellermanSoftware.Caching.CacheProviders
{
    public class IsolatedStorageProvider : ICacheProvider
    {
        private IsolatedStorageFile _store;

        public void Setup()
        {
            _store = IsolatedStorageFile.GetUserStoreForDomain();
        }

        public void ClearAll()
        {
            foreach (string file in _store.GetFileNames("*.json"))
                _store.DeleteFile(file);
        }

        public void Write(string key, string serialized)
        {
            using (StreamWriter writer = new StreamWriter(_store.CreateFile(key + ".json")))
                writer.Write(serialized);
        }

        public string Read(string key)
        {
            if (!_store.FileExists(key + ".json"))
                return null;
            using (StreamReader reader = new StreamReader(_store.OpenFile(key + ".json", FileMode.Open)))
                return reader.ReadToEnd();
        }
    }
}
