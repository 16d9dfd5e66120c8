using System;
using System.IO;

namespace CyviRel.Win32Api.IO
{
    /// <summary>
    /// The Win32 file calls that the transport plug-ins make, done with System.IO so that they run on any system.
    /// </summary>
    public static class FileApi
    {
        /// <summary>
        /// What <see cref="FindFirstFileW"/> finds out about a file.
        /// </summary>
        public struct WIN32_FIND_DATA
        {
            public uint nFileSizeHigh;
            public uint nFileSizeLow;
        }

        /// <summary>
        /// Looks up a file. Returns INVALID_HANDLE_VALUE (-1) when it does not exist; the lookup keeps no state, so
        /// any other value returned needs no closing.
        /// </summary>
        public static IntPtr FindFirstFileW(string fileName, ref WIN32_FIND_DATA findFileData)
        {
            if (!File.Exists(fileName))
                return new IntPtr(-1);
            var length = new FileInfo(fileName).Length;
            findFileData.nFileSizeHigh = (uint)(length >> 32);
            findFileData.nFileSizeLow = (uint)length;
            return IntPtr.Zero;
        }

        /// <summary>
        /// Deletes a file; false when it does not exist or can't be deleted.
        /// </summary>
        public static bool DeleteFileW(string fileName)
        {
            try
            {
                if (!File.Exists(fileName))
                    return false;
                File.Delete(fileName);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
