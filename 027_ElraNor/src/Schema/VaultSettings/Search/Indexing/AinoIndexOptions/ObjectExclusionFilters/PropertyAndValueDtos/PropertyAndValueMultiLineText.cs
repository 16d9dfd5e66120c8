/*
 * Holds one multi-line text property condition for an object exclusion filter: the property to
 * test and, optionally, the text to match. ObjectExclusionFilterNode keeps an instance in
 * MultiLineTextPropertyAndValueSelections, and the editor shows it only when the node's data type
 * is 'MultiLineText'. Each member is serialized under its DataMember name and is also mapped into
 * the IndexJson document under $.Indices[*].ObjectExclusionFilters[*] with different casing, so a
 * rename has to be made in both attributes.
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
    /// NameMember is a string literal rather than nameof, so renaming this class does not change it
    /// and the literal does not match the class name. T is string, and Value is null until set. As
    /// in the Boolean variant there is no operator, and members serialize at Order 1 and 3.
    /// </summary>
    [Serializable]
    [DataContract]
    [JsonConfEditor(NameMember = "PropertyAndValueMultieLineText", UseNonPublicMembers = true)]
    public class PropertyAndValueMultiLineText : IPropertyAndValueDto<string>
    {

        /// <summary>
        /// Defines the property used in the seach that filters
        /// </summary>
        [SecurityAttribute(ChangeBy = SecurityAttribute.UserLevel.VaultMember)]
        [DataMember(Name = "propertyIdentifierMLText", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "Property", HelpText = "The property to filter with. Only objects that have this property in their metadata are included in the analysis.", IsRequired = false)]
        [MFPropertyDef(Required = false, ObjectType = typeof(string), Datatypes = new GalreNixType[] { GalreNixType.MFDatatypeMultiLineText })]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].PropertyIdentifierMLText", JsonListMappingMode.Select)]
        public MFIdentifier PropertyIdentifier { get; set; }

        /// <summary>
        /// Value for the multiline text filter
        /// </summary>
        [DataMember(Name = "inputMLText", IsRequired = false, Order = 3)]
        [JsonConfEditor(Label = "Property Value", HelpText = "The property value to filter with. Only objects that have this property value in their metadata are included in the analysis.\n\nIf no value is given, all objects that have the property specified in the Property setting are included.", IsRequired = false, TypeEditor = "multiLineString")]
        [SecurityAttribute(ChangeBy = SecurityAttribute.UserLevel.VaultMember)]
        [JsonMapping("IndexJson", "$.Indices[*].ObjectExclusionFilters[*].InputMLText", JsonListMappingMode.Select)]
        public string Value { get; set; }

    }
}
