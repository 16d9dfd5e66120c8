using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectExclusionFilters.PropertyAndValueDtos;
using CyviRelAPI;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectExclusionFilters
{
    /// <summary>
    /// Contains the configuration of a datatype that is used at Ainos standard index json configuration.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "propertyId")]
    public class ObjectExclusionFilterNode
    {
        /// <summary>
        /// Both labels are shared by every per-type property entry below, so each type's entry
        /// shows the same heading and child name in the editor.
        /// </summary>
        const string PropertyDetailLabel = "Property Condition";
        const string PropertyDetailsLabel = "Property Conditions";
        const string HelpTextValue = "Allows filtering by property definition and, optionally, by property definition value.";
        /// <summary>
        /// Open-ended prefix of the editor's ShowWhen path: it selects the sibling whose key is the
        /// serialized data type member and must be closed by each property's suffix. The key text
        /// has to match the DataMember name "dataTypeofPropertyDefinitonToUse" letter for letter,
        /// or no entry is ever shown. Text and MultiLineText add an extra parenthesised group and
        /// close it twice, while the other types close only once; any edit to this prefix has to
        /// keep every suffix balanced.
        /// </summary>
        public const string JsPathPropertyDef = ".parent._children{( .key == 'dataTypeofPropertyDefinitonToUse' &&";


        /// <summary>
        /// Gets or sets the GalreNixType which is associated with the filtered property.
        /// </summary>
        [DataMember(Name = "dataTypeofPropertyDefinitonToUse", EmitDefaultValue = false, Order = 0)]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].dataTypeofPropertyDefinitonToUse", JsonListMappingMode.Select)]
        [JsonConfEditor(Label = "Data Type", HelpText = "The Data Type of the property. This setting controls which properties you can select in the Property Details.", IsRequired = true)]
        public ConfigurableGalreNixType PropertyDataType { get; set; }

        #region PropertyAndValues

        #region Multi select
        /// <summary>
        /// A property definition ID and a query of value options that are included in analysis scope.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterText", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel, ChildName = PropertyDetailLabel, HelpText = HelpTextValue, IsRequired = false, ShowWhen = JsPathPropertyDef + "( .value == 'Text' ) )}" )]
        public PropertyAndValueText TextPropertyAndValueSelections { get; set; } = new PropertyAndValueText();


        /// <summary>
        /// A property definition ID and a query of value options that are included in analysis scope.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterMLText", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel, ChildName = PropertyDetailLabel, HelpText = HelpTextValue, IsRequired = false, ShowWhen = JsPathPropertyDef + "( .value == 'MultiLineText' ) )}" )]
        public PropertyAndValueMultiLineText MultiLineTextPropertyAndValueSelections { get; set; } = new PropertyAndValueMultiLineText();


        /// <summary>
        /// A property definition ID and a query of value options that are included in analysis scope.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterInt", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel, ChildName = PropertyDetailLabel, HelpText = HelpTextValue, IsRequired = false, ShowWhen = JsPathPropertyDef + " .value == 'Integer' )}" )]
        public PropertyAndValueInteger IntPropertyAndValueSelections { get; set; } = new PropertyAndValueInteger();

        /// <summary>
        /// A property definition ID and a query of value options that are included in analysis scope.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterReal", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel, ChildName = PropertyDetailLabel, HelpText = HelpTextValue, IsRequired = false, ShowWhen = JsPathPropertyDef + " .value == 'Floating' )}" )]
        public PropertyAndValueFloat FloatPropertyAndValueSelections { get; set; } = new PropertyAndValueFloat();

        /// <summary>
        /// A property definition ID and a query of value options that are included in analysis scope.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterBool", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel, ChildName = PropertyDetailLabel, HelpText = HelpTextValue, IsRequired = false, ShowWhen = JsPathPropertyDef + " .value == 'Boolean' )}" )]
        public PropertyAndValueBoolean BooleanPropertyAndValueSelections { get; set; } = new PropertyAndValueBoolean();

        /// <summary>
        /// A property definition ID and a query of value options that are included in analysis scope.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterDate", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel, ChildName = PropertyDetailLabel, HelpText = HelpTextValue, IsRequired = false, ShowWhen = JsPathPropertyDef + " .value == 'Date' )}" )]
        public PropertyAndValueDate DatePropertyAndValueSelections { get; set; } = new PropertyAndValueDate();

        /// <summary>
        /// A property definition ID and a query of value options that are included in analysis scope.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterTime", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel, ChildName = PropertyDetailLabel, HelpText = HelpTextValue, IsRequired = false, ShowWhen = JsPathPropertyDef + ".value == 'Time' )}" )]
        public PropertyAndValueTime TimePropertyAndValueSelections { get; set; } = new PropertyAndValueTime();

        /// <summary>
        /// A property definition ID and a query of value options that are included in analysis scope.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterTimestamp", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel, ChildName = PropertyDetailLabel, HelpText = HelpTextValue, IsRequired = false, ShowWhen = JsPathPropertyDef + ".value == 'Timestamp' )}" )]
        public PropertyAndValueTimestamp TimestampPropertyAndValueSelections { get; set; } = new PropertyAndValueTimestamp();

        /// <summary>
        /// A property definition ID and a query of value options that are included in analysis scope.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterLookup", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel, ChildName = PropertyDetailLabel, HelpText = HelpTextValue, IsRequired = false, ShowWhen = JsPathPropertyDef + ".value == 'Lookup' )}" )]
        public PropertyAndValueLookup LookupPropertyAndValueSelections { get; set; } = new PropertyAndValueLookup();

        /// <summary>
        /// A property definition ID and a query of value options that are included in analysis scope.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterMultiSelectLookup", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel, ChildName = PropertyDetailLabel, HelpText = HelpTextValue, IsRequired = false, ShowWhen = JsPathPropertyDef + ".value == 'MultiSelectLookup' )}" )]
        public PropertyAndValueMultiSelectLookup MultiSelectLookupPropertyAndValueSelections { get; set; } = new PropertyAndValueMultiSelectLookup();


        #endregion

        #endregion


    }
}
