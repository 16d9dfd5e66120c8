/*
 * Gives managed names to the inbound and outbound credential directions, backed by the SECPKG_CRED
 * flag values.
 */
namespace CyviRel.ClientLib.PInvoke
{
	public enum CredentialUse
	{
		Inbound = SECPKG_CRED.SECPKG_CRED_INBOUND,
		Outbound = SECPKG_CRED.SECPKG_CRED_OUTBOUND
	}
}
