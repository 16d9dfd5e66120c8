using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.VaultApplications
{
	/// <summary>
	/// Represents the <c>VaultApplications</c> section of vault settings JSON file.
	/// </summary>
	[DataContract]
	public class VaultApplicationsNode
	{
		/// <summary>
		/// Whether to allow extension applications.
		/// </summary>
		[DataMember(Name = "allowExtensionApplications", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "VaultApplications_AllowExtensionApplications",
			DefaultValue = true
		)]
		[JsonMapping("ServerJson", "$.MFServer.AllowExtensionApplications")]
		public bool? AllowExtensionApplications { get; set; }
		
		/// <summary>
		/// Whether to enable the managed object bridge.
		/// </summary>
		[DataMember(Name = "enableManagedObjectBridge", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "VaultApplications_EnableManagedObjectBridge",
			DefaultValue = true
		)]
		[JsonMapping("ServerJson", "$.MFServer.MFAppPlatform_enable-managed-object-bridge")]
		public bool? EnableManagedObjectBridge { get; set; }
		
		/// <summary>
		/// How long to retain application logs.
		/// </summary>
		[DataMember(Name = "applicationLogMaxLifetime", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "VaultApplication_ApplicationLogMaxLifetime",
			DefaultValue = 7
		)]
		[JsonMapping("ServerJson", "$.MFServer.ApplicationLogMaxLifetime")]
		public int? ApplicationLogMaxLifetime { get; set; }
	}
}
