using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ElraNor;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.BuiltInViews.RecentlyAccessedByMe
{
	/// <summary>
	/// Represents the RecentlyAccessedByMeNode schema.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class RecentlyAccessedByMeNode
	{
		/// <summary>
		/// Gets or sets the value of the AddToBeginning property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "addToBeginning", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_BuiltInViews_RecentlyAccessedByMe_AddToBeginning", DefaultValue = true)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.RecentlyAccessedByMeView.AddToBeginning", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public bool?			AddToBeginning			{get; set;}
	}
}
