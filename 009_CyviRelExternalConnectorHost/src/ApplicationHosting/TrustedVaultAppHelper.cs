using System;
using System.Collections.Generic;


namespace CyviRel.ExternalConnectorHost.ApplicationHosting
{
	/// <summary>
	/// Contains static methods for accessing elevated rights, and the list of app ids which are allowed to do so.
	/// </summary>
	public static class TrustedVaultAppHelper
	{
		/// <summary>
		/// A list of guids which are "trusted" and allowed to elevate their rights.
		/// This is used in conjunction with <see cref="ExecuteCallAsTrustedVaultApp" />.
		/// </summary>
		/// <remarks>
		/// These are signed by the vendor so trusted by default.
		/// </remarks>
		public static readonly List<Guid> TrustedVaultApps = new List<Guid>
		{
			new Guid("3A5125DD-4215-427C-8644-1E47DAE71AAF"),
			new Guid("d2629bfc-57b4-4d23-a737-9d5a9a9c40bd"),
			new Guid("a5f2bb79-32d8-45fa-b7d2-a982e52c1a79"),
			new Guid("DE0358BE-A4F0-4CE0-98E2-4EE9F1903337"),
			new Guid("90BF8C68-5144-49FF-A419-1336A2A4BE07"),
			new Guid("F63A0B25-A7E8-442E-B4F1-C0EC6D59B540"),
			new Guid("CAF212C0-A2AD-4575-86A1-C4328395E931"),
			new Guid("90EC2225-C3AC-4D28-A33A-B6B39EBAA543")
		};

		/// <summary>
		/// Both checks must pass: being listed is not enough without a verified signature, and a
		/// verified signature is not enough without being listed. A null vaultApplication throws
		/// here rather than being refused.
		/// </summary>
		private static bool IsCallAllowed(VaultApplicationInfo vaultApplication) =>
			TrustedVaultApps.Contains(vaultApplication.Guid) // If the app is in our list
			&& vaultApplication.IsSignedAndVerified; // and it is signed and verified

		/// <summary>
		/// Executes a call using an elevated (administrator) connection to the vault, if the caller is included in
		/// <see cref="TrustedVaultApps" /> and it is signed.
		/// </summary>
		/// <remarks>
		/// Unsigned apps may not use this.
		/// Only if the calling app is listed in TrustedVaultApps apps will their calls have elevated (administrator) rights.
		/// </remarks>
		public static object ExecuteCallAsTrustedVaultApp(
			VaultApplicationInfo vaultApplication,
			Delegate call,
			params object[] parameters) =>
			TrustedVaultAppHelper.IsCallAllowed(vaultApplication)
				? call.DynamicInvoke(parameters)
				: (object)"Call not allowed.";
	}
}
