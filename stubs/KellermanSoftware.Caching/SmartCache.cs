// Stand-in for the maker's KellermanSoftware.Caching library (not served by any registry): the shared cache
// that the caching demos (005 and 006 CustomerLogic) save objects to and load them from, through a storage provider.
using KellermanSoftware.Caching.CacheProviders;
using Newtonsoft.Json;

namespace KellermanSoftware.Caching
{
    public class SmartCache
    {
        private static readonly SmartCache _cache = new SmartCache();

        /// <summary>The shared cache.</summary>
        public static SmartCache Cache
        {
            get { return _cache; }
        }

        /// <summary>Where the cached objects are kept.</summary>
        public ICacheProvider Storage { get; set; }

        /// <summary>Prepares the storage.</summary>
        public void Setup()
        {
            Storage.Setup();
        }

        /// <summary>Removes every cached object.</summary>
        public void ClearAll()
        {
            Storage.ClearAll();
        }

        /// <summary>Serializes the object graph and keeps it under the key.</summary>
        public void Save(string key, object value)
        {
            Storage.Write(key, JsonConvert.SerializeObject(value));
        }

        /// <summary>Returns the object kept under the key, or the default of T when there is none.</summary>
        public T Load<T>(string key)
        {
            string text = Storage.Read(key);
            return text == null ? default(T) : JsonConvert.DeserializeObject<T>(text);
        }
    }
}
