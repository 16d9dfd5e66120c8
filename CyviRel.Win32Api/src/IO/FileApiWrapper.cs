using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace CyviRel.Win32Api.IO
{
    /// <summary>
    /// File system helpers for long Windows paths. Paths are split on both '\\' and '/', and the paths this class
    /// returns are joined with '\\' as its callers expect (under Mono, MONO_IOMAP=all maps them).
    /// </summary>
    public static class FileApiWrapper
    {
        private static readonly char[] Separators = { '\\', '/' };
        private static readonly bool IsWindows = Path.DirectorySeparatorChar == '\\';
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Prefixes a Windows path with \\?\ (\\?\UNC\ for a share) so that it may be longer than MAX_PATH. Other
        /// paths are returned as they are.
        /// </summary>
        public static string PrependLongPathIdentifier(string path)
        {
            if (!IsWindows || path.StartsWith(@"\\?\"))
                return path;
            return path.StartsWith(@"\\") ? @"\\?\UNC\" + path.Substring(2) : @"\\?\" + path;
        }

        /// <summary>
        /// Returns the directory part of a path, with its trailing separator ("C:\a\b.txt" gives "C:\a\").
        /// </summary>
        public static string GetDirectoryName(string path)
        {
            return path.Substring(0, path.LastIndexOfAny(Separators) + 1);
        }

        /// <summary>
        /// Returns the parent of a directory, with its trailing separator ("C:\in\pkg" gives "C:\in\").
        /// </summary>
        public static string GetParentDirectoryName(string directory)
        {
            return GetDirectoryName(directory.TrimEnd(Separators));
        }

        public static bool DirectoryExists(string directory) => Directory.Exists(directory);

        public static void CreateDirectory(string directory) => Directory.CreateDirectory(directory);

        public static void DeleteFile(string path) => File.Delete(path);

        /// <summary>
        /// The files in a directory that match the mask (as full paths); none when the directory does not exist.
        /// </summary>
        public static IEnumerable<string> GetFiles(string directory, string mask)
        {
            if (!Directory.Exists(directory))
                return Enumerable.Empty<string>();
            return Directory.GetFiles(directory, mask == "*.*" ? "*" : mask).Select(file => Join(directory, file)).ToList();
        }

        /// <summary>
        /// The subdirectories of a directory (as full paths); none when the directory does not exist.
        /// </summary>
        public static IEnumerable<string> GetDirectories(string directory)
        {
            if (!Directory.Exists(directory))
                return Enumerable.Empty<string>();
            return Directory.GetDirectories(directory).Select(subdirectory => Join(directory, subdirectory)).ToList();
        }

        /// <summary>
        /// All the files below a directory, as full paths.
        /// </summary>
        public static IEnumerable<string> GetFilesInDirectoryTree(string directory)
        {
            return GetFiles(directory, "*").Concat(GetDirectories(directory).SelectMany(GetFilesInDirectoryTree)).ToList();
        }

        /// <summary>
        /// Deletes the empty directories of a tree, the directory itself included when it ends up empty.
        /// </summary>
        public static void DeleteDirectoryTreeWhereEmpty(string directory)
        {
            foreach (var subdirectory in GetDirectories(directory))
                DeleteDirectoryTreeWhereEmpty(subdirectory);
            if (Directory.Exists(directory) && !Directory.EnumerateFileSystemEntries(directory).Any())
                Directory.Delete(directory);
        }

        /// <summary>
        /// Opens a file for this process alone: for writing (created or emptied) when overwrite is set, else for
        /// reading. The handle owns the file; close it (or the stream made on it) to release the file.
        /// </summary>
        public static SafeFileHandle GetFileHandle(string path, bool overwrite)
        {
            var stream = new FileStream(path, overwrite ? FileMode.Create : FileMode.Open,
                overwrite ? FileAccess.Write : FileAccess.Read, FileShare.None, 1);
            // The handle is handed on, so the stream must never close it. Mono's stream holds a handle that does not
            // own the file, so an owning one is made there.
            var handle = stream.SafeFileHandle;
            GC.SuppressFinalize(stream);
            return IsMono ? new SafeFileHandle(handle.DangerousGetHandle(), true) : handle;
        }

        /// <summary>
        /// True when another handle holds the file open.
        /// </summary>
        public static bool IsFileLocked(string path)
        {
            try
            {
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    return false;
            }
            catch (FileNotFoundException)
            {
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        /// <summary>
        /// Has Windows delete a file at the next restart. Other systems can remove an open file at once.
        /// </summary>
        public static void DeleteFileAtReboot(string path)
        {
            if (!IsWindows)
                File.Delete(path);
            else if (!MoveFileExW(path, null, MOVEFILE_DELAY_UNTIL_REBOOT))
                throw new Win32Exception(Marshal.GetLastWin32Error());
        }

        private const int MOVEFILE_DELAY_UNTIL_REBOOT = 4;

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool MoveFileExW(string existingFileName, string newFileName, int flags);

        private static string Join(string directory, string entry)
        {
            return directory.TrimEnd(Separators) + "\\" + entry.Substring(entry.LastIndexOfAny(Separators) + 1);
        }
    }
}
