/*
 * Runs the client side of an SSPI authentication handshake for a named security package. The
 * constructor reads the package's maximum token size and acquires outbound credentials for the
 * logged-on user. Update is then called once with null and again with each token the server
 * returns, keeping the security context handle between calls, until Continue is false. Dispose,
 * which the finalizer also runs, releases the credentials handle.
 */
namespace CyviRel.ClientLib
{
    using System;
    using System.Runtime.InteropServices;
    using CyviRel.ClientLib.PInvoke;

    internal class SspiProvider : IDisposable
    {
        private SecHandle credentials;
        private SECURITY_INTEGER expiry;
        /// <summary>
        /// Holds cbMaxToken, which sizes each output buffer.
        /// </summary>
        private SecPkgInfo packageInfo;
        /// <summary>
        /// Written by InitializeSecurityContext on every round and passed back to it on the next
        /// one.
        /// </summary>
        private SecHandle context;

        public SspiProvider(String package)
        {
            // SSPI owns the returned buffer, so the struct is copied out and the buffer is freed
            // in finally even if copying throws.
            Secur32Api.QuerySecurityPackageInfo(package, out var ptr);
            try 
            {
               this.packageInfo = Marshal.PtrToStructure<SecPkgInfo>(ptr);
            } 
            finally 
            {
               Secur32Api.FreeContextBuffer(ptr);
            }
            
            // Null principal and auth data select the logged-on user's credentials; Outbound
            // because this side starts the handshake.
            Secur32Api.AcquireCredentialsHandle(
                null, 
                package, 
                CredentialUse.Outbound,
                IntPtr.Zero,
                IntPtr.Zero,
                IntPtr.Zero,
                IntPtr.Zero,
                ref this.credentials,
                ref this.expiry);
        }

        public struct UpdateResult
        {
            public Boolean Continue { get; set; }
            public Byte[] Output { get; set; }
        }

        public UpdateResult Update(Byte[] input)
        {
            // The output buffer is sized to the largest token the package can produce.
            var outputBufferDesc = new SecBufferDesc(SecBufferType.Token, 
                (Int32)this.packageInfo.cbMaxToken);
            using (var outputBuffer = outputBufferDesc)
            {
                SecBufferDesc inputBufferDesc;
                IntPtr inputPtr, contextPtr;

                // First round: with no input token and no existing context, both pointers stay
                // zero and SSPI starts a new context.
                if (input == null)
                {
                    inputBufferDesc = default;
                    inputPtr = IntPtr.Zero;
                    contextPtr = IntPtr.Zero;
                }
                else
                {
                    inputBufferDesc = new SecBufferDesc(SecBufferType.Token, input);
                    inputPtr = Marshal.AllocHGlobal(Marshal.SizeOf<SecBufferDesc>());
                    Marshal.StructureToPtr(inputBufferDesc, inputPtr, false);

                    // Later rounds pass a copy of the current context handle through unmanaged
                    // memory.
                    contextPtr = Marshal.AllocHGlobal(Marshal.SizeOf<SecHandle>());
                    Marshal.StructureToPtr(this.context, contextPtr, false);
                }

                try 
                {
                    var response = Secur32Api.InitializeSecurityContext(
                        ref this.credentials,
                        contextPtr,
                        null,
                        0,
                        0,
                        SecDataRep.Native, 
                        inputPtr, 
                        0,
                        out this.context, 
                        out outputBufferDesc, 
                        out var attributes,
                        out this.expiry);
                    // Negative status values are failures and are thrown as exceptions;
                    // non-negative values are success or continue codes.
                    if (response < 0)
                    {
                        Marshal.ThrowExceptionForHR(response);
                    }

                    // These two codes mean the output token must go through CompleteAuthToken
                    // before it is sent.
                    if (response == ApiBindings.SEC_I_COMPLETE_AND_CONTINUE
                        || response == ApiBindings.SEC_I_COMPLETE_NEEDED)
                    {
                        Secur32Api.CompleteAuthToken(ref this.context, ref outputBufferDesc);
                    }

                    // CONTINUE_NEEDED and COMPLETE_AND_CONTINUE mean the server must reply with
                    // another token; any other success code ends the loop.
                    var cont = response == ApiBindings.SEC_I_CONTINUE_NEEDED ||
                                response == ApiBindings.SEC_I_COMPLETE_AND_CONTINUE;
                    return new UpdateResult
                    {
                        Continue = cont,
                        Output = outputBufferDesc.GetBuffer().GetBytesCopy()
                    };
                } 
                finally
                {
                    // The unmanaged copies are freed on every path, including when an exception is
                    // thrown.
                    if (inputPtr != IntPtr.Zero)
                        Marshal.FreeHGlobal(inputPtr);
                    if (contextPtr != IntPtr.Zero)
                        Marshal.FreeHGlobal(contextPtr);
                    inputBufferDesc.Dispose();
                }
            }
        }
        
        ~SspiProvider()
        {
            this.Dispose();
        }

        public void Dispose()
        {
            // Zeroing the handle after it is freed makes a second Dispose, for example from the
            // finalizer, do nothing.
            if (!this.credentials.IsZero())
            {
                Secur32Api.FreeCredentialsHandle(ref this.credentials);
                this.credentials = new SecHandle();
            }
        }
    }
}
