namespace CyviRel.ClientLib.PInvoke
{
	/// <summary>
	/// Credential-use flags of AcquireCredentialsHandle (sspi.h), named as CredentialUse reads them.
	/// </summary>
	internal static class SECPKG_CRED
	{
		public const int SECPKG_CRED_INBOUND = 1;
		public const int SECPKG_CRED_OUTBOUND = 2;
	}

	/// <summary>
	/// Buffer types of a SecBuffer (sspi.h), named as SecBufferType reads them.
	/// </summary>
	internal static class SECBUFFER
	{
		public const int SECBUFFER_EMPTY = 0;
		public const int SECBUFFER_DATA = 1;
		public const int SECBUFFER_TOKEN = 2;
	}
}
