/*
 * Describes which property definitions a template-only-properties rule covers and whether they are
 * excluded or included. Both values map into the Properties field of each registry Rule element.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Common.Templates.TemplateOnlyProperties
{
	[DataContract]
	public class TemplateOnlyPropertiesProperty
	{
		[DataMember(Name = "propDefs", IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[MFPropertyDef(AllowEmpty = true)]
		[MFStructureReference(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates_TemplateOnlyProperties_Rule_Property_PropDefs")]
		[JsonMapping("RegistryJson", @"$.Common.Templates.TemplateOnlyProperties.Rule[*].Properties.PropDefs")]
		public List<MFIdentifier> PropertyDefinitions { get; set; } = null;

		/// <summary>
		/// Written as the enum name through StringEnumConverter. The editor offers Exclude as the
		/// default, but an unset value stays null and is not emitted.
		/// </summary>
		[DataMember(Name = "excludeOrInclude", IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConverter(typeof(StringEnumConverter))]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates_TemplateOnlyProperties_Rule_Property_ExcludeOrInclude", DefaultValue = TemplateOnlyPropertiesProperty.ExcludeOrIncludeType.Exclude)]
		[JsonMapping("RegistryJson", @"$.Common.Templates.TemplateOnlyProperties.Rule[*].Properties.ExcludeOrInclude")]
		public ExcludeOrIncludeType? ExcludeOrInclude { get; set; }

		/// <summary>
		/// Starts at 1 and leaves 0 unnamed, so an unset choice is represented only by null.
		/// </summary>
		public enum ExcludeOrIncludeType
		{
			Exclude = 1,
			Include = 2
		}
	}
}
