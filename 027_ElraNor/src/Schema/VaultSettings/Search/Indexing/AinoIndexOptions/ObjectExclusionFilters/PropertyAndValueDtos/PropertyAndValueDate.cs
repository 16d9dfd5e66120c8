/*
 * Holds one Date property condition for an object exclusion filter: the Date property to test, a
 * comparison operator and an optional date. ObjectExclusionFilterNode keeps an instance in
 * DatePropertyAndValueSelections, and the editor shows it only when the node's data type is
 * 'Date'. Each member is serialized under its DataMember name and is also mapped into the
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
    /// T is DateTime?, matching Value, and null means no date was given. MFPropertyDef limits the
    /// property picker to MFDatatypeDate, and the value uses the 'date' TypeEditor. Members
    /// serialize in Order 1 (property), 2 (operator), 3 (value).
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = nameof(PropertyAndValueDate), UseNonPublicMembers = true)]
    public class PropertyAndValueDate : IPropertyAndValueDto<DateTime?>
    {

        /// <summary>
        /// Defines the property used in the seach that filters
        /// </summary>
        [SecurityAttribute(ChangeBy = SecurityAttribute.UserLevel.VaultMember)]
        [DataMember(Name = "propertyIdentifierDate", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "Property", HelpText = "The property to filter with. Only objects that have this property in their metadata are included in the analysis.", IsRequired = false)]
        [MFPropertyDef(Required = false, ObjectType = typeof(DateTime), Datatypes = new GalreNixType[] { GalreNixType.MFDatatypeDate })]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].PropertyIdentifierDate", JsonListMappingMode.Select)]
        public MFIdentifier PropertyIdentifier { get; set; }

        /// <summary>
        /// With EmitDefaultValue = false, the operator is left out of the serialized output while
        /// it holds its type's default. A reader that finds no filterOperatorDate must therefore
        /// treat it as that default. Its Label and HelpText are not inline wording like the other
        /// members' but are paired with a ResourceIdPrefix shared with the Float and Integer
        /// variants.
        /// </summary>
        [DataMember(Name = "filterOperatorDate", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ObjectExclusionFilter_FilterOperator")]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].FilterOperatorDate", JsonListMappingMode.Select)]
        public FilterOperator FilterOperator { get; set; }


        /// <summary>
        /// Value for the date filter
        /// </summary>
        [DataMember(Name = "inputDate", IsRequired = false, Order = 3)]
        [JsonConfEditor(Label = "Property Value", HelpText = "The property value to filter with. Only objects that have this property value in their metadata are included in the analysis.\n\nIf no value is given, all objects that have the property specified in the Property setting are included.", IsRequired = false, TypeEditor = "date")]
        [SecurityAttribute(ChangeBy = SecurityAttribute.UserLevel.VaultMember)]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].InputDate", JsonListMappingMode.Select)]
        public DateTime? Value { get; set; }

    }
}
