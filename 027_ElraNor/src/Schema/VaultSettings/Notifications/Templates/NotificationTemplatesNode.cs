/*
 * Holds the arrays of email and push rule templates, both changeable at vault administrator level.
 * It also defines RuleName, the options provider that EmailRuleNode and PushRuleNode both use for
 * their rule number. RuleName rebuilds its list on each call from the vault's notification
 * operations, so the choices follow the rules present in the vault.
 */
using ElraNor.Resources;
using ElraNor.Schema.VaultSettings.Notifications.Templates.EmailRule;
using ElraNor.Schema.VaultSettings.Notifications.Templates.PushRule;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;

namespace ElraNor.Schema.VaultSettings.Notifications.Templates
{
	[DataContract]
	public class NotificationTemplatesNode
	{
		[DataMember(Name = "emailRule", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ChildName = "$$$__ChildLabel",
			ResourceIdPrefix = "Notifications_EmailRule")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator)]
		public EmailRuleNode[] EmailRule
		{
			get;
			set;
		} = null;

		[DataMember(Name = "pushRule", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ChildName = "$$$__ChildLabel",
			ResourceIdPrefix = "Notifications_PushRule")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator)]
		public PushRuleNode[] PushRule
		{
			get;
			set;
		} = null;

		


		public NotificationTemplatesNode()
		{
			
		}
	}

	internal class RuleName : IStableValueOptionsProvider
	{
		public IEnumerable<ValueOption> GetOptions(IConfigurationRequestContext context)
		{
			// The default first.
			var options = new List<ValueOption>();
			// The -1 Default entry always comes first; unlike 0 it is non-default for an int, so a
			// rule set to it is serialized.
			options.Add(new ValueOption()
			{
				Value = -1,
				Label = "Default",
				HelpText = TextResources.Notifications_Rules_Default__HelpText
			});

			// Other rules.
			var nameIDPairs = context.Vault.NotificationOperations.GetNotificationRuleNamesByID();
			// Each vault rule is appended in the order the call returns it, key as value and name
			// as label; for example, a rule with key 3 named Weekly yields the options -1 Default,
			// then 3 Weekly.
			foreach (KeyNamePair pair in nameIDPairs)
			{
				options.Add(new ValueOption()
				{
					Value = pair.Key,
					Label = pair.Name,
				});
			}
			return options;
		}
	}
}
