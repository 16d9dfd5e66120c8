namespace CyviRel.Win32Api.IO
{
    /// <summary>
    /// A directory named by a long path, with its name taken after the last '\\' or '/'.
    /// </summary>
    public class NativeDirectoryInfo
    {
        private readonly string path;

        public NativeDirectoryInfo(string path)
        {
            this.path = path.TrimEnd('\\', '/');
        }

        public string Name => path.Substring(path.LastIndexOfAny(new[] { '\\', '/' }) + 1);
    }
}
