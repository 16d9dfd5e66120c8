using System;
using System.Runtime.InteropServices;

namespace CyviRel.ClientLib.PInvoke
{
    /// <summary>
    /// Mirrors the native two-pointer handle. Both parts being zero is treated as no handle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct SecHandle
    {
        #region Operations

        /// <summary>
        /// Because <see cref="SecHandle"/> is a struct, the equality operator (<see langword="true"/>) isn't implemented by default.
        /// This adds it back.
        /// </summary>
        /// <returns></returns>
        public bool IsZero()
        {
            // Both fields must be zero, because a struct has no == operator by default.
            return this.LowPart == IntPtr.Zero
                && this.HighPart == IntPtr.Zero;
        }

        #endregion

        #region Fields
        public IntPtr LowPart;
        public IntPtr HighPart;
        #endregion
    }
}
