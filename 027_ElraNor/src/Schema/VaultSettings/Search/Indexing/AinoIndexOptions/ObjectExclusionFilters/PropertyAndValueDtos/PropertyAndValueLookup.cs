/*
 * Holds one lookup property condition for an object exclusion filter: the lookup property, the
 * value list its items come from, and an optional item to match. ObjectExclusionFilterNode keeps
 * an instance in LookupPropertyAndValueSelections, and the editor shows it only when the node's
 * data type is 'Lookup'. Each member is serialized through its DataMember attribute and is also
 * mapped into the IndexJson document under $.Indices[*].ObjectExclusionFilters[*]. Unlike the
 * scalar variants, all three members start as new MFIdentifier instances rather than null.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectExclusionFilters.PropertyAndValueDtos
{
    /// <summary>
    /// The class-level MFValueList attribute names TargetValueList as its RefMember, which ties the
    /// value-list reference to that property. Renaming TargetValueList is caught by nameof, but
    /// removing it breaks the link. The class implements both ILookupBasedPropertyAndValue and
    /// IPropertyAndValueDto&lt;MFIdentifier&gt;, and Value is an MFIdentifier rather than a
    /// nullable scalar. TargetValueList's DataMember has no Name, so it serializes under its member
    /// name. The orders are 1, 2 and 4, with nothing at 3. None of the members sets
    /// EmitDefaultValue = false, so all three are always written.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = nameof(PropertyAndValueLookup), UseNonPublicMembers = true)]
    [MFValueList(RefMember = nameof(TargetValueList), Required = false, AllowEmpty = true)]
    public class PropertyAndValueLookup : ILookupBasedPropertyAndValue, IPropertyAndValueDto<MFIdentifier>
    {

        /// <summary>
        /// Defines the property used in the seach that filters
        /// </summary>
        [SecurityAttribute(ChangeBy = SecurityAttribute.UserLevel.VaultMember)]
        [DataMember(Name = "propertyIdentifierLookup", IsRequired = false, Order = 1)]
        [JsonConfEditor(Label = "Property", HelpText = "The property to filter with. Only objects that have this property in their metadata are included in the analysis.", IsRequired = false)]
        [MFPropertyDef(Required = false, Datatypes = new GalreNixType[] { GalreNixType.MFDatatypeLookup })]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].PropertyIdentifierLookup", JsonListMappingMode.Select)]
        public MFIdentifier PropertyIdentifier { get; set; } = new MFIdentifier();

        /// <summary>
        /// Value list Id for the lookup value filter
        /// </summary>
        [DataMember(IsRequired = false, Order = 2)]
        [MFStructureReference(Label = "Value List", RestrictReferenceTypes = new MFStructureReferenceAttribute.MFStructureReferenceType[] { MFStructureReferenceAttribute.MFStructureReferenceType.MFValueListReferenceTypeObject, MFStructureReferenceAttribute.MFStructureReferenceType.MFValueListReferenceTypeObjectTypeValueList }, HelpText = "The value list to filter with. This must match the property specified in the Property setting.")]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].LookupValueList", JsonListMappingMode.Select)]
        [SecurityAttribute(ChangeBy = SecurityAttribute.UserLevel.VaultMember)]
        public MFIdentifier TargetValueList { get; set; } = new MFIdentifier();

        /// <summary>
        /// Lookup value to filter with.
        /// </summary>
        [DataMember(Name = "valueLookup", IsRequired = false, Order = 4)]
        [MFValueListItem(AllowEmpty = true)]
        [JsonConfEditor(Label = "Property Value", HelpText = "The property value to filter with. Only objects that have this property value in their metadata are included in the analysis.\n\nIf no value is given, all objects that have the property specified in the Property setting are included.", IsRequired = false)]
        [SecurityAttribute(ChangeBy = SecurityAttribute.UserLevel.VaultMember)]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].ValueLookup", JsonListMappingMode.Select)]
        public MFIdentifier Value { get; set; } = new MFIdentifier();


    }
}
