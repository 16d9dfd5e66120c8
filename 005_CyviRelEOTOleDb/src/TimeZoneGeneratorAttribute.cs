using System;
using System.Collections.Generic;
using CyviRel.Extensibility.Framework.ExternalObjectTypes;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;

namespace CyviRel.EOT.OleDb
{
	/// <summary>
	/// Supplies the time zone choices; the Id is stored and the DisplayName is only shown.
	/// </summary>
	public class TimeZoneGeneratorAttribute: Attribute, IStableValueOptionsProvider
	{
		/// <summary>
		/// Returns the available time zones in the system.
		/// </summary>
		/// <param name="context">The context, currently unused.</param>
		public IEnumerable<ValueOption> GetOptions( IConfigurationRequestContext context )
		{
			// The list reflects the time zones installed on the machine running this code.
			foreach( var zone in TimeZoneInfo.GetSystemTimeZones() ) {
				yield return new ValueOption() { Value = zone.Id, Label = zone.DisplayName };
			}
		}
	}
}
