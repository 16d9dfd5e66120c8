/*
 * Holds the Boolean form of a filter condition: which property to test and the value to compare it
 * with. Both fields map into the same ObjectIndexingFilters entry of IndexJson, under
 * PropertyIdentifierBoolean and InputBoolean. UseNonPublicMembers lets the editor include
 * non-public members too.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters.PropertyAndValueDtos
{
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = nameof(PropertyAndValueBoolean), UseNonPublicMembers = true)]
    public class PropertyAndValueBoolean : IPropertyAndValueDto<bool?>
    {
        /// <summary>
        /// The picker accepts only properties of the Boolean data type, taken from both ordinary
        /// and built-in property definitions. EmitDefaultValue = false leaves the field out while
        /// it is null.
        /// </summary>
        [Security(ChangeBy = SecurityAttribute.UserLevel.Admin)]
        [MFPropertyDef(Required = false, ObjectType = typeof(bool), Datatypes = new[] { GalreNixType.MFDatatypeBoolean })]
        [MFStructureReference(RestrictReferenceTypes = new MFStructureReferenceAttribute.MFStructureReferenceType[] { MFStructureReferenceAttribute.MFStructureReferenceType.PropertyDef, MFStructureReferenceAttribute.MFStructureReferenceType.BuiltInPropertyDef }, Label = "Property", HelpText = "Select which property you want to use in filtering.")]
        [DataMember(Name = "propertyIdentifierBoolean", EmitDefaultValue = false, Order = 1)]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectIndexingFilters[*].PropertyIdentifierBoolean")]
        public MFIdentifier PropertyIdentifier { get; set; }

        /// <summary>
        /// Nullable, so "no value" stays distinct from false. Unlike PropertyIdentifier it has no
        /// EmitDefaultValue = false, so a null is still written. The editor marks it required even
        /// though the DataMember does not.
        /// </summary>
        [DataMember(Name = "inputBoolean", IsRequired = false, Order = 3)]
        [JsonConfEditor(Label = "Property Value",
            HelpText =
                "This value is used in filtering for the selected property. \n\nIf no value is specified, all objects with an empty value for that property are excluded.",
            IsRequired = true, TypeEditor = "bool")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Admin)]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectIndexingFilters[*].InputBoolean")]
        public bool? Value { get; set; }
    }
}
