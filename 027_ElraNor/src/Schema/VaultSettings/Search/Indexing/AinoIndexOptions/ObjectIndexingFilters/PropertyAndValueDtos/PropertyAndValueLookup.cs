/*
 * Describes a single-select lookup filter for object indexing. It names a lookup property, the
 * value list behind it, and the list item to match. The class-level MFValueList attribute points
 * at TargetValueList by nameof, so the item picker on Value works against that list. All three
 * members start as new MFIdentifier instances, and each maps into the IndexJson filters under
 * PropertyIdentifierLookup, LookupValueList and ValueLookup.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters.PropertyAndValueDtos
{
    /// <summary>
    /// Implements ILookupBasedPropertyAndValue rather than the generic DTO interface, and has no
    /// FilterOperator member. RefMember uses nameof, so a rename of TargetValueList carries over to
    /// this link. TargetValueList has no DataMember Name, so it serializes under its property name
    /// TargetValueList at Order 2.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = "PropertyAndValueLookup", UseNonPublicMembers = true)]
    [MFValueList(RefMember = nameof(TargetValueList), Required = false, AllowEmpty = true)]
    public class PropertyAndValueLookup : ILookupBasedPropertyAndValue
    {
        /// <summary>
        /// Restricted to the lookup datatype. Unlike the scalar DTOs, it uses IsRequired false
        /// instead of EmitDefaultValue false. The initializer gives new objects a non-null
        /// identifier, but a serializer that skips constructors on read will not run it.
        /// </summary>
        [MFPropertyDef(Required = false, Datatypes = new CyviRelAPI.GalreNixType[] { CyviRelAPI.GalreNixType.MFDatatypeLookup })]
        [DataMember(Name = "propertyIdentifierLookup", IsRequired = false, Order = 1), MFStructureReference(Label = "Property", HelpText = "Select which property you want to use in filtering.", RestrictReferenceTypes = new MFStructureReferenceAttribute.MFStructureReferenceType[] { MFStructureReferenceAttribute.MFStructureReferenceType.PropertyDef, MFStructureReferenceAttribute.MFStructureReferenceType.BuiltInPropertyDef })]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].PropertyIdentifierLookup", listMappingMode: JsonListMappingMode.StrictOrder)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        public MFIdentifier PropertyIdentifier { get; set; } = new MFIdentifier();

        /// <inheritdoc />
        [DataMember(IsRequired = false, Order = 2), MFStructureReference(Label = "Value List", HelpText = "The value list to filter with. This must match the property specified in the Property setting.", RestrictReferenceTypes = new MFStructureReferenceAttribute.MFStructureReferenceType[] { MFStructureReferenceAttribute.MFStructureReferenceType.PropertyDef, MFStructureReferenceAttribute.MFStructureReferenceType.BuiltInPropertyDef })]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].LookupValueList", listMappingMode: JsonListMappingMode.StrictOrder)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        public MFIdentifier TargetValueList { get; set; } = new MFIdentifier();

        /// <summary>
        /// Order jumps from 2 to 4, and there is no member at 3. AllowEmpty on MFValueListItem,
        /// like AllowEmpty on the class-level MFValueList, permits leaving the item unset.
        /// </summary>
        [DataMember(Name = "valueLookup", IsRequired = false, Order = 4)]
        [MFValueListItem(AllowEmpty = true)]
        [JsonConfEditor(Label = "Property Value", HelpText = "This value is used in filtering for the selected property. \n\nIf no value is specified, all objects with an empty value for that property are excluded.", IsRequired = true)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].ValueLookup", listMappingMode: JsonListMappingMode.StrictOrder)]
        public MFIdentifier Value { get; set; } = new MFIdentifier();
    }
}
