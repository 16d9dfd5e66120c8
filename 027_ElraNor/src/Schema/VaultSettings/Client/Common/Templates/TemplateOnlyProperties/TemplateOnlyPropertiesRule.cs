/*
 * Joins one rule's name, filter and property selection. Each maps to its field inside every
 * element of the registry Rule array through the [*] wildcard.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Common.Templates.TemplateOnlyProperties
{
	[DataContract]
	public class TemplateOnlyPropertiesRule
	{
		/// <summary>
		/// Description of this rule
		/// </summary>
		[DataMember(Name = "name", IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates_TemplateOnlyProperties_Rule_Name", DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Common.Templates.TemplateOnlyProperties.Rule[*].Name")]
		public string Name { get; set; }

		/// <summary>
		/// Selects which object types and classes the rule applies to. A null filter is left out of
		/// the serialized output.
		/// </summary>
		[DataMember(Name = "filter", IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates_TemplateOnlyProperties_Rule_Filter")]
		[JsonMapping("RegistryJson", "$.Common.Templates.TemplateOnlyProperties.Rule[*].Filter")]
		public TemplateOnlyPropertiesFilter Filter { get; set; }

		/// <summary>
		/// A single object, not a list, holding this rule's property definitions and their
		/// exclude/include mode.
		/// </summary>
		[DataMember(Name = "properties", IsRequired = false, Order = 3, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates_TemplateOnlyProperties_Rule_Property")]
		[JsonMapping("RegistryJson", "$.Common.Templates.TemplateOnlyProperties.Rule[*].Properties")]
		public TemplateOnlyPropertiesProperty Properties { get; set; }
	}
}
