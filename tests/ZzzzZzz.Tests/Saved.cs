using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZzzzZzz.Tests
{
    static class Saved
    {
        /// <summary>Saves an object with BinaryFormatter and loads it back, as callers do.</summary>
        public static T AndLoaded<T>(T value)
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, value);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
