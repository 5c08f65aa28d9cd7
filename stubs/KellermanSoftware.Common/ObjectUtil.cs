// Stand-in for the maker's KellermanSoftware.Common library: deep copies of [Serializable] objects.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace KellermanSoftware.Common
{
    public static partial class ObjectUtil
    {
        /// <summary>A deep copy made by serializing the object and reading it back.</summary>
        public static T CloneWithSerialization<T>(T source)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
