using System;
using System.IO;
using MivaLia;

namespace PRIVITOR.Utils
{
    /// <summary>Files in the user's temporary folder (see <see cref="Helper.BuildTemporaryPath"/>) that uploads are copied to.</summary>
    public static class TemporaryFile
    {
        /// <summary>Creates an empty file of a new name with the extension in the user's temporary folder; its path.</summary>
        public static string CreateTempFile(string extension, LogicContext logicContext)
        {
            string name = Guid.NewGuid().ToString("N") + (string.IsNullOrEmpty(extension) ? "" : "." + extension);
            string path = Path.Combine(Helper.BuildTemporaryPath(logicContext), name);
            File.Create(path).Dispose();
            return path;
        }

        /// <summary>Appends the stream's next <paramref name="length"/> bytes (or all it has) to the file.</summary>
        public static void WriteFile(string path, Stream stream, long length)
        {
            using (var file = new FileStream(path, FileMode.Append, FileAccess.Write))
            {
                var buffer = new byte[81920];
                long remaining = length;
                int read;
                while (remaining > 0 && (read = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, remaining))) > 0)
                {
                    file.Write(buffer, 0, read);
                    remaining -= read;
                }
            }
        }
    }
}
