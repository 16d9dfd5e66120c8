/*
 * Wraps one SSPI buffer whose data lives in unmanaged memory from AllocHGlobal. The struct owns
 * that memory until one of two things happens: Dispose frees it, or IntoIntPtr copies the struct
 * to unmanaged memory and hands ownership to that copy.
 */
using System;
using System.Runtime.InteropServices;

namespace CyviRel.ClientLib.PInvoke
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct SecBuffer
        : IDisposable
    {
        #region Constants

        public const int SECBUFFER_VERSION = 0;
        #endregion

        #region Fields
        public int cbBuffer;
        public SecBufferType BufferType;
        public IntPtr pvBuffer;
        #endregion

        /// <summary>
        /// Allocates bufferSize bytes without clearing them, leaving them for the caller or native
        /// code to fill.
        /// </summary>
        public SecBuffer(SecBufferType type, int bufferSize)
        {
            this.cbBuffer = bufferSize;
            this.BufferType = type;
            this.pvBuffer = Marshal.AllocHGlobal(bufferSize);
        }

        /// <summary>
        /// Copies data into a fresh unmanaged block; for example, a 16-byte array gives cbBuffer 16
        /// and a 16-byte block. Null data throws.
        /// </summary>
        public SecBuffer(SecBufferType bufferType, byte[] data)
        {
            this.cbBuffer = data.Length;
            this.BufferType = bufferType;
            this.pvBuffer = Marshal.AllocHGlobal(this.cbBuffer);
            Marshal.Copy(data, 0, this.pvBuffer, this.cbBuffer);
        }

        /// <summary>
        /// Copies this structure to unmanaged memory, returning a pointer to that memory. <see cref="SecBuffer.Dispose"/> won't free the memory after this call.
        /// </summary>
        /// <returns></returns>
        public IntPtr IntoIntPtr()
        {
            IntPtr result = Marshal.AllocHGlobal(Marshal.SizeOf<SecBuffer>(this));
            Marshal.StructureToPtr(this, result, false);
            // Cleared only after StructureToPtr has copied the pointer, so a later Dispose on this
            // value frees nothing and the copy at result owns the block.
            this.pvBuffer = IntPtr.Zero;
            return result;
        }

        public void Dispose()
        {
            if (this.pvBuffer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this.pvBuffer);
                this.pvBuffer = IntPtr.Zero;
            }
        }
    }
}
