// Stand-in for the vault server's COM API (see README): license states of vault applications, with each spelling the
// callers use (the spellings of one state share its value).
namespace CyviRelAPI
{
	public enum MFApplicationLicenseStatus
	{
		MFApplicationLicenseStatusNone = 0,
		MFApplicationLicenseStatusNotNeeded = 1, MFAppLicenseStatusNoLicenseNeeded = MFApplicationLicenseStatusNotNeeded,
		MFApplicationLicenseStatusValid = 2, MFAppLicenseStatusValid = MFApplicationLicenseStatusValid, MFLicenseStatusValid = MFApplicationLicenseStatusValid,
		MFApplicationLicenseStatusTrial = 3, MFLicenseStatusEvaluation = MFApplicationLicenseStatusTrial,
		MFApplicationLicenseStatusGracePeriod = 4,
		MFApplicationLicenseStatusGracePeriod24Hours = 5,
		MFApplicationLicenseStatusAlwaysValid = 6,
		MFApplicationLicenseStatusLicenseError = 7,
	}
}
