/*
 * Describes one email notification template: the rule it applies to and an array of sections. The
 * class-level NameMember points at ruleNumber, so that value names each item. Rule draws its
 * choices from RuleName, defined in NotificationTemplatesNode.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Resources;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonEditor;
using ElraNor.Schema.VaultSettings.Notifications.Templates.EmailRule.EmailSection;

namespace ElraNor.Schema.VaultSettings.Notifications.Templates.EmailRule
{
	[DataContract]
	[JsonConfEditor(
		NameMember = "ruleNumber")]
	public class EmailRuleNode
	{
		/// <summary>
		/// Starts at 0, which EmitDefaultValue = false omits on output; the -1 Default option
		/// offered by RuleName is written.
		/// </summary>
		[DataMember(Name = "ruleNumber", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(
			TypeEditor = "options",
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_EmailRule_Number")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationTemplates.EmailRules[*].RuleNumber")]
		[ValueOptions(typeof(RuleName))]
		public int Rule
		{
			get;
			set;
		} = 0;

		[DataMember(Name = "sections", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ChildName = "$$$__ChildLabel",
			ResourceIdPrefix = "Notifications_EmailRule_Sections")]
		public EmailSectionNode[] Sections
		{
			get;
			set;
		} = null;

		
		public EmailRuleNode()
		{
		}
	}
}
