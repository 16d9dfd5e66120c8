// Stand-in for the vault server's COM API (see README): the server's licence status, which the stand-in's
// licence side always refuses (expired, no serial number, no licences).
namespace CyviRelAPI
{
	public interface ILicenseStatus
	{
		bool EvaluationMode { get; }
		bool Expired { get; }
		int EvaluationDaysLeft { get; }
		string SerialNumber { get; }
		string LicenseCode { get; }
		int NumOfNamedUserLicenses { get; }
		int NumOfConcurrentUserLicenses { get; }
		int NumOfReadonlyLicenses { get; }
		void ClearLicenseCode();
	}

	public interface LicenseStatus : ILicenseStatus
	{
	}

	internal class ServerLicenseStatus : LicenseStatus
	{
		public bool EvaluationMode => false;
		public bool Expired => true;
		public int EvaluationDaysLeft => 0;
		public string SerialNumber => null;
		public string LicenseCode => null;
		public int NumOfNamedUserLicenses => 0;
		public int NumOfConcurrentUserLicenses => 0;
		public int NumOfReadonlyLicenses => 0;
		public void ClearLicenseCode() { }
	}
}
