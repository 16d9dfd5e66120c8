using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

using ElraNor;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Applications.PersistentContent
{
	/// <summary>
	/// Represents the PersistentContentNode schema.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	[JsonConfEditor(NameMember = "name")]
	public class PersistentContentNode
	{
		/// <summary>
		/// Gets or sets the value of the Name property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "name", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Applications_PersistentContent_Name")]
		public string			Name					{get; set;}

		/// <summary>
		/// Gets or sets the value of the AppGuid property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "appGuid", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Applications_PersistentContent_AppGuid", IsRequired = true)]
		public string			AppGuid					{get; set;}

		/// <summary>
		/// Gets or sets the value of the Dashboard property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "dashboard", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Applications_PersistentContent_Dashboard", IsRequired = true)]
		public string			Dashboard				{get; set;}

		/// <summary>
		/// Gets or sets the value of the Size property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "size", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Applications_PersistentContent_Size", DefaultValue = 0)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.Common.PersistentContent.<appGuid>-<dashboard>.Size", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public int?			Size					{get; set;}

		/// <summary>
		/// Gets or sets the value of the Visibility property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "visibility", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Applications_PersistentContent_Visibility")]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.Common.PersistentContent.<appGuid>-<dashboard>.Visibility", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public bool?			Visibility				{get; set;}

		/// <summary>
		/// Gets or sets the value of the ArrayElementGuid property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.Common.PersistentContent.<appGuid>-<dashboard>.ArrayElementGuid", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		[JsonValueMapper(typeof(ArrayElementGuidMapper), "RegistryJson")]
		public string					ArrayElementGuid		{get; set;} = System.Guid.NewGuid().ToString();
	}
}
