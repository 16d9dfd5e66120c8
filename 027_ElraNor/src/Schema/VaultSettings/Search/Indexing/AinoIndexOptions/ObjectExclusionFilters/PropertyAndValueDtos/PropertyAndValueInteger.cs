/*
 * Holds one integer property condition for an object exclusion filter: the Integer property to
 * test, a comparison operator and an optional whole number. ObjectExclusionFilterNode keeps an
 * instance in IntPropertyAndValueSelections, and the editor shows it only when the node's data
 * type is 'Integer'. Each member is serialized under its DataMember name and is also mapped into
 * the IndexJson document under $.Indices[*].ObjectExclusionFilters[*]. The two names differ in
 * casing, so a rename has to be made in both attributes.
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
    /// T is int?, matching Value, and null means no number was given. The property picker is
    /// limited to MFDatatypeInteger, and the value uses the 'number' TypeEditor. The DataMember
    /// names are propertyIdentifierInt and filterOperatorInt but inputInteger for the value, so the
    /// short and long forms must not be unified blindly.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = nameof(PropertyAndValueInteger), UseNonPublicMembers = true)]
    public class PropertyAndValueInteger : IPropertyAndValueDto<int?>
    {

        /// <summary>
        /// Defines the property used in the seach that filters
        /// </summary>
        [SecurityAttribute(ChangeBy = SecurityAttribute.UserLevel.VaultMember)]
        [DataMember(Name = "propertyIdentifierInt", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "Property", HelpText = "The property to filter with. Only objects that have this property in their metadata are included in the analysis.", IsRequired = false)]
        [MFPropertyDef(Required = false, ObjectType = typeof(int), Datatypes = new GalreNixType[] { GalreNixType.MFDatatypeInteger })]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].PropertyIdentifierInt", JsonListMappingMode.Select)]
        public MFIdentifier PropertyIdentifier { get; set; }

        /// <summary>
        /// Order 2 places the operator between property and value. EmitDefaultValue = false leaves
        /// it out while it holds its type's default, so a missing filterOperatorInt must be read as
        /// that default. Label and HelpText share the ResourceIdPrefix used by the Date and Float
        /// operators.
        /// </summary>
        [DataMember(Name = "filterOperatorInt", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ObjectExclusionFilter_FilterOperator")]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].FilterOperatorInt", JsonListMappingMode.Select)]
        public FilterOperator FilterOperator { get; set; }


        /// <summary>
        /// Value for the integer filter
        /// </summary>
        [DataMember(Name = "inputInteger", IsRequired = false, Order = 3)]
        [JsonConfEditor(Label = "Property Value", HelpText = "The property value to filter with. Only objects that have this property value in their metadata are included in the analysis.\n\nIf no value is given, all objects that have the property specified in the Property setting are included.", IsRequired = false, TypeEditor = "number")]
        [SecurityAttribute(ChangeBy = SecurityAttribute.UserLevel.VaultMember)]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].InputInteger", JsonListMappingMode.Select)]
        public int? Value { get; set; }

    }
}
