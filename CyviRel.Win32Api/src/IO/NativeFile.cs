using System.IO;

namespace CyviRel.Win32Api.IO
{
    /// <summary>
    /// File checks on long paths.
    /// </summary>
    public static class NativeFile
    {
        public static bool Exists(string path) => File.Exists(path);
    }
}
