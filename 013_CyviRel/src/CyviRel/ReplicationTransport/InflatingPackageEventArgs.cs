using System;

namespace CyviRel.ReplicationTransport
{
	/// <summary>
	/// Carries the vault and the folder of the package being unpacked.
	/// </summary>
	public class InflatingPackageEventArgs : EventArgs
	{
		public string VaultGuid { get; }

		public string PackagePath { get; }

		public InflatingPackageEventArgs(string vaultGuid, string packagePath)
		{
			this.VaultGuid = vaultGuid;
			this.PackagePath = packagePath;
		}
	}
}
