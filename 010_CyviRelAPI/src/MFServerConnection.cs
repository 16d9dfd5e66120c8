using System.Runtime.InteropServices;

namespace CyviRelAPI
{
	/// <summary>
	/// Indicates if a vault connection is (or should be) established and whether it is anonymous.
	/// </summary>
	public enum MFServerConnection
	{
		/// <summary>
		/// No connection is established.
		/// </summary>
		MFServerConnectionNone,
		/// <summary>
		/// An authenticated connection is established or should be established. 
		/// This is the standard means to establish a vault connection.
		/// </summary>
		MFServerConnectionAuthenticated,
		/// <summary>
		/// An anonymous (unauthenticated) connection is established or should be established. 
		/// This is mostly used in scenarios where some operations are permitted anonymously.
		/// </summary>
		MFServerConnectionAnonymous
	}
}
