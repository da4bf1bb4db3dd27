using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Persistence;

namespace TORLANEX.Tests
{
    /// <summary>
    /// Keeps the program's own Konfiguracja.xml as it was before a test and puts it back after, so
    /// the tests leave the program's configuration as they found it.
    /// </summary>
    internal sealed class KeptConfigFile : IDisposable
    {
        // The path as ConfigStore makes it, asked of a store that has not loaded anything.
        public static readonly string Path = (string)typeof(ConfigStore).GetMethod("GetConfigFilePath", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(FormatterServices.GetUninitializedObject(typeof(ConfigStore)), null);

        private readonly byte[] content = File.Exists(Path) ? File.ReadAllBytes(Path) : null;

        public void Dispose()
        {
            if (content != null) File.WriteAllBytes(Path, content);
            else File.Delete(Path);
        }
    }
}
