/*
 * Describes a multi-select lookup filter for object indexing: the lookup property, its value list,
 * and the list item to match. The class-level MFValueList attribute refers to TargetValueList by
 * nameof, which ties the Value item picker to that list. The members start as fresh MFIdentifier
 * objects and are bound into the IndexJson filters under PropertyIdentifierMSLookup,
 * MSLookupValueList and ValueMSLookup. Serialization order is 1, 2, then 4.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters.PropertyAndValueDtos
{
    /// <summary>
    /// Implements ILookupBasedPropertyAndValue and, like the single-select lookup DTO, has no
    /// FilterOperator. AllowEmpty and Required false let the value list stay unset.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = "PropertyAndValueMultiSelectLookup", UseNonPublicMembers = true)]
    [MFValueList(RefMember = nameof(TargetValueList), Required = false, AllowEmpty = true)]
    public class PropertyAndValueMultiSelectLookup : ILookupBasedPropertyAndValue
    {
        /// <summary>
        /// The data member name here starts with an uppercase letter, PropertyIdentifierMSLookup,
        /// and serialized data must use that exact casing. Only multi-select lookup properties are
        /// accepted. The initializer avoids null on construction, but not after a
        /// constructor-skipping deserialize.
        /// </summary>
        [MFPropertyDef(Required = false, Datatypes = new CyviRelAPI.GalreNixType[] { CyviRelAPI.GalreNixType.MFDatatypeMultiSelectLookup })]
        [DataMember(Name = "PropertyIdentifierMSLookup", IsRequired = false, Order = 1), MFStructureReference(Label = "Property", HelpText = "Select which property you want to use in filtering.", RestrictReferenceTypes = new MFStructureReferenceAttribute.MFStructureReferenceType[] { MFStructureReferenceAttribute.MFStructureReferenceType.PropertyDef, MFStructureReferenceAttribute.MFStructureReferenceType.BuiltInPropertyDef })]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].PropertyIdentifierMSLookup", listMappingMode: JsonListMappingMode.StrictOrder)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        public MFIdentifier PropertyIdentifier { get; set; } = new MFIdentifier();

        /// <inheritdoc />
        [DataMember(IsRequired = false, Order = 2), MFStructureReference(Label = "Value List(Multi-Select)", HelpText = "The value list to filter with. This must match the property specified in the Property setting.", RestrictReferenceTypes = new MFStructureReferenceAttribute.MFStructureReferenceType[] { MFStructureReferenceAttribute.MFStructureReferenceType.PropertyDef, MFStructureReferenceAttribute.MFStructureReferenceType.BuiltInPropertyDef })]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].MSLookupValueList", listMappingMode: JsonListMappingMode.StrictOrder)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        public MFIdentifier TargetValueList { get; set; } = new MFIdentifier();

        /// <summary>
        /// Holds a single MFIdentifier, so this DTO stores one list item even though the property
        /// is multi-select. With no member at Order 3, it is written after TargetValueList, which
        /// uses its default data member name.
        /// </summary>
        [DataMember(Name = "valueMSLookup", IsRequired = false, Order = 4)]
        [MFValueListItem(AllowEmpty = true)]
        [JsonConfEditor(Label = "Property Value", HelpText = "This value is used in filtering for the selected property. \n\nIf no value is specified, all objects with an empty value for that property are excluded.", IsRequired = true)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultManagement_Supporter)]
        [JsonMapping(sourceName: "IndexJson", relativeToPath: "$.Indices[*].ObjectIndexingFilters[*].ValueMSLookup", listMappingMode: JsonListMappingMode.StrictOrder)]
        public MFIdentifier Value { get; set; } = new MFIdentifier();
    }
}
