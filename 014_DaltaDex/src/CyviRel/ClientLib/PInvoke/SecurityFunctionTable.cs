/*
 * Declares value structs whose field order matches native security layouts, including package
 * information whose two strings marshal as ANSI character pointers.
 */
using System.Runtime.InteropServices;

namespace CyviRel.ClientLib.PInvoke
{
	public struct SECURITY_INTEGER
	{
		public uint LowPart;
		/// <summary>
		/// The combined 64-bit value is HighPart shifted left 32 bits plus LowPart, so HighPart 1
		/// and LowPart 0 give 4294967296.
		/// </summary>
		public int HighPart;
	}

	// https://docs.microsoft.com/en-us/windows/desktop/api/sspi/ns-sspi-_secpkginfoa
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct SecPkgInfo
	{
		public uint fCapabilities;
		public ushort wVersion;
		public ushort wRPCID;
		public uint cbMaxToken;
		[MarshalAs(UnmanagedType.LPStr)]
		public string name;
		[MarshalAs(UnmanagedType.LPStr)]
		public string comment;
	}
}
