using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Backend.Mono.Tests
{
    /// <summary>
    /// Writes and reads folders of test files, keyed by their path relative to the folder (with '/').
    /// </summary>
    public static class FileTree
    {
        public static string NewFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "repl-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// Writes files of random bytes of the given sizes under the folder and returns them.
        /// </summary>
        public static Dictionary<string, byte[]> Write(string folder, params (string Name, int Size)[] files)
        {
            var random = new Random(files.Length);
            var written = new Dictionary<string, byte[]>();
            foreach (var (name, size) in files)
            {
                var bytes = new byte[size];
                random.NextBytes(bytes);
                var path = Path.Combine(folder, name);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, bytes);
                written[name] = bytes;
            }
            return written;
        }

        public static Dictionary<string, byte[]> Read(string folder, params string[] names)
        {
            return names.ToDictionary(name => name, name => File.ReadAllBytes(Path.Combine(folder, name)));
        }
    }
}
