/*
 * Copies a SecBuffer structure out of unmanaged memory and exposes its type, its length and a
 * managed copy of its bytes.
 */
namespace CyviRel.ClientLib
{
    using System;
    using System.Runtime.InteropServices;
    using CyviRel.ClientLib.PInvoke;

    internal class SecBufferRef
    {
        private SecBuffer buffer;

        public static SecBufferRef Wrap(IntPtr ptr)
        {
            return new SecBufferRef
            {
                buffer = Marshal.PtrToStructure<SecBuffer>(ptr)
            };
        }
        public SecBufferType BufferType => this.buffer.BufferType;
        public Int32 Length => this.buffer.cbBuffer;
        
        public Byte[] GetBytesCopy()
        {
            // A null pvBuffer gives null rather than an empty array; otherwise exactly cbBuffer
            // bytes are copied.
            if (this.buffer.pvBuffer == IntPtr.Zero)
                return null;
            
            var bytes = new Byte[this.buffer.cbBuffer];
            Marshal.Copy(this.buffer.pvBuffer, bytes, 0, this.buffer.cbBuffer);
            return bytes;
        }
    }
}
