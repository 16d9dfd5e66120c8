using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

using ElraNor;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.RecentTemplatesDialog
{
	/// <summary>
	/// Represents the RecentTemplatesDialogNode schema.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	[JsonConfEditor(NameMember = "objectType")]
	public class RecentTemplatesDialogNode
	{
		/// <summary>
		/// Gets or sets the value of the ObjectType property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "objectType", EmitDefaultValue = false, Order = 99)]
		[CyviRel.VAF.Configuration.MFObjType]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_RecentTemplatesDialog_ObjectType")]
		public CyviRel.VAF.Configuration.MFIdentifier		ObjectType				{get; set;}

		/// <summary>
		/// Gets or sets the value of the MaxCount property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "maxCount", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_RecentTemplatesDialog_MaxCount", DefaultValue = 6)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.Common.RecentTemplates.OT<objectType>.MaxCount", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public int?			MaxCount					{get; set;}

		/// <summary>
		/// Gets or sets the value of the Templates property.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		[CyviRel.VAF.Configuration.MFObject]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_RecentTemplatesDialog_Templates", Hidden = true)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.Common.RecentTemplates.OT<objectType>.Templates", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public CyviRel.VAF.Configuration.MFIdentifier		Templates				{get; set;}

		/// <summary>
		/// Gets or sets the value of the ArrayElementGuid property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.Common.RecentTemplates.OT<objectType>.ArrayElementGuid", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		[JsonValueMapper(typeof(ArrayElementGuidMapper), "RegistryJson")]
		public string					ArrayElementGuid		{get; set;} = System.Guid.NewGuid().ToString();
	}
}
