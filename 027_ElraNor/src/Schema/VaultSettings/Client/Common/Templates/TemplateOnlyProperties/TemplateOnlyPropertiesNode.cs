/*
 * Holds the list of template-only-properties rules. Unlike the rule members, the list has no
 * registry mapping of its own, and a null list is omitted when serialized.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Common.Templates.TemplateOnlyProperties
{
	[DataContract]
	public class TemplateOnlyPropertiesNode
	{
		[DataMember(Name = "rules", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates_TemplateOnlyProperties_Rule")]
		public List<TemplateOnlyPropertiesRule> Rules { get; set; } = null;
	}
}
