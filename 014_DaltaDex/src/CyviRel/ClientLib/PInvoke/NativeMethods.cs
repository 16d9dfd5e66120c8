using System;
using System.Runtime.InteropServices;
using System.Security.Authentication;

namespace CyviRel.ClientLib.PInvoke
{
    /// <summary>
    /// Wrapper struct for _SecBuffer
    /// </summary>
    internal struct SecBuffer : IDisposable
    {
        /// <summary>
        /// Constant value for security buffer version
        /// </summary>
        public const int SECBUFFER_VERSION = 0;

        /// <summary>
        /// Count in bytes
        /// </summary>
        public int cbBuffer;

        /// <summary>
        /// SecBufferType (for example value 2 for token)
        /// </summary>
        public SecBufferType BufferType;

        /// <summary>
        /// Pointer to buffer
        /// </summary>
        public IntPtr pvBuffer;

        /// <summary>
        /// Constructor for SecBuffer class
        /// </summary>
        /// <param name="type">Buffer type</param>
        /// <param name="bufferSize">Size of the buffer</param>
        public SecBuffer(SecBufferType type, int bufferSize)
        {
            // The unmanaged block is owned by this value until IntoIntPtr hands it off or Dispose
            // frees it. Because this is a struct, copies share the same pointer, so only one copy
            // may be disposed.
            this.cbBuffer = bufferSize;
            this.BufferType = type;
            this.pvBuffer = Marshal.AllocHGlobal(bufferSize);
        }

        /// <summary>
        /// Constructor for SecBuffer class
        /// </summary>
        /// <param name="bufferType">Buffer type</param>
        /// <param name="data">Data (copied)</param>
        public SecBuffer(SecBufferType bufferType, byte[] data)
        {
            // A null array throws here before any memory is allocated. An empty array gives a
            // zero-byte allocation with cbBuffer 0.
            this.cbBuffer = data.Length;
            this.BufferType = bufferType;
            this.pvBuffer = Marshal.AllocHGlobal(this.cbBuffer);
            // The managed array is copied, so the caller may reuse or change it after
            // construction.
            Marshal.Copy(data, 0, this.pvBuffer, this.cbBuffer);
        }

        /// <summary>
        /// Marshal to unmanaged pointer
        /// </summary>
        /// <returns>Pointer to original buffer</returns>
        public IntPtr IntoIntPtr()
        {
            // A separate unmanaged block is allocated for the struct itself. The caller takes
            // ownership of it and of pvBuffer inside it, and must free both.
            IntPtr retVal = Marshal.AllocHGlobal(Marshal.SizeOf(this));
            Marshal.StructureToPtr(this, retVal, false);

            // Clear the pointer to actual buffer so that Dispose of the original
            // object won't release the buffer. Actual structure will be handled
            // by external Dispose call.
            this.pvBuffer = IntPtr.Zero;
            // The returned pointer still refers to the data buffer; only this managed copy has
            // lost its reference.
            return retVal;
        }

