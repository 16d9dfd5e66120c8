/*
 * Describes one section of a push template. It pairs a required section kind with its entry text,
 * both mapped into the Sections array under PushRules in the server JSON. NameMember = section
 * makes the section value name each item.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Resources;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Notifications.Templates.PushRule.PushSection
{
	[DataContract]
	[JsonConfEditor(
		NameMember = "section")]
	public class PushSectionNode
	{
		[DataMember(Name = "section", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_PushRule_Sections_Section",
			IsRequired = true)]
		[JsonMapping("ServerJson", "$.MFServer.NotificationTemplates.PushRules[*].Sections[*].Section")]
		public SectionTypes Section
		{
			get;
			set;
		}

		/// <summary>
		/// Kept as a plain string, with TypeEditor placeholderText and the notificationTemplate
		/// environment providing placeholder editing; EmailSectionNode types the same field as
		/// PlaceholderText instead.
		/// </summary>
		[DataMember(Name = "entry", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			TypeEditor = "placeholderText",
			Options = "{ \"environment\": \"notificationTemplate\" }",
			ResourceIdPrefix = "Notifications_PushRule_Sections_Entry")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationTemplates.PushRules[*].Sections[*].Entry")]
		public string Entry
		{
			get;
			set;
		} = null;


		public PushSectionNode()
		{
			
		}
	}
}
