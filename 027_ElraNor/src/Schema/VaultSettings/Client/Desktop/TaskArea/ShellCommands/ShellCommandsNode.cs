using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ElraNor;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.TaskArea.ShellCommands
{
	/// <summary>
	/// Represents the ShellCommandsNode schema.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	[JsonConfEditor(NameMember = "cmdKey")]
	public class ShellCommandsNode
	{
		/// <summary>
		/// Gets or sets the value of the Arguments property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "arguments", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_TaskArea_ShellCommands_Arguments")]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.Tasksbar.ShellCommands.<cmdKey>.Arguments", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public string			Arguments				{get; set;}

		/// <summary>
		/// Gets or sets the value of the Name property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "name", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_TaskArea_ShellCommands_Name", IsRequired = true)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.Tasksbar.ShellCommands.<cmdKey>.Name", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public string			Name					{get; set;}

		/// <summary>
		/// Gets or sets the value of the Executable property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "executable", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_TaskArea_ShellCommands_Executable", IsRequired = true)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.Tasksbar.ShellCommands.<cmdKey>.Executable", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public string			Executable				{get; set;}

		/// <summary>
		/// Gets or sets the value of the Icon property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "icon", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_TaskArea_ShellCommands_Icon")]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.Tasksbar.ShellCommands.<cmdKey>.Icon", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public string			Icon					{get; set;}

		/// <summary>
		/// Gets or sets the value of the CmdKey property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "cmdKey", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_TaskArea_ShellCommands_CmdKey", IsRequired = true)]
		public string			CmdKey					{get; set;}
	}
}
