/*
 * Holds one Boolean property condition for an object exclusion filter: which Boolean property to
 * test and, optionally, the value to match. ObjectExclusionFilterNode keeps an instance in
 * BooleanPropertyAndValueSelections, and the editor shows it only when the node's data type is
 * 'Boolean'. Each member is serialized under its DataMember name and is also mapped into the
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
    /// T is bool?, matching Value, so null stands for a missing value. The Date, Float and Integer
    /// variants have a FilterOperator member; this class has none and no DataMember with Order 2.
    /// It serializes PropertyIdentifier (1) and then Value (3). PropertyIdentifier is dropped from
    /// output when null, while Value is still emitted when null.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = nameof(PropertyAndValueBoolean), UseNonPublicMembers = true)]
    public class PropertyAndValueBoolean : IPropertyAndValueDto<bool?>
    {
        /// <summary>
        /// Defines the property used in the seach that filters
        /// </summary>
        [SecurityAttribute(ChangeBy = SecurityAttribute.UserLevel.VaultMember)]
        [DataMember(Name = "propertyIdentifierBoolean", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "Property", HelpText = "The property to filter with. Only objects that have this property in their metadata are included in the analysis.", IsRequired = false)]
        [MFPropertyDef(Required = false, ObjectType = typeof(bool), Datatypes = new GalreNixType[] { GalreNixType.MFDatatypeBoolean })]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].PropertyIdentifierBoolean", JsonListMappingMode.Select)]
        public MFIdentifier PropertyIdentifier { get; set; }


        /// <summary>
        /// Value for the bool filter
        /// </summary>
        [DataMember(Name = "inputBoolean", IsRequired = false, Order = 3)]
        [JsonConfEditor(Label = "Property Value", HelpText = "The property value to filter with. Only objects that have this property value in their metadata are included in the analysis.\n\nIf no value is given, all objects that have the property specified in the Property setting are included.", IsRequired = false, TypeEditor = "bool")]
        [SecurityAttribute(ChangeBy = SecurityAttribute.UserLevel.VaultMember)]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].InputBoolean", JsonListMappingMode.Select)]
        public bool? Value { get; set; }

    }
}
