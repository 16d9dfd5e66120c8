/*
 * Collects timeouts, a concurrency limit and three mail host names, each mapped to its own key
 * under $.MFServer.ExternalSources.MailSourcesCommon. The editor takes defaults and input masks
 * from the attributes.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.ExternalSources.MailSourcesCommon
{
	[DataContract]
	public class MailSourcesCommonNode
	{
		/// <summary>
		/// The editor default is 60. No Min is given in this attribute, unlike the file monitor
		/// counts.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "oauth2AuthenticationTimeout", Order = 99)]
		[JsonMapping("ServerJson", "$.MFServer.ExternalSources.MailSourcesCommon.Oauth2AuthenticationTimeout", JsonListMappingMode.None)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSourcesCommon_Oauth2AuthenticationTimeout", DefaultValue = 60)]
		public int? Oauth2AuthenticationTimeout { get; set; }

		/// <summary>
		/// The mask accepts one or more dot-terminated labels followed by a final label, each made
		/// of lowercase letters, digits and inner hyphens. For example, outlook.office365.com
		/// splits into outlook., office365. and com. The final label needs at least two characters,
		/// so a.b fails, and uppercase letters fall outside the character classes.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "microsoftServerName", Order = 99)]
		[JsonMapping("ServerJson", "$.MFServer.ExternalSources.MailSourcesCommon.MicrosoftServerName", JsonListMappingMode.None)]
		[JsonConfEditor(DefaultValue = "outlook.office365.com", Label = "$$$__Label",  HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSourcesCommon_MicrosoftServerName", RegExMask = "(?:[a-z0-9](?:[a-z0-9-]{0,61}[a-z0-9])?\\.)+[a-z0-9][a-z0-9-]{0,61}[a-z0-9]" )]
		public string MicrosoftServerName { get; set; }

		/// <summary>
		/// This name is hidden in the editor, yet it is still mapped and serialized. It uses the
		/// same host mask as the Microsoft name.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "googleServerName", Order = 99)]
		[JsonMapping("ServerJson", "$.MFServer.ExternalSources.MailSourcesCommon.GoogleServerName", JsonListMappingMode.None)]
		[JsonConfEditor(Hidden = true, DefaultValue = "mail.google.com", Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSourcesCommon_GoogleServerName", RegExMask = "(?:[a-z0-9](?:[a-z0-9-]{0,61}[a-z0-9])?\\.)+[a-z0-9][a-z0-9-]{0,61}[a-z0-9]")]
		public string GoogleServerName { get; set; }

		/// <summary>
		/// The default value includes ":993", and the mask allows an optional ":port" suffix.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "googleImap4ServerName", Order = 99)]
		[JsonMapping("ServerJson", "$.MFServer.ExternalSources.MailSourcesCommon.GoogleImap4ServerName", JsonListMappingMode.None)]
		[JsonConfEditor(DefaultValue = "imap.gmail.com:993", Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSourcesCommon_GoogleImap4ServerName", RegExMask = "(?:[a-z0-9](?:[a-z0-9-]{0,61}[a-z0-9])?\\.)+[a-z0-9][a-z0-9-]{0,61}[a-z0-9](?::[0-9]{1,5})?")]
		public string GoogleImap4ServerName { get; set; }

		/// <summary>
		/// The editor defaults are 10 for this timeout and 120 for the download timeout below.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "mailServiceTimeout", Order = 99)]
		[JsonMapping("ServerJson", "$.MFServer.ExternalSources.MailSourcesCommon.MailServiceTimeout", JsonListMappingMode.None)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSourcesCommon_MailServiceTimeout", DefaultValue = 10)]
		public int? MailServiceTimeout { get; set; }

		[DataMember(EmitDefaultValue = false, Name = "mailServiceDownloadTimeout", Order = 99)]
		[JsonMapping("ServerJson", "$.MFServer.ExternalSources.MailSourcesCommon.MailServiceDownloadTimeout", JsonListMappingMode.None)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSourcesCommon_MailServiceDownloadTimeout", DefaultValue = 120)]
		public int? MailServiceDownloadTimeout { get; set; }

		/// <summary>
		/// The editor default is 0. As an int?, an unset value stays null and is left out, while an
		/// explicit 0 is written.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "mailSourceMaxConcurrency", Order = 99)]
		[JsonMapping("ServerJson", "$.MFServer.ExternalSources.MailSourcesCommon.MailSourceMaxConcurrency", JsonListMappingMode.None)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSourcesCommon_MailSourceMaxConcurrency", DefaultValue = 0)]
		public int? MailSourceMaxConcurrency { get; set; }
	}
}
