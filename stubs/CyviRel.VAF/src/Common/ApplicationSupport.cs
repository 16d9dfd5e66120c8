// Stand-in for the vault application framework (see README): what an application knows of its definition, the
// server's feature flags and registry (the stand-in's server machine sets none), and ObjVer strings.
using System;
using System.Globalization;
using CyviRelAPI;

namespace CyviRel.VAF.Common
{
	/// <summary>The running application's definition (its appdef), set when the framework initializes it.</summary>
	public static class ApplicationDefinition
	{
		public static string Name { get; private set; } = "";
		public static Guid Guid { get; private set; }
		public static Version Version { get; private set; } = new Version(0, 0);

		public static void Set(string name, Guid guid, string version)
		{
			Name = name ?? "";
			Guid = guid;
			Version = Version.TryParse(version, out var parsed) ? parsed : new Version(0, 0);
		}
	}

	public enum MFFeatureFlagMaturity
	{
		MFFeatureFlagMaturity_Undefined,
		MFFeatureFlagMaturity_OFF,
		MFFeatureFlagMaturity_Dev,
		MFFeatureFlagMaturity_Alpha,
		MFFeatureFlagMaturity_Prod
	}

	public static class FlaggedFeatureHelper
	{
		/// <summary>The maturity level ("OFF", "DEV", "ALPHA", "PROD") the server's settings force on the feature, or null: the stand-in's server forces none.</summary>
		public static string GetServerFeatureFlagMaturityLevelOverride(string serverVersion, string featureFlag) => null;
	}

	public static class RegistryHelper
	{
		public const uint HKEY_LOCAL_MACHINE = 0x80000002;

		[Flags]
		public enum RegistryAccessFlags
		{
			None = 0,
			NoTranslation = 1,
			WOW64_32 = 2,
			WOW64_64 = 4
		}

		public class RegValue
		{
			private readonly object value;

			public RegValue(object value)
			{
				this.value = value;
			}

			public object GetValue() => value;
		}

		/// <summary>The value under the key, or null: the stand-in's server machine has no registry of the server's settings.</summary>
		public static RegValue ReadRegValue(uint hive, RegistryAccessFlags flags, string path, string name) => null;
	}

	public static partial class MFUtils
	{
		/// <summary>An object version as "type-id-version".</summary>
		public static string ObjVerString(ObjVer objVer) => $"{objVer.Type}-{objVer.ID}-{objVer.Version}";

		public static ObjVer ParseObjVerString(string text)
		{
			var parts = text.Split('-');
			var objVer = new ObjVer();
			objVer.SetIDs(int.Parse(parts[0], CultureInfo.InvariantCulture), int.Parse(parts[1], CultureInfo.InvariantCulture), int.Parse(parts[2], CultureInfo.InvariantCulture));
			return objVer;
		}
	}
}
