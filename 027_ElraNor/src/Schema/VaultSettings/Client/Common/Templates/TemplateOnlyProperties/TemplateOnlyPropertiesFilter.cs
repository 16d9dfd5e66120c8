/*
 * Defines the filter part of a template-only-properties rule. It holds optional lists of object
 * types and classes, and each list has an operator saying whether a match means being any of the
 * listed items or none of them. Every member maps to the same field inside each element of the
 * registry Rule array, and both operators are written as string enum names.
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
	public class TemplateOnlyPropertiesFilter
	{
		[DataMember(Name = "objectTypes", IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[MFObjType(AllowEmpty = true)]
		[MFStructureReference(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ObjectTypes")]
		[JsonMapping("RegistryJson", @"$.Common.Templates.TemplateOnlyProperties.Rule[*].Filter.ObjectTypes")]
		public List<MFIdentifier> ObjectTypes { get; set; }

		/// <summary>
		/// Hidden by default and shown only when the objectTypes sibling is non-empty. When unset
		/// it stays null and, since EmitDefaultValue is false, is left out of the output.
		/// </summary>
		[DataMember(Name = "objectTypeOperator", IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConverter(typeof(StringEnumConverter))]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ObjectTypeOperator", Hidden = true, ShowWhen = ".parent._children{.key == 'objectTypes' && .value != '' }", DefaultValue = TemplateOnlyPropertiesFilter.ObjectTypeOrClassOperatorType.IsAnyOf)]
		[JsonMapping("RegistryJson", @"$.Common.Templates.TemplateOnlyProperties.Rule[*].Filter.ObjectTypeOperator")]
		public ObjectTypeOrClassOperatorType? ObjectTypeOperator { get; set; }

		[DataMember(Name = "classes", IsRequired = false, Order = 3, EmitDefaultValue = false)]
		[MFClass(AllowEmpty = true)]
		[MFStructureReference(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_Classes")]
		[JsonMapping("RegistryJson", @"$.Common.Templates.TemplateOnlyProperties.Rule[*].Filter.Classes")]
		public List<MFIdentifier> Classes{ get; set; }

		/// <summary>
		/// Works like ObjectTypeOperator but is keyed to the classes sibling, so each list has its
		/// own operator.
		/// </summary>
		[DataMember(Name = "classOperator", IsRequired = false, Order = 4, EmitDefaultValue = false)]
		[JsonConverter(typeof(StringEnumConverter))]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates_TemplateOnlyProperties_Rule_Filter_ClassOperator", Hidden = true, ShowWhen = ".parent._children{.key == 'classes' && .value != '' }", DefaultValue = TemplateOnlyPropertiesFilter.ObjectTypeOrClassOperatorType.IsAnyOf)]
		[JsonMapping("RegistryJson", @"$.Common.Templates.TemplateOnlyProperties.Rule[*].Filter.ClassOperator")]
		public ObjectTypeOrClassOperatorType? ClassOperator { get; set; }

		/// <summary>
		/// Numbered from 1, so the enum's zero default is not a named value. The nullable
		/// properties use null to mean the value is absent.
		/// </summary>
		public enum ObjectTypeOrClassOperatorType
		{
			IsAnyOf = 1,
			IsNoneOf = 2
		}
	}
}
