/*
 * Push counterpart of EmailRuleNode: one push template tied to a rule number, with an array of
 * push sections mapped under PushRules in the server JSON. The rule choices come from the same
 * RuleName provider that email rules use.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Resources;
using ElraNor.Schema.VaultSettings.Notifications.Templates.PushRule.PushSection;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonEditor;

namespace ElraNor.Schema.VaultSettings.Notifications.Templates.PushRule
{
	[DataContract]
	[JsonConfEditor(
		NameMember = "ruleNumber")]
	public class PushRuleNode
	{
		/// <summary>
		/// Starts at 0, which is omitted on output because of EmitDefaultValue = false; choosing
		/// the -1 Default option produces a written value.
		/// </summary>
		[DataMember(Name = "ruleNumber", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(
			TypeEditor = "options",
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Notifications_PushRule_Number")]
		[JsonMapping("ServerJson", "$.MFServer.NotificationTemplates.PushRules[*].RuleNumber")]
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
			ResourceIdPrefix = "Notifications_PushRule_Sections")]
		public PushSectionNode[] Sections
		{
			get;
			set;
		} = null;

		public PushRuleNode()
		{
			
		}
	}
}
