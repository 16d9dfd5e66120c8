using CyviRelAPI;

namespace CyviRel.Extensibility.Applications
{
	/// <summary>An application with a license of its own.</summary>
	public interface ILicensedApplication
	{
		MFApplicationLicenseStatus GetApplicationLicenseStatus(string license = null);
		string GetApplicationLicenseDetails(string license = null);
		void SetApplicationLicense(string license);
	}
}
