/*
 * Copies a native SecBuffer struct into managed memory when wrapped, and exposes its type, its
 * length and a managed copy of its bytes.
 */
using System;
using CyviRel.ClientLib.PInvoke;

namespace CyviRel.ClientLib
{
    internal class SecBufferRef
    {
        private SecBuffer buffer;

        public static SecBufferRef Wrap(IntPtr ptr) => new SecBufferRef
        {
            buffer = System.Runtime.InteropServices.Marshal.PtrToStructure<SecBuffer>(ptr)
        };

        public SecBufferType BufferType => buffer.BufferType;

        public int Length => (int) buffer.cbBuffer;

        /// <summary>
        /// Returns null when the buffer pointer is zero; otherwise copies cbBuffer bytes, so the
        /// result stays valid after the native buffer is freed.
        /// </summary>
        public byte[]? GetBytesCopy()
        {
            if (buffer.pvBuffer == IntPtr.Zero)
            {
                return null;
            }
            
            var result = new byte[buffer.cbBuffer];
            System.Runtime.InteropServices.Marshal.Copy(buffer.pvBuffer, result, 0, buffer.cbBuffer);
            return result;
        }
    }
}
