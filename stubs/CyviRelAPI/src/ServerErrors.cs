// Stand-in for the vault server's COM API (see README): the server's errors. As through COM interop, a failure
// arrives as a COMException whose message ends with the HRESULT in parentheses, 0x8004 and the vault's error code.
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
	public static class ServerErrors
	{
		/// <summary>Access denied, wrong credentials among them.</summary>
		public const uint AccessDenied = 0x0B;
		/// <summary>The item does not exist.</summary>
		public const uint NotFound = 0x20;
		/// <summary>The session has ended (logged out).</summary>
		public const uint LoggedOut = 67;
		/// <summary>The item exists already.</summary>
		public const uint AlreadyExists = 0x2B;

		public static COMException Error(uint code, string message) =>
			new COMException($"{message} (0x8004{code:X4})", unchecked((int)(0x80040000u | code)));
	}
}
