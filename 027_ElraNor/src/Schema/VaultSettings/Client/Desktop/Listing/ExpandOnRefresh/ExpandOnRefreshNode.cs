/*
 * Holds two settings for restoring expanded states when a listing refreshes: a flag and a maximum
 * depth, both mapped under $.MFShell.ExpandOnRefresh in RegistryJson.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Listing.ExpandOnRefresh
{
	[DataContract]
	public class ExpandOnRefreshNode
	{
		[DataMember(Name = "restoreExpandedStatesOnRefresh", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_ExpandOnRefresh_RestoreExpandedStatesOnRefresh",
			DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.MFShell.ExpandOnRefresh.RestoreExpandedStatesOnRefresh")]
		public bool? RestoreExpandedStatesOnRefresh { get; set; }

		/// <summary>
		/// The integer editor gives a default of 6 but no Min, and the int? property accepts any
		/// value, including zero or negatives.
		/// </summary>
		[DataMember(Name = "maxDepthToExpandOnRefresh", EmitDefaultValue = false, Order = 2)]
		[JsonConfIntegerEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_ExpandOnRefresh_MaxDepthToExpandOnRefresh",
			DefaultValue = 6)]
		[JsonMapping("RegistryJson", "$.MFShell.ExpandOnRefresh.MaxDepthToExpandOnRefresh")]
		public int? MaxDepthToExpandOnRefresh { get; set; }
	}
}
