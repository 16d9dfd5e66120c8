/*
 * Describes one section of an email template. It pairs a required section kind with its entry
 * text, both mapped into the Sections array under EmailRules in the server JSON. NameMember =
 * section makes the section value name each item.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRel.VAF.Configuration.Placeholders;
using ElraNor.Resources;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Notifications.Templates.EmailRule.EmailSection
{
	[DataContract]
	[JsonConfEditor(
		NameMember = "section")]
	public class EmailSectionNode
	{
		[DataMember(Name = "section", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_EmailRule_Sections_Section",
			IsRequired = true)]
		[JsonMapping("ServerJson", "$.MFServer.NotificationTemplates.EmailRules[*].Sections[*].Section")]
		public SectionTypes Section
		{
			get;
			set;
		}

		/// <summary>
		/// Typed as PlaceholderText over NotificationPlaceholders with the notificationTemplate
		/// environment, whereas PushSectionNode keeps its entry as a plain string edited through a
		/// placeholderText editor.
		/// </summary>
		[DataMember(Name = "entry", EmitDefaultValue = false, Order = 1)]
		[JsonMapping("ServerJson", "$.MFServer.NotificationTemplates.EmailRules[*].Sections[*].Entry")]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			Options = "{ \"environment\": \"notificationTemplate\" }",
			ResourceIdPrefix = "Notifications_EmailRule_Sections_Entry")]
		public PlaceholderText<NotificationPlaceholders> Entry
		{
			get;
			set;
		} = null;


		public EmailSectionNode()
		{
		}
	}
}
