using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ElraNor;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.TaskArea.Groups
{
	/// <summary>
	/// Represents the GroupsNode schema.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	[JsonConfEditor(NameMember = "groupId")]
	public class GroupsNode
	{
		/// <summary>
		/// Gets or sets the value of the Expanded property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "expanded", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_TaskArea_Groups_Expanded")]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.TaskPaneGroupStates.Group_<GroupId>", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public bool?					Expanded				{get; set;}

		/// <summary>
		/// Gets or sets the value of the GroupId property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "groupId", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_TaskArea_Groups_GroupId", IsRequired = true)]
		public int			GroupId					{get; set;}
	}
}
