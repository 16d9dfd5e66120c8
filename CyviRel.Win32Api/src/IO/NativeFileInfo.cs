using System.IO;

namespace CyviRel.Win32Api.IO
{
    /// <summary>
    /// A file named by a long path, with its name taken after the last '\\' or '/'.
    /// </summary>
    public class NativeFileInfo
    {
        public NativeFileInfo(string path)
        {
            FullName = path;
        }

        public string FullName { get; }

        public string Name => FullName.Substring(FullName.LastIndexOfAny(new[] { '\\', '/' }) + 1);

        public bool Exists => File.Exists(FullName);

        public long Length => new FileInfo(FullName).Length;
    }
}
