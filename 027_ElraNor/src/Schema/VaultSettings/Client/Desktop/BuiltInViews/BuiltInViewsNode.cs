using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ElraNor;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.BuiltInViews
{
	/// <summary>
	/// Represents the BuiltInViewsNode schema.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class BuiltInViewsNode
	{
		/// <summary>
		/// Gets or sets the value of the RecentlyAccessedByMe property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "recentlyAccessedByMe", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_BuiltInViews_RecentlyAccessedByMe")]
		public ElraNor.Schema.VaultSettings.Client.Desktop.BuiltInViews.RecentlyAccessedByMe.RecentlyAccessedByMeNode	RecentlyAccessedByMe	{get; set;}

		/// <summary>
		/// Gets or sets the value of the ShowLatestSearchesContainerView property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "showLatestSearchesContainerView", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_BuiltInViews_ShowLatestSearchesContainerView", DefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.ShowLatestSearchesContainerView", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public bool?			ShowLatestSearchesContainerView	{get; set;}
	}
}
