using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ElraNor;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Reports
{
	/// <summary>
	/// Represents the ReportsNode schema.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class ReportsNode
	{
		/// <summary>
		/// Gets or sets the value of the ForceReportWindowResize property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "forceReportWindowResize", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Reports_ForceReportWindowResize", DefaultValue = true)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.ForceReportWindowResize", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public bool?			ForceReportWindowResize	{get; set;}
	}
}
