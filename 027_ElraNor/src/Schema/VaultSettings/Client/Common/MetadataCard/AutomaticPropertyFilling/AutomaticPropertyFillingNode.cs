using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Common.MetadataCard.AutomaticPropertyFilling
{
	/// <summary>
	/// Settings for automatic filling of metadata card fields, stored under
	/// Common.AutoFillingOfProperties in the client registry JSON. The bool? members start as null
	/// and have EmitDefaultValue = false, so an unset value is left out of the serialized output
	/// rather than written as false. The editor's DefaultValue only decides what the editor shows
	/// for such an unset entry; it is never assigned to the property itself. RuleEvaluationOrder is
	/// an enum, not nullable, so its zero value is omitted in the same way. The three ID lists
	/// start empty instead of null, so code that reads them can enumerate them without a null
	/// check. They are converted to and from string IDs by MFIdentifierToStringIdMapper when mapped
	/// to the registry. The included list takes priority over every exclusion, including object
	/// type presets and the two excluded lists. Members with Order 99 share the same order value,
	/// so among them the data contract serializer falls back to alphabetical order by name.
	/// </summary>
	[DataContract]
	public class AutomaticPropertyFillingNode
	{
		/// <summary>
		/// Enable automatic property value filling
		/// </summary>
		[DataMember(Name = "enabled", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling_Enabled", DefaultValue = true)]
		[JsonMapping("RegistryJson", @"$.Common.AutoFillingOfProperties.Enabled")]
		public bool? Enabled { get; set; } = null;

		/// <summary>
		/// Enable the functionality for WebApp
		/// </summary>
		[DataMember(Name = "enableForWeb", EmitDefaultValue = false, Order = 2)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling_EnableForWeb", DefaultValue = true)]
		[JsonMapping("RegistryJson", @"$.Common.AutoFillingOfProperties.EnableForWeb")]
		public bool? EnableForWeb { get; set; } = null;

		/// <summary>
		/// Ask for confirmation
		/// </summary>
		[DataMember(Name = "askForConfirmation", EmitDefaultValue = false, Order = 3)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling_AskForConfirmation", DefaultValue = true)]
		[JsonMapping("RegistryJson", @"$.Common.AutoFillingOfProperties.AskForConfirmation")]
		public bool? AskForConfirmation { get; set; } = null;

		/// <summary>
		/// Automatically fill empty fields only
		/// </summary>
		[DataMember(Name = "autoFillEmptyFieldsOnly", EmitDefaultValue = false, Order = 4)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling_AutoFillEmptyFieldsOnly", DefaultValue = true)]
		[JsonMapping("RegistryJson", @"$.Common.AutoFillingOfProperties.AutoFillEmptyFieldsOnly")]
		public bool? AutoFillEmptyFieldsOnly { get; set; } = null;

		/// <summary>
		/// Automatically fill lookup properties only
		/// </summary>
		[DataMember(Name = "autoFillLookupsOnly", EmitDefaultValue = false, Order = 5)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling_AutoFillLookupsOnly", DefaultValue = true)]
		[JsonMapping("RegistryJson", @"$.Common.AutoFillingOfProperties.AutoFillLookupsOnly")]
		public bool? AutoFillLookupsOnly { get; set; } = null;

		/// <summary>
		/// Use append mode with multi-select lookups
		/// </summary>
		[DataMember(Name = "useAppendWithMultiSelectLookups", EmitDefaultValue = false, Order = 6)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling_UseAppendWithMultiSelectLookups", DefaultValue = true)]
		[JsonMapping("RegistryJson", @"$.Common.AutoFillingOfProperties.UseAppendWithMultiSelectLookups")]
		public bool? UseAppendWithMultiSelectLookups { get; set; } = null;

		/// <summary>
		/// If automatic property value filling is done from lookup to lookup and the target property has no hidden values assigned for that value, the hidden values will no longer utilized with the automatic property filling
		/// </summary>
		[DataMember(Name = "excludeHiddenValues", EmitDefaultValue = false, Order = 7)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludeHiddenValues", DefaultValue = false)]
		[JsonMapping("RegistryJson", @"$.Common.AutoFillingOfProperties.ExcludeHiddenValues")]
		public bool? ExcludeHiddenValues { get; set; } = null;

		/// <summary>
		/// Validate after evaluation of metadata card
		/// </summary>
		[DataMember(Name = "ruleEvaluationOrder", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling_RuleEvaluationOrder", DefaultValue = EvaluationOrder.AfterMetadataCardConfiguration)]
		[JsonMapping("RegistryJson", @"$.Common.AutoFillingOfProperties.ReverseEvaluationOrder")]
		public EvaluationOrder RuleEvaluationOrder { get; private set; }

		/// <summary>
		/// A collection of property definition IDs which are excluded from automatic property value filling
		/// </summary>
		[DataMember(Name = "excludedPropertyDefs", EmitDefaultValue = false, Order = 99)]
		[MFPropertyDef(AllowEmpty = true)]
		[JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedPropertyDefs")]
		[JsonMapping("RegistryJson", @"$.Common.AutoFillingOfProperties.ExcludedPropertyDefs")]
		[JsonValueMapper(typeof(MFIdentifierToStringIdMapper), "RegistryJson")]
		public List<MFIdentifier> ExcludedPropertyDefs { get; private set; } = new List<MFIdentifier>();

		/// <summary>
		/// A collection of source property definition IDs which are excluded from automatic property value filling
		/// </summary>
		[DataMember(Name = "excludedSourcePropertyDefs", EmitDefaultValue = false, Order = 99)]
		[MFPropertyDef(AllowEmpty = true)]
		[JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling_ExcludedSourcePropertyDefs")]
		[JsonMapping("RegistryJson", @"$.Common.AutoFillingOfProperties.ExcludedSourcePropertyDefs")]
		[JsonValueMapper(typeof(MFIdentifierToStringIdMapper), "RegistryJson")]
		public List<MFIdentifier> ExcludedSourcePropertyDefs { get; private set; } = new List<MFIdentifier>();

		/// <summary>
		/// A collection of property definition IDs which are included from automatic property value filling. This setting overrides any exlusion, ie. no object type preset or ExcludedPropertyDefs etc. value applies 
		/// </summary>
		[DataMember(Name = "includedPropertyDefs", EmitDefaultValue = false, Order = 99)]
		[MFPropertyDef(AllowEmpty = true)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling_IncludedPropertyDefs")]
		[JsonMapping("RegistryJson", @"$.Common.AutoFillingOfProperties.IncludedPropertyDefs")]
		[JsonValueMapper(typeof(MFIdentifierToStringIdMapper), "RegistryJson")]
		public List<MFIdentifier> IncludedPropertyDefs { get; private set; } = new List<MFIdentifier>();
	}
}
