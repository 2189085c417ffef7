using System.IO;
using System.Runtime.Serialization;

namespace Prisavel.Serialization
{
    /// <summary>
    /// Saves and opens an object as XML; every public property is written, null ones included.
    /// </summary>
    public static class GenericSerializer
    {
        public static void SaveAs<T>(T obj, string fileName)
        {
            using (var stream = File.Create(fileName))
                new DataContractSerializer(typeof(T)).WriteObject(stream, obj);
        }

        public static T Open<T>(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
        }
    }
}
