/*
 * Defines the property-and-value filter shapes used for object exclusion filters in index options,
 * one class per property data type: multi-select lookup, text, time and timestamp. Each implements
 * IPropertyAndValueDto<T>, which fixes a PropertyIdentifier plus a Value whose type follows the
 * data type. The lookup shape adds TargetValueList through ILookupBasedPropertyAndValue. The time
 * and timestamp shapes add a FilterOperator. Every member carries a JSONPath under
 * "$.Indices[*].ObjectExclusionFilters[*]" in "IndexJson".
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

/*
 * The source code of this file is generated based on the JSON Schema.
 * DO NOT CHANGE this source code as your changes will be automatically overwritten at build time.
 */
namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectExclusionFilters.PropertyAndValueDtos
{
    /// <summary>
    /// MFValueList ties to the TargetValueList property by the literal string "TargetValueList", so
    /// renaming that property breaks the link silently. NameMember uses nameof on the class, giving
    /// the string "PropertyAndValueMultiSelectLookup".
    /// </summary>
    [DataContract]
    [Serializable]
    [JsonConfEditor(NameMember = nameof(PropertyAndValueMultiSelectLookup), UseNonPublicMembers = true)]
    [MFValueList(RefMember = "TargetValueList", Required = false, AllowEmpty = true)]
    public class PropertyAndValueMultiSelectLookup : ILookupBasedPropertyAndValue
    {




        /// <summary>
        /// The MFPropertyDef restricts choices to multi-select lookup properties. The initializer
        /// means a newly built instance has a non-null identifier.
        /// </summary>
        [DataMember(IsRequired = false, Name = "PropertyIdentifierMSLookup", Order = 1), JsonConfEditor(Label = "Property", HelpText = "The property to filter with. Only objects that have this property in their metadata are included in the analysis.", IsRequired = false)]
        [MFPropertyDef(Required = false, Datatypes = new[] { CyviRelAPI.GalreNixType.MFDatatypeMultiSelectLookup })]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].PropertyIdentifierMSLookup")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        

        public MFIdentifier PropertyIdentifier { get; set; } = new MFIdentifier();


        /// <summary>
        /// With no Name set, the data member is serialized under the property name
        /// "TargetValueList". Both single- and multi-select value lists are allowed as references.
        /// </summary>
        [DataMember(IsRequired = false, Order = 2)]
        [MFStructureReference(Label = "Value List(Multi-Select)", HelpText = "The value list to filter with. This must match the property specified in the Property setting.", RestrictReferenceTypes = new[] { MFStructureReferenceAttribute.MFStructureReferenceType.ValueList, MFStructureReferenceAttribute.MFStructureReferenceType.MultiSelectValueList })]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].MSLookupValueList")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public MFIdentifier TargetValueList { get; set; } = new MFIdentifier();


        /// <summary>
        /// Order jumps from 2 to 4; DataContractSerializer only uses the relative order, so the gap
        /// has no effect on output. An empty item is allowed, matching the help text that no value
        /// selects every object with the property.
        /// </summary>
        [DataMember(IsRequired = false, Name = "valueMSLookup", Order = 4)]
        [JsonConfEditor(IsRequired = false, Label = "Property Value", HelpText = "The property value to filter with. Only objects that have this property value in their metadata are included in the analysis.\n\nIf no value is given, all objects that have the property specified in the Property setting are included.")]
        [MFValueListItem(AllowEmpty = true)]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].ValueMSLookup")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public MFIdentifier Value { get; set; } = new MFIdentifier();
    }

    /// <summary>
    /// Internal yet implemented by a public class. This narrows the DTO to MFIdentifier values and
    /// adds the value list that the lookup value is picked from.
    /// </summary>
    internal interface ILookupBasedPropertyAndValue : IPropertyAndValueDto<MFIdentifier>
    {
        MFIdentifier TargetValueList { get; set; }
    }


    /// <summary>
    /// Unlike the lookup class, its properties have no initializers, so a new instance starts with
    /// null identifier and value.
    /// </summary>
    [DataContract]
    [Serializable]
    [JsonConfEditor(NameMember = nameof(PropertyAndValueText), UseNonPublicMembers = true)]
    public class PropertyAndValueText : IPropertyAndValueDto<string>
    {




        /// <summary>
        /// EmitDefaultValue = false drops a null identifier from serialized output.
        /// </summary>
        [DataMember(IsRequired = false, Name = "propertyIdentifierText", Order = 1, EmitDefaultValue = false), JsonConfEditor(Label = "Property", HelpText = "The property to filter with. Only objects that have this property in their metadata are included in the analysis.", IsRequired = false)]
        [MFPropertyDef(Required = false, Datatypes = new[] { CyviRelAPI.GalreNixType.MFDatatypeText }, ObjectType = typeof(System.String))]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].PropertyIdentifierText")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public MFIdentifier PropertyIdentifier { get; set; }


        /// <summary>
        /// EmitDefaultValue is left at its default of true, so a null text is still written out,
        /// unlike the identifier.
        /// </summary>
        [DataMember(IsRequired = false, Order = 3, Name = "inputText"), JsonConfEditor(IsRequired = false, Label = "Property Value", HelpText = "The property value to filter with. Only objects that have this property value in their metadata are included in the analysis.\n\nIf no value is given, all objects that have the property specified in the Property setting are included.", TypeEditor = "string")]

        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].InputText")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public System.String Value { get; set; }
    }


    /// <summary>
    /// Time filters add a FilterOperator between property and value, giving data member orders 1, 2
    /// and 3.
    /// </summary>
    [DataContract]
    [Serializable]
    [JsonConfEditor(NameMember = nameof(PropertyAndValueTime), UseNonPublicMembers = true)]
    public class PropertyAndValueTime : IPropertyAndValueDto<System.DateTime?>
    {




        /// <summary>
        /// The MFPropertyDef restricts choices to time-typed properties, with DateTime as the
        /// object type.
        /// </summary>
        [DataMember(IsRequired = false, Order = 1, Name = "propertyIdentifierTime", EmitDefaultValue = false), JsonConfEditor(Label = "Property", HelpText = "The property to filter with. Only objects that have this property in their metadata are included in the analysis.", IsRequired = false)]
        [MFPropertyDef(Required = false, Datatypes = new[] { CyviRelAPI.GalreNixType.MFDatatypeTime }, ObjectType = typeof(System.DateTime))]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].PropertyIdentifierTime")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public MFIdentifier PropertyIdentifier { get; set; }


        /// <summary>
        /// FilterOperator has no member with value 0. A new instance therefore holds 0, which
        /// EmitDefaultValue = false keeps out of the output.
        /// </summary>
        [DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false, Name = "filterOperatorTime"), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ObjectExclusionFilter_FilterOperator")]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].FilterOperatorTime")]
        public FilterOperator FilterOperator { get; set; }


        /// <summary>
        /// A nullable DateTime lets "no value" be represented, which the help text treats as
        /// matching every object with the property.
        /// </summary>
        [DataMember(IsRequired = false, Order = 3, Name = "inputTime"), JsonConfEditor(IsRequired = false, Label = "Property Value", HelpText = "The property value to filter with. Only objects that have this property value in their metadata are included in the analysis.\n\nIf no value is given, all objects that have the property specified in the Property setting are included.", TypeEditor = "time")]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].InputTime")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public System.DateTime? Value { get; set; }
    }


    /// <summary>
    /// Same shape as PropertyAndValueTime but bound to timestamp properties; the operator keys are
    /// suffixed "Timestamp".
    /// </summary>
    [DataContract]
    [Serializable]
    [JsonConfEditor(NameMember = nameof(PropertyAndValueTimestamp), UseNonPublicMembers = true)]
    public class PropertyAndValueTimestamp : IPropertyAndValueDto<System.DateTime?>
    {




        [DataMember(IsRequired = false, Order = 1, Name = "propertyIdentifierTimestamp", EmitDefaultValue = false), JsonConfEditor(Label = "Property", HelpText = "The property to filter with. Only objects that have this property in their metadata are included in the analysis.", IsRequired = false)]
        [MFPropertyDef(Required = false, Datatypes = new[] { CyviRelAPI.GalreNixType.MFDatatypeTimestamp }, ObjectType = typeof(System.DateTime))]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].PropertyIdentifierTimestamp")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public MFIdentifier PropertyIdentifier { get; set; }


        /// <summary>
        /// Shares the "Indexing_ObjectExclusionFilter_FilterOperator" resource prefix with the time
        /// filter, so both show the same editor texts.
        /// </summary>
        [DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false, Name = "filterOperatorTimestamp"), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ObjectExclusionFilter_FilterOperator")]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].FilterOperatorTimestamp")]
        public FilterOperator FilterOperator { get; set; }


        /// <summary>
        /// TypeEditor "timestamp" differs from the "time" editor used by PropertyAndValueTime,
        /// although both hold DateTime? values.
        /// </summary>
        [DataMember(IsRequired = false, Order = 3, Name = "inputTimestamp"), JsonConfEditor(IsRequired = false, Label = "Property Value", HelpText = "The property value to filter with. Only objects that have this property value in their metadata are included in the analysis.\n\nIf no value is given, all objects that have the property specified in the Property setting are included.", TypeEditor = "timestamp")]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].InputTimestamp")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public System.DateTime? Value { get; set; }
    }


    /// <summary>
    /// The explicit numbers are 1, 3 and 4, so the enum default of 0 and the value 2 correspond to
    /// no named operator.
    /// </summary>
    public enum FilterOperator
    {
        [DataMember(Name = "Equal"), JsonConfEditor(Label = "Equal")]
        Equal = 1,
        [DataMember(Name = "GreaterThan"), JsonConfEditor(Label = "Greater Than")]
        GreaterThan = 3,
        [DataMember(Name = "LessThan"), JsonConfEditor(Label = "Less Than")]
        LessThan = 4
    }


    /// <summary>
    /// Shared contract that lets callers read any filter shape's property and value generically. T
    /// varies per shape: MFIdentifier, string or DateTime?.
    /// </summary>
    public interface IPropertyAndValueDto<T>
    {
        MFIdentifier PropertyIdentifier { get; set; }


        T Value { get; set; }
    }

}
