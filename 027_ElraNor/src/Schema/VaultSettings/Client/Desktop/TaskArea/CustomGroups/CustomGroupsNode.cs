using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ElraNor;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.TaskArea.CustomGroups
{
	/// <summary>
	/// Represents the CustomGroupsNode schema.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class CustomGroupsNode
	{
		/// <summary>
		/// Gets or sets the value of the Expanded property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "expanded", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_TaskArea_CustomGroups_Expanded", DefaultValue = true)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.TaskPaneCustomGroupStates.CustomGroup_<GroupName>-<AppGuid>", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public bool?			Expanded				{get; set;}
	}
}
