/*
 * Holds the on/off flag and the interval for automatic listing refresh, mapped to
 * $.MFShell.AutomaticRefresh in RegistryJson. Orders 1 and 2 fix their serialized order.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;


namespace ElraNor.Schema.VaultSettings.Client.Desktop.Listing.AutomaticRefresh
{
	[DataContract]
	public class AutomaticRefreshNode
	{
		[DataMember(Name = "automaticRefreshEnabled", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_AutomaticRefresh_Enabled",
            DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.MFShell.AutomaticRefresh.Enabled")]
		public bool? AutomaticRefreshEnabled { get; set; }

		/// <summary>
		/// The integer editor declares a minimum of 30 and a default of 300. The property itself
		/// does no clamping, so code that assigns 10 directly keeps 10.
		/// </summary>
		[DataMember(Name = "automaticRefreshInterval", EmitDefaultValue = false, Order = 2)]
		[JsonConfIntegerEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_AutomaticRefresh_Interval",
            Min = 30,
			DefaultValue = 300)]
		[JsonMapping("RegistryJson", "$.MFShell.AutomaticRefresh.Interval")]
		public int? AutomaticRefreshInterval { get; set; }
	}
}
