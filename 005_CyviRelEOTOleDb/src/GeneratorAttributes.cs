using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Extensibility.Framework.ExternalObjectTypes;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;

namespace CyviRel.EOT.OleDb
{
	/// <summary>
	/// Supplies the ODBC driver choices for a configuration field that carries this attribute; each
	/// option uses the driver name as both its stored value and its label.
	/// </summary>
	public class OdbcDriverGeneratorAttribute : Attribute, IStableValueOptionsProvider
	{
		/// <summary>
		/// Returns the installed ODBC drivers, including the drivers
		/// that are not compatible with the current bitness.
		/// </summary>
		/// <param name="context">The context, currently unused.</param>
		public IEnumerable<ValueOption> GetOptions( IConfigurationRequestContext context )
		{
			var driverList = ConnectionString.GetInstalledOdbcDriversList( false );

			// Options keep the order the driver list returns them in; no sorting is applied here.
			foreach( string driver in driverList ) {
				yield return new ValueOption() { Value = driver, Label = driver };
			}
		}
	}

	/// <summary>
	/// Supplies the OLE DB provider choices; the custom-provider entry always comes first, then the
	/// installed providers sorted by label.
	/// </summary>
	public class OleProviderGeneratorAttribute : Attribute, IStableValueOptionsProvider
	{
		/// <summary>
		/// Returns the installed OLE DB providers, including the providers
		/// that are not compatible with the current bitness, as well as a
		/// fake "Custom provider" option.
		/// </summary>
		/// <param name="context">The context, currently unused.</param>
		public IEnumerable<ValueOption> GetOptions( IConfigurationRequestContext context )
		{
			// Listed before the sort so it stays at the top whatever the provider names are.
			yield return new ValueOption() { Value = ConnectionString.CustomProviderTag, Label = "Custom provider (manual configuration)" };

			var providerList = ConnectionString.GetInstalledOleProvidersList( false );

			// Sorted by display name, while the stored value is the key, so renaming a label does
			// not change saved configurations.
			foreach( var pair in providerList.OrderBy( pair => pair.Value ) ) {
				yield return new ValueOption() { Value = pair.Key, Label = pair.Value };
			}
		}
	}
}
