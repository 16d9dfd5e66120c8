/*
 * Builds a descriptor holding one SecBuffer in its own unmanaged block. Both constructors create
 * the buffer, move it into unmanaged memory with IntoIntPtr, then dispose the local. That Dispose
 * frees nothing, because IntoIntPtr cleared the local's pointer. Dispose on the descriptor reads
 * each buffer back, frees its data, and then frees the array block.
 */
using System;
using System.Runtime.InteropServices;

namespace CyviRel.ClientLib.PInvoke
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct SecBufferDesc
        : IDisposable
    {
        #region Fields
        public int ulVersion;
        public int cBuffers;
        public IntPtr pBuffers;
        #endregion

        public SecBufferDesc(SecBufferType type, int bufferSize)
        {
            this.ulVersion = SecBuffer.SECBUFFER_VERSION;
            this.cBuffers = 1;
            SecBuffer sb = new SecBuffer(type,
                bufferSize);
            try
            {
                this.pBuffers = sb.IntoIntPtr();
            }
            finally
            {
                // Runs even on success, where it is harmless because ownership has already moved
                // to pBuffers; if IntoIntPtr failed, it frees the data block.
                sb.Dispose();
            }
        }


        public SecBufferDesc(SecBufferType type, byte[] data)
        {
            this.ulVersion = SecBuffer.SECBUFFER_VERSION;
            this.cBuffers = 1;
            SecBuffer sb = new SecBuffer(type,
                data);
            try
            {
                this.pBuffers = sb.IntoIntPtr();
            }
            finally
            {
                sb.Dispose();
            }
        }

        /// <summary>
        /// Get reference to the buffer.
        /// </summary>
        public SecBufferRef GetBuffer()
        {
            // cBuffers is a plain field, so any count other than 1 is rejected rather than
            // wrapping just the first entry.
            if (this.cBuffers == 0)
            {
                throw new InvalidOperationException("No buffer");
            }

            if (this.cBuffers != 1)
            {
                throw new InvalidOperationException("Multiple buffers");
            }

            return SecBufferRef.Wrap(this.pBuffers);
        }

        public void Dispose()
        {
            if (this.pBuffers == IntPtr.Zero)
            {
                return;
            }

            // Entries sit back to back, so entry i starts at pBuffers plus i times the struct
            // size; with two entries, the second is read one struct size past the start.
            for (int i = 0; i < this.cBuffers; ++i)
            {
                ((SecBuffer)Marshal.PtrToStructure(this.pBuffers + (Marshal.SizeOf(typeof(SecBuffer)) * i)
                    , typeof(SecBuffer))).Dispose();
            }

            Marshal.FreeHGlobal(this.pBuffers);
            this.pBuffers = IntPtr.Zero;
        }
    }
}
