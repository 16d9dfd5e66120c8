/*
 * Names three SECBUFFER buffer-type constants, so casting a member to an integer yields the native
 * value.
 */
namespace CyviRel.ClientLib.PInvoke
{
	// https://docs.microsoft.com/en-us/windows/desktop/SecAuthN/sspi-constants
	internal enum SecBufferType
	{
		Empty = SECBUFFER.SECBUFFER_EMPTY,
		Data = SECBUFFER.SECBUFFER_DATA,
		Token = SECBUFFER.SECBUFFER_TOKEN
	}
}
