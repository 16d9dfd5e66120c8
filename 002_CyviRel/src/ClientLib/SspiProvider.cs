/*
 * Runs the client side of an SSPI handshake for one named security package. The constructor reads
 * the package's maximum token size and acquires an outbound credentials handle for the current
 * logon; Update is then called repeatedly, first with null and then with each token from the
 * server, and returns the next token to send and whether another round is needed. Dispose, or the
 * finalizer, frees the credentials handle.
 */
using System;
using System.Runtime.InteropServices;
using CyviRel.ClientLib.PInvoke;

namespace CyviRel.ClientLib
{
    internal class SspiProvider : IDisposable
    {
        private const int ContextRequirementConnection = 0x10;
        private const int SecIContinueNeeded = 0x00090312;
        private const int SecICompleteNeeded = 0x00090313;
        private const int SecICompleteAndContinue = 0x00090314;

        /// <summary>
        /// The credentials handle is used by every Update call and freed by Dispose; context
        /// carries the handshake state from one Update call to the next.
        /// </summary>
        private SecHandle credentials;
        private SECURITY_INTEGER expiry;
        private SecPkgInfo packageInfo;
        private SecHandle context;

        /// <summary>
        /// The package info buffer is allocated by SSPI, so it is freed with FreeContextBuffer
        /// right after its struct has been copied, even if the copy throws.
        /// </summary>
        public SspiProvider(string package)
        {
            // Store information about the security package.
            Secur32Api.QuerySecurityPackageInfo(package, out var info);
            try
            {
                this.packageInfo = Marshal.PtrToStructure<SecPkgInfo>(info);
            }
            finally
            {
                Secur32Api.FreeContextBuffer(info);
            }
            
            // A null principal and null auth data make SSPI use the credentials of the current
            // logon session.
            Secur32Api.AcquireCredentialsHandle(
                null,
                package,
                CredentialUse.Outbound,
                IntPtr.Zero,
                IntPtr.Zero,
                IntPtr.Zero,
                IntPtr.Zero,
                ref credentials,
                ref this.expiry);
        }

        /// <summary>
        /// Whether the stored context is passed depends only on input: null starts a new context
        /// and non-null continues the stored one, so the first call must pass null and later calls
        /// must pass the server's token.
        /// </summary>
        public UpdateResult Update(byte[]? input)
        {
            // Sized to the package's cbMaxToken so any token the package produces fits.
            var outputBuffer = new SecBufferDesc(SecBufferType.Token, (int)this.packageInfo.cbMaxToken);
            using var allocatedOutputBuffer = outputBuffer;

            var inputBuffersDesc = input != null ? new SecBufferDesc(SecBufferType.Token, input) : default(SecBufferDesc);
            var pInputBufferDesc = input != null
                ? Marshal.AllocHGlobal(Marshal.SizeOf<SecBufferDesc>())
                : IntPtr.Zero;
            if (input != null)
            {
                Marshal.StructureToPtr(inputBuffersDesc, pInputBufferDesc, false);
            }

            IntPtr pContext = IntPtr.Zero;
            if (input != null)
            {
                // The stored handle is copied to native memory because the call takes it by
                // pointer; a zero pointer tells SSPI that no context exists yet.
                pContext = Marshal.AllocHGlobal(Marshal.SizeOf<SecHandle>());
                Marshal.StructureToPtr(this.context, pContext, false);
            }

            int hr;
            try
            {
                hr = Secur32Api.InitializeSecurityContext(
                    ref this.credentials,
                    pContext,
                    null,
                    0,
                    0,
                    ContextRequirementConnection,
                    pInputBufferDesc,
                    0,
                    out this.context,
                    out outputBuffer,
                    out var contextAttributes,
                    out this.expiry);
            }
            finally
            {
                // The native copies are freed whether or not the call throws.
                if (pInputBufferDesc != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pInputBufferDesc);
                }
                if (pContext != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pContext);
                }
                inputBuffersDesc.Dispose();
            }

            // Negative values are failures and become exceptions; non-negative ones are success or
            // informational statuses handled below.
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
            }

            // These statuses require CompleteAuthToken on the output token before it is sent.
            if (hr == SecICompleteAndContinue || hr == SecICompleteNeeded)
            {
                Secur32Api.CompleteAuthToken(ref this.context, ref outputBuffer);
            }

            // The continue statuses mean the server's reply must be fed back into Update; any
            // other success ends the handshake, possibly with a final token still in Output.
            var shouldContinue = hr == SecIContinueNeeded || hr == SecICompleteAndContinue;
            return new UpdateResult
            {
                Continue = shouldContinue,
                Output = outputBuffer.GetBuffer().GetBytesCopy()
            };
        }

        /// <summary>
        /// Frees the credentials handle if Dispose was never called.
        /// </summary>
        ~SspiProvider()
        {
            Dispose();
        }

        public void Dispose()
        {
            // The handle is zeroed after being freed, so a second Dispose, or the finalizer after
            // Dispose, does not free it again.
            if (!credentials.IsZero())
            {
                Secur32Api.FreeCredentialsHandle(ref credentials);
                credentials = default!;
            }
        }

        public struct UpdateResult
        {
            public bool Continue { get; set; }

            public byte[]? Output { get; set; }
        }
    }
}
