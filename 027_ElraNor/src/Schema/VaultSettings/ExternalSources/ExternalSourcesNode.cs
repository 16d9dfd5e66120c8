/*
 * Groups the external-source settings into three child nodes (file monitoring, common mail
 * settings and per-source mail settings) that a DataContract serializer and the configuration
 * editor walk as one subtree.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.ExternalSources;
using ElraNor.Schema.VaultSettings.ExternalSources.FileMonitor;
using ElraNor.Schema.VaultSettings.ExternalSources.MailSources;
using ElraNor.Schema.VaultSettings.ExternalSources.MailSourcesCommon;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.ExternalSources
{
	[DataContract]
	public class ExternalSourcesNode
	{
		[DataMember(EmitDefaultValue = false, Name = "fileMonitor", Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.SystemSettings)]
		public FileMonitorNode FileMonitor { get; set; }

		/// <summary>
		/// Unlike its two siblings, this node itself carries a JsonMapping to the same server path
		/// that its members extend. It can be changed at the Administration level rather than at
		/// SystemSettings.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "mailSourcesCommon", Order = 99)]
		[JsonMapping("ServerJson", "$.MFServer.ExternalSources.MailSourcesCommon", JsonListMappingMode.None)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSourcesCommon")]
		[Security(ChangeBy =SecurityAttribute.UserLevel.Administration)]
		public MailSourcesCommonNode MailSourcesCommon { get; set; }

		/// <summary>
		/// The setter is private, so code outside this class can read the node but cannot replace
		/// it.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "mailSources", Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSources")]
		public MailSourcesNode MailSources { get; private set; }
	}
}