        /// <summary>
        /// Frees the unmanaged pvBuffer if it hasn't been released already.
        /// </summary>
        public void Dispose()
        {
            // The zero check makes a second Dispose, or a Dispose after IntoIntPtr, a no-op.
            if (this.pvBuffer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this.pvBuffer);
                this.pvBuffer = IntPtr.Zero;
            }
        }
    }

    /// <summary>
    /// SecurityBufferDescriptor structure for P/Invokes
    /// </summary>
    internal struct SecBufferDesc : IDisposable
    {
        /// <summary>
        /// Type of the structure
        /// </summary>
        public int ulVersion;

        /// <summary>
        /// Buffer count
        /// </summary>
        public int cBuffers;

        /// <summary>
        /// Buffer pointer
        /// </summary>
        public IntPtr pBuffers;

        /// <summary>
        /// Constructor for SecBufferDesc class
        /// </summary>
        /// <param name="type">Buffer type</param>
        /// <param name="bufferSize">Buffer size</param>
        public SecBufferDesc(SecBufferType type, int bufferSize)
        {
            // Each constructor builds exactly one buffer, so cBuffers is fixed at 1 and GetBuffer
            // accepts only that count.
            this.ulVersion = SecBuffer.SECBUFFER_VERSION;
            this.cBuffers = 1;
            SecBuffer secBuffer = new SecBuffer(type, bufferSize);
            try
            {
                // Dispose in the finally frees nothing, because IntoIntPtr has already
                // cleared pvBuffer. Ownership passes to pBuffers and is released by this
                // descriptor's Dispose.
                this.pBuffers = secBuffer.IntoIntPtr();
            }
            finally
            {
                secBuffer.Dispose();
            }
        }

        /// <summary>
        /// Constructor for SecBufferDesc class
        /// </summary>
        /// <param name="type">Buffer type</param>
        /// <param name="data">Data (copied)</param>
        public SecBufferDesc(SecBufferType type, byte[] data)
        {
            this.ulVersion = SecBuffer.SECBUFFER_VERSION;
            this.cBuffers = 1;

            // The data is copied into unmanaged memory. Passing a null array throws
            // ArgumentNullException or NullReferenceException from the SecBuffer constructor.
            SecBuffer secBuffer = new SecBuffer(type, data);
            try
            {
                this.pBuffers = secBuffer.IntoIntPtr();
            }
            finally
            {
                secBuffer.Dispose();
            }
        }

        /// <summary>
        /// Reference to actual buffer
        /// </summary>
        /// <returns>SecBuffer wrapper around the buffer pointed to by pBuffers.</returns>
        public SecBufferRef GetBuffer()
        {
            // Zero or several buffers are rejected because the wrapper only models a single buffer
            // at pBuffers.
            if (this.cBuffers == 0)
            {
                throw new InvalidOperationException("No buffer");
            }
            else if (this.cBuffers != 1)
            {
                throw new InvalidOperationException("Multiple buffers");
            }
            else
            {
                return SecBufferRef.Wrap(this.pBuffers);
            }
        }

        /// <summary>
        /// Free all buffers assigned to the pointer and the memory the pointer occupies.
        /// </summary>
        public void Dispose()
        {
            // Each SecBuffer is read back at offset size*i and disposed to free its data. The
            // array block is freed afterwards, since reading the entries needs it to still exist.
            if (this.pBuffers != IntPtr.Zero)
            {
                // Free all buffers inside the pointer
                for (int i = 0; i < this.cBuffers; i++)
                {
                    // Take the pointer to the current buffer, marshal into a big enough struct
                    // and free the buffer.
                    int structOffset = Marshal.SizeOf(typeof(SecBuffer)) * i;
                    // This reads a copy of the entry; disposing the copy frees the shared
                    // pvBuffer, but the stored entry keeps its stale pointer.
                    SecBuffer buffer = Marshal.PtrToStructure<SecBuffer>(this.pBuffers + structOffset);
                    buffer.Dispose();
                }

                // After all buffers have been freed, free the pointer.
                Marshal.FreeHGlobal(this.pBuffers);
                // The pointer is cleared so that a repeated Dispose on this same value does not
                // double-free.
                this.pBuffers = IntPtr.Zero;
            }
        }
    }

    /// <summary>
    /// Native handle structure
    /// </summary>
    internal struct SecHandle
    {
        /// <summary>
        /// Pointer to low level
        /// </summary>
        public IntPtr LowPart;

        /// <summary>
        /// Pointer to high level
        /// </summary>
        public IntPtr HighPart;

        /// <summary>
        /// Check whether the SecHandle is zeroed
        /// </summary>
        /// <returns>Returns true if handle is zero.</returns>
        public bool IsZero()
        {
            // A handle counts as unset only when both parts are zero; either non-zero part means
            // it has been assigned.
            return this.LowPart == IntPtr.Zero && this.HighPart == IntPtr.Zero;
        }
    }

    /// <summary>
    /// Service class for the P/Invokes
    /// </summary>
    internal class Secur32Api
    {
        /// <summary>
        /// Native constant for continuation.
        /// </summary>
        public const int SEC_I_CONTINUE_NEEDED = unchecked((int)0x00090312L);

        /// <summary>
        /// Native constant for completion.
        /// </summary>
        public const int SEC_I_COMPLETE_NEEDED = unchecked((int)0x00090313L);

        /// <summary>
        /// Native constant for completion and continuation.
        /// </summary>
        public const int SEC_I_COMPLETE_AND_CONTINUE = unchecked((int)0x00090314L);

        /// <summary>
        /// Retrieves information about a specified security package. This information includes capabilities, RPCID,
        /// maximum token size, and a descriptive name.
        /// </summary>
        /// <param name="pszPackage">Security package</param>
        /// <param name="ppPackageInfo">Pointer to package info reference</param>
        [DllImport("secur32.dll", CharSet = CharSet.Auto, SetLastError = true, PreserveSig = false)]
        public static extern void QuerySecurityPackageInfo(
            [MarshalAs(UnmanagedType.LPWStr)] string pszPackage,
            out IntPtr ppPackageInfo);

        /// <summary>
        /// This function frees a memory buffer that has been allocated by the security package.
        /// </summary>
        /// <param name="buffer">Buffer to free</param>
        /// <returns>Operation result</returns>
        [DllImport("secur32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int FreeContextBuffer(IntPtr buffer);

        /// <summary>
        /// The AcquireCredentialsHandle function acquires a handle to preexisting credentials of a security principal.
        /// These credentials are either explicitly specified or implied.
        /// </summary>
        /// <param name="pszPrincipal">Pointer to LPWSTR - ignored by all security packages</param>
        /// <param name="pszPackage">Pointer to LPWSTR - package name</param>
        /// <param name="fCredentialUse">Flags indicating use of the credentials</param>
        /// <param name="pLogonId">Pointer to LUID structure - not used</param>
        /// <param name="pAuthData">Pointer to (allocated) authdata</param>
        /// <param name="pGetKeyFn">Pointer to function - not used</param>
        /// <param name="pvGetKeyArgument">Optional argument to the function - not used</param>
        /// <param name="phCredentials">Handle to credentials</param>
        /// <param name="ptsExpiry">Optional expiry</param>
        [DllImport("secur32.dll", CharSet = CharSet.Auto, SetLastError = true, PreserveSig = false)]
        public static extern void AcquireCredentialsHandle(
            [MarshalAs(UnmanagedType.LPWStr)] string pszPrincipal,
            [MarshalAs(UnmanagedType.LPWStr)] string pszPackage,
            CredentialUse fCredentialUse,
            IntPtr pLogonId,
            IntPtr pAuthData,
            IntPtr pGetKeyFn,
            IntPtr pvGetKeyArgument,
            ref SecHandle phCredentials,
            ref SECURITY_INTEGER ptsExpiry);

        /// <summary>
        /// The InitializeSecurityContext function initiates the client side, outbound security context from
        /// a credential handle.
        /// </summary>
        /// <param name="phCredential">Consider: &credential</param>
        /// <param name="phContext">Consider: credential.IsZero() ? NULL : &context (refers to the same context than in output)</param>
        /// <param name="pszTargetName">Target to connect to</param>
        /// <param name="fContextReq">Confidentiality, Mutual auth, Allocate</param>
        /// <param name="Reserved1">Must be 0</param>
        /// <param name="TargetDataRep">Datarep, SDK uses security native reps</param>
        /// <param name="pInput">Compute and optional input</param>
        /// <param name="Reserved2">Must be 0</param>
        /// <param name="phNewContext">Consider: credential.IsZero() ? &context : NULL</param>
        /// <param name="pOutput">Compute and optional input</param>
        /// <param name="pfContextAttr">Attributes</param>
        /// <param name="ptsExpiry">Optional expiration time</param>
        /// <returns>Result of the operation.</returns>
        [DllImport("secur32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int InitializeSecurityContext(
            ref SecHandle phCredential,
            IntPtr phContext,
            [MarshalAs(UnmanagedType.LPWStr)] string pszTargetName,
            int fContextReq,
            int Reserved1,
            int TargetDataRep,
            IntPtr pInput,
            int Reserved2,
            out SecHandle phNewContext,
            out SecBufferDesc pOutput,
            out uint pfContextAttr,
            out SECURITY_INTEGER ptsExpiry);

        /// <summary>
        /// The CompleteAuthToken function completes an authentication token.
        /// </summary>
        /// <param name="phContext">Security context</param>
        /// <param name="pToken">Token to complete</param>
        [DllImport("secur32.dll", CharSet = CharSet.Auto, SetLastError = true, PreserveSig = false)]
        public static extern void CompleteAuthToken(ref SecHandle phContext, ref SecBufferDesc pToken);

        /// <summary>
        /// The FreeCredentialsHandle function informs the security system that the credentials are no longer needed.
        /// </summary>
        /// <param name="phCredentials">Handle to the credentials to free</param>
        [DllImport("secur32.dll", CharSet = CharSet.Auto, SetLastError = true, PreserveSig = false)]
        public static extern void FreeCredentialsHandle(ref SecHandle phCredentials);
    }
}
