/*
 * Declares P/Invoke entry points and status constants from secur32.dll for SSPI authentication.
 * Methods with PreserveSig false return void and turn a failing status into a thrown exception.
 * FreeContextBuffer and InitializeSecurityContext keep PreserveSig and return the raw int status
 * for the caller to check.
 */
using System;
using System.Runtime.InteropServices;

// ReSharper disable InconsistentNaming
namespace CyviRel.ClientLib.PInvoke
{
    /// <summary>
    /// Definitions from Secur32.dll
    /// </summary>
    internal class Secur32Api
    {
        /// <summary>
        /// These are positive informational statuses, not failures. With PreserveSig false such
        /// codes would be dropped, so seeing them needs a raw int return.
        /// </summary>
        public const int SEC_I_CONTINUE_NEEDED = 590610;
        public const int SEC_I_COMPLETE_NEEDED = 590611;
        public const int SEC_I_COMPLETE_AND_CONTINUE = 590612;

        /// <summary>
        /// No CharSet is given, so string parameters marshal as ANSI and the runtime may bind the
        /// A-suffixed export.
        /// </summary>
        [DllImport("secur32.dll", SetLastError = true, PreserveSig = false)]
        public static extern void QuerySecurityPackageInfo(
            string pszPackage,
            out IntPtr /* PSecPkgInfo */ ppPackageInfo);

        [DllImport("secur32.dll", SetLastError = true)]
        public static extern int FreeContextBuffer(IntPtr /* void* */
            buffer);

        [DllImport("secur32.dll", SetLastError = true, PreserveSig = false)]
        public static extern void AcquireCredentialsHandle(
            string pszPrincipal,
            string pszPackage,
            CredentialUse fCredentialUse,
            IntPtr pLogonId,
            IntPtr pAuthData,
            IntPtr pGetKeyFn,
            IntPtr pvGetKeyArgument,
            ref SecHandle phCredentials,
            ref SECURITY_INTEGER ptsExpiry);

        /// <summary>
        /// phContext and pInput are raw pointers, so IntPtr.Zero can be passed when there is no
        /// prior context or input token.
        /// </summary>
        [DllImport("secur32.dll", SetLastError = true)]
        public static extern int InitializeSecurityContext(
            ref SecHandle phCredential,
            IntPtr phContext,
            string pszTargetName,
            int fContextReq,
            int Reserved1,
            int TargetDataRep,
            IntPtr pInput,
            int Reserved2,
            out SecHandle phNewContext,
            out SecBufferDesc pOutput,
            out uint pfContextAttr,
            out SECURITY_INTEGER ptsExpiry);

        [DllImport("secur32.dll", SetLastError = true, PreserveSig = false)]
        public static extern void CompleteAuthToken(
            ref SecHandle phContext,
            ref SecBufferDesc pToken);

        [DllImport("secur32.dll", SetLastError = true, PreserveSig = false)]
        public static extern void FreeCredentialsHandle(
            ref SecHandle phCredentials);
    }
}
// ReSharper restore InconsistentNaming
