using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.ClassicWeb.Sharing
{

	/// <summary>
	/// Sharing
	///
	/// Client ClassicWeb Sharing
	/// </summary>
	[DataContract]
	public class SharingNode
	{
		/// <summary>
		/// Enable share
		///
		/// Indicates whether the Open Source API allows opening and sharing files in Web Access.
		/// </summary>
		[DataMember(Name = "enableShare", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Sharing_EnableShare", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.EnableShare", JsonListMappingMode.Standard)]
		public bool? EnableShare { get; set; }

		/// <summary>
		/// Always share latest version
		///
		/// Indicates whether the Web Access shares the latest version of the object, or pins the object to share at the point when you share it. (When pinned to a specific version, the recipient views the object at that version, not any versions that are created later. If you make changes, instead of updating the existing shared view, the recipient accesses the same shared link to view an older version of the object.)
		/// </summary>
		[DataMember(Name = "allowSharingLatest", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Sharing_AllowSharingLatest", DefaultValue = false, HideWhen = ".parent._children{ .key == 'enableShare' && .value === false }")]
		[JsonMapping("RegistryJson", "$.Web.AllowSharingLatest", JsonListMappingMode.Standard)]
		public bool? AllowSharingLatest { get; set; }

		/// <summary>
		/// Default share expiration
		///
		/// Specifies the default length of time, in days, that the share exists before it expires, or zero to disable automatic expiration.
		/// </summary>
		[DataMember(Name = "defaultShareExpireIn", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Sharing_DefaultShareExpireIn", DefaultValue = 5, HideWhen = ".parent._children{ .key == 'enableShare' && .value === false }")]
		[JsonMapping("RegistryJson", "$.Web.DefaultShareExpireIn", JsonListMappingMode.Standard)]
		public int? DefaultShareExpireIn { get; set; }
	}

}
