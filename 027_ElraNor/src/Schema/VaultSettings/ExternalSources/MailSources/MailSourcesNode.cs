/*
 * Holds mail-source settings: two flags on keeping temporary email files, mapped under
 * $.MFServer.ExternalFileMonitor, and a list with one settings node per entry.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.ExternalSources.MailSources.MailSourceSpecificSettings;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.ExternalSources.MailSources
{
	[DataContract]
	public class MailSourcesNode
	{
		/// <summary>
		/// The flag is nullable: null means unset and is omitted on serialization, while an
		/// explicit false is written. The same holds for the flag below.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "preserveProcessedEmailTempFiles", Order = 99)]
		[JsonMapping("ServerJson", "$.MFServer.ExternalFileMonitor.PreserveProcessedEmailTempFiles", JsonListMappingMode.None)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSources_PreserveProcessedEmailTempFiles", DefaultValue = false)]
		public bool? PreserveProcessedEmailTempFiles { get; set; }

		[DataMember(EmitDefaultValue = false, Name = "preserveFailedEmailTempFiles", Order = 99)]
		[JsonMapping("ServerJson", "$.MFServer.ExternalFileMonitor.PreserveFailedEmailTempFiles", JsonListMappingMode.None)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSources_PreserveFailedEmailTempFiles", DefaultValue = false)]
		public bool? PreserveFailedEmailTempFiles { get; set; }

		/// <summary>
		/// The list is created with the object and has a private setter. A new node therefore
		/// starts with an empty list, and callers add or remove entries rather than assign a new
		/// list.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "mailSourceSpecificSettings", Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSources_MailSourceSpecificSettings")]
		public List<MailSourceSpecificSettingsNode> MailSourceSpecificSettings { get; private set; } = new List<MailSourceSpecificSettingsNode>();
	}
}
