/*
 * Holds one floating-point property condition for an object exclusion filter: the property to
 * test, a comparison operator and an optional number. ObjectExclusionFilterNode keeps an instance
 * in FloatPropertyAndValueSelections, and the editor shows it only when the node's data type is
 * 'Floating'. Each member is serialized under its DataMember name and is also mapped into the
 * IndexJson document under $.Indices[*].ObjectExclusionFilters[*]. The two names differ in casing,
 * so a rename has to be made in both attributes.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectExclusionFilters.PropertyAndValueDtos
{
    /// <summary>
    /// T is float?, matching Value, and null means no number was given. The property picker is
    /// limited to MFDatatypeFloating, and the value uses the 'float' TypeEditor. The property key
    /// uses 'Real' (propertyIdentifierReal), the operator and value keys use 'Float', and the
    /// node's ShowWhen tests 'Floating'.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = nameof(PropertyAndValueFloat), UseNonPublicMembers = true)]
    public class PropertyAndValueFloat : IPropertyAndValueDto<float?>
    {

        /// <summary>
        /// Defines the property used in the seach that filters
        /// </summary>
        [SecurityAttribute(ChangeBy = SecurityAttribute.UserLevel.VaultMember)]
        [DataMember(Name = "propertyIdentifierReal", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "Property", HelpText = "The property to filter with. Only objects that have this property in their metadata are included in the analysis.", IsRequired = false)]
        [MFPropertyDef(Required = false, ObjectType = typeof(float), Datatypes = new GalreNixType[] { GalreNixType.MFDatatypeFloating })]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].PropertyIdentifierReal", JsonListMappingMode.Select)]
        public MFIdentifier PropertyIdentifier { get; set; }

        /// <summary>
        /// Serialized second (Order 2), between property and value. EmitDefaultValue = false omits
        /// the operator while it holds its type's default, so a missing filterOperatorFloat has to
        /// be read as that default. Label and HelpText are tied to the same ResourceIdPrefix as the
        /// Date and Integer operators.
        /// </summary>
        [DataMember(Name = "filterOperatorFloat", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ObjectExclusionFilter_FilterOperator")]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].FilterOperatorFloat", JsonListMappingMode.Select)]
        public FilterOperator FilterOperator { get; set; }


        /// <summary>
        /// Value for the float filter
        /// </summary>
        [DataMember(Name = "inputFloat", IsRequired = false, Order = 3)]
        [JsonConfEditor(Label = "Property Value", HelpText = "The property value to filter with. Only objects that have this property value in their metadata are included in the analysis.\n\nIf no value is given, all objects that have the property specified in the Property setting are included.", IsRequired = false, TypeEditor = "float")]
        [SecurityAttribute(ChangeBy = SecurityAttribute.UserLevel.VaultMember)]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].InputFloat", JsonListMappingMode.Select)]
        public float? Value { get; set; }

    }
}
