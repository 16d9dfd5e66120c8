/*
 * Describes one object indexing filter: its data type, its inclusion or exclusion choice, and one
 * property-and-value selection for each supported data type. All nine typed selections are created
 * with the node. The editor shows only the one whose ShowWhen expression matches the chosen data
 * type. Each such expression is built by appending a type-specific tail to JsPathPropertyDef. The
 * first two members map straight into IndexJson, while the typed selection members carry no
 * JsonMapping of their own.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using System;
using System.Runtime.Serialization;
using ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters.PropertyAndValueDtos;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters
{
    [DataContract]
    [JsonConfEditor(NameMember = "propertyId")]
    public class ObjectIndexingFilterNode
    {
        /// <summary>
        /// These three constants are shared by all nine typed selections as list label, child label
        /// and help text, so changing one here changes the editor for every data type.
        /// </summary>
        private const string PropertyDetailLabel = "Property Condition";
        private const string PropertyDetailsLabel = "Property Conditions";
        private const string HelpTextValue = "This setting enables filtering based on the property definition and, optionally, by the property definition value.";

        /// <summary>
        /// This is the opening half of every ShowWhen expression. It picks the sibling whose key is
        /// dataTypeofPropertyDefinitonToUse and ends with &amp;&amp;, so each tail must add the
        /// value test and close with )}. For Integer the result is .parent._children{( .key ==
        /// 'dataTypeofPropertyDefinitonToUse' &amp;&amp; .value == 'Integer' )}. The key literal
        /// must match the DataMember name on PropertyDataType.
        /// </summary>
        public const string JsPathPropertyDef = @".parent._children{( .key == 'dataTypeofPropertyDefinitonToUse' &&";

        /// <summary>
        /// This value drives which typed selection the editor shows. The ShowWhen tails below
        /// compare it against 'Text', 'MultiLineText', 'Integer', 'Floating', 'Boolean', 'Date',
        /// 'Time', 'Timestamp', 'Lookup' and 'MultiSelectLookup'.
        /// </summary>
        [DataMember(Name = "dataTypeofPropertyDefinitonToUse", EmitDefaultValue = false, Order = 0)]
        [JsonConfEditor(Label = "Data Type",HelpText = "The data type of the property. This setting controls which properties you can select in the Property Details.", IsRequired = true)]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectIndexingFilters[*].dataTypeofPropertyDefinitonToUse")]
        public  ConfigurableGalreNixType PropertyDataType { get; set; }

        /// <summary>
        /// Shares Order 0 with PropertyDataType. Both are required in the editor and written into
        /// the same ObjectIndexingFilters entry of IndexJson.
        /// </summary>
        [DataMember(Name = "filterType", EmitDefaultValue = false, Order = 0)]
        [JsonConfEditor(Label = "Filter Type", HelpText = "Select whether the filter is of the 'Inclusion' or 'Exclusion' type.", IsRequired = true)]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectIndexingFilters[*].filterType")]
        public InclusionExclusion FilterType { get; set; }

        #region Text
        /// <summary>
        /// Text and MultiLineText wrap the value test in extra parentheses, giving &amp;&amp;(
        /// .value == 'Text' ) )}. The other types append the bare test. Both forms close the group
        /// opened in JsPathPropertyDef.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterText", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel,
            ChildName = PropertyDetailLabel,
            HelpText = HelpTextValue,
            IsRequired = false,
            ShowWhen = JsPathPropertyDef + @"( .value == 'Text' ) )}")]
        public PropertyAndValueText TextPropertyAndValueSelections { get; set; }= new PropertyAndValueText();
        #endregion
        #region MultiLineText
        /// <summary>
        /// The tail tests 'MultiLineText' as a separate value from 'Text', so for any given data
        /// type only one of the two selections is shown.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterMLText", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel,
            ChildName = PropertyDetailLabel,
            HelpText = HelpTextValue,
            IsRequired = false,
            ShowWhen = JsPathPropertyDef + @"( .value == 'MultiLineText' ) )}")]
        public PropertyAndValueMultiLineText MultiLineTextPropertyAndValueSelections { get; set; }= new PropertyAndValueMultiLineText();
        #endregion
        #region Integer
        /// <summary>
        /// All typed selections share Order 4. On a newly constructed node none of them is null, so
        /// EmitDefaultValue = false does not keep them out of the serialized form even while
        /// hidden.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterInt", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel,
            ChildName = PropertyDetailLabel,
            HelpText = HelpTextValue,
            IsRequired = false,
            ShowWhen = JsPathPropertyDef + @" .value == 'Integer' )}")]
        public PropertyAndValueInteger IntPropertyAndValueSelections { get; set; }= new PropertyAndValueInteger();
        #endregion
        #region Float
        /// <summary>
        /// The tail compares against 'Floating', not the 'Float' used in the class and member
        /// names. That literal must equal the stored data type value for this selection to appear.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterReal", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel,
            ChildName = PropertyDetailLabel,
            HelpText = HelpTextValue,
            IsRequired = false,
            ShowWhen = JsPathPropertyDef + @" .value == 'Floating' )}")]
        public PropertyAndValueFloat FloatPropertyAndValueSelections { get; set; }=new PropertyAndValueFloat();
        #endregion
        #region Boolean
        /// <summary>
        /// Uses PropertyAndValueBoolean, whose property picker accepts only Boolean properties and
        /// whose value is a nullable bool.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterBool", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel,
            ChildName = PropertyDetailLabel,
            HelpText = HelpTextValue,
            IsRequired = false,
            ShowWhen = JsPathPropertyDef + @" .value == 'Boolean' )}")]
        public PropertyAndValueBoolean BooleanPropertyAndValueSelections { get; set; }=new PropertyAndValueBoolean();
        #endregion
        #region Date
        [DataMember(Name = "propertyDefinitionFilterDate", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel,
            ChildName = PropertyDetailLabel,
            HelpText = HelpTextValue,
            IsRequired = false,
            ShowWhen = JsPathPropertyDef + @" .value == 'Date' )}")]
        public PropertyAndValueDate DatePropertyAndValueSelections { get; set; }=new PropertyAndValueDate();
        #endregion
        #region Time
        /// <summary>
        /// Time and Timestamp have separate tails, so choosing Time shows only this selection and
        /// not the Timestamp one.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterTime", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel,
            ChildName = PropertyDetailLabel,
            HelpText = HelpTextValue,
            IsRequired = false,
            ShowWhen = JsPathPropertyDef + @".value == 'Time' )}")]
        public PropertyAndValueTime TimePropertyAndValueSelections { get; set; }=new PropertyAndValueTime();
        #endregion
        #region Timestamp
        [DataMember(Name = "propertyDefinitionFilterTimestamp", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel,
            ChildName = PropertyDetailLabel,
            HelpText = HelpTextValue,
            IsRequired = false,
            ShowWhen = JsPathPropertyDef + @".value == 'Timestamp' )}")]
        public PropertyAndValueTimestamp TimestampPropertyAndValueSelections { get; set; }=new PropertyAndValueTimestamp();
        #endregion
        #region Lookup
        [DataMember(Name = "propertyDefinitionFilterLookup", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel,
            ChildName = PropertyDetailLabel,
            HelpText = HelpTextValue,
            IsRequired = false,
            ShowWhen = JsPathPropertyDef + @".value == 'Lookup' )}")]
        public PropertyAndValueLookup LookupPropertyAndValueSelections { get; set; }=new PropertyAndValueLookup();
        #endregion
        #region MultiLookup
        /// <summary>
        /// Lookup and MultiSelectLookup are separate values. This selection appears only when
        /// 'MultiSelectLookup' is the chosen data type, not 'Lookup'.
        /// </summary>
        [DataMember(Name = "propertyDefinitionFilterMultiSelectLookup", EmitDefaultValue = false, Order = 4)]
        [JsonConfEditor(Label = PropertyDetailsLabel,
            ChildName = PropertyDetailLabel,
            HelpText = HelpTextValue,
            IsRequired = false,
            ShowWhen = JsPathPropertyDef + @".value == 'MultiSelectLookup' )}")]
        public PropertyAndValueMultiSelectLookup MultiSelectLookupPropertyAndValueSelections { get; set; }=new PropertyAndValueMultiSelectLookup();
        #endregion
    }
}
