/*
 * Describes one translated title entry, pairing a language code with a text property definition
 * that may not be empty. Both are mapped to an element of
 * $.MFServer.TranslatableTitles.TranslatedTitleProperties[*] in ServerJson. The mapped keys
 * languageCode and propertyDef are lower camel case, while ArrayElementGuid keeps its capitalised
 * key and is passed through ArrayElementGuidMapper.
 */
using System;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;

namespace ElraNor.Schema.VaultSettings.TranslatableTitles.TranslatedTitleProperty
{
    /// <summary>
    /// NameMember labels list items by languageCode, and neither visible field declares help text.
    /// Each new instance gets a fresh GUID string in ArrayElementGuid, which is hidden, required
    /// and cleared on copy.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "languageCode")]
    public class TranslatedTitlePropertyNode
    {
        ///<summary>
        /// Gets or sets the languageCode for the TranslatedTitleProperty item.
        ///</summary>
        [DataMember(Name = "languageCode", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "TranslatableTitles_TranslatedTitleProperties_LanguageCode")]
        [JsonMapping("ServerJson", "$.MFServer.TranslatableTitles.TranslatedTitleProperties[*].languageCode")]
        public string LanguageCode { get; set; }

        ///<summary>
        /// Gets or sets the propertyDef for the TranslatedTitleProperty item.
        ///</summary>
        [DataMember(Name = "propertyDef", EmitDefaultValue = false, Order = 99)]
        [MFPropertyDef(Datatypes = new[] { GalreNixType.MFDatatypeText }, AllowEmpty = false)]
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "TranslatableTitles_TranslatedTitleProperties_Title_property")]
        [JsonMapping("ServerJson", "$.MFServer.TranslatableTitles.TranslatedTitleProperties[*].propertyDef")]
        public MFIdentifier PropertyDef { get; set; }

        /// <summary>
        /// Gets or sets the ArrayElementGuid for the TranslatedTitleProperty item.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            TypeEditor = "guid",
            Hidden = true,
            IsRequired = true,
            ClearOnCopy = true)]
        [JsonMapping("ServerJson", "$.MFServer.TranslatableTitles.TranslatedTitleProperties[*].ArrayElementGuid")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
    }
}
