using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.TranslatableTitles
{
    /// <summary>
    /// Holds translatable title settings.
    /// </summary>
    [DataContract]
    public class TranslatableTitlesNode
    {
        /// <summary>
        /// The object types whose title properties shall be translatable.
        /// </summary>
        [DataMember(Name = "objectTypes", EmitDefaultValue = false, Order = 99)]
        [MFObjType(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "TranslatableTitles_TranslatedObjectTypes", ChildName = "$$$__ChildLabel")]
        [JsonMapping("ServerJson", "$.MFServer.TranslatableTitles.TranslatedObjectTypes", JsonListMappingMode.Scalar)]
        public List<MFIdentifier> TranslatableObjectTypes { get; private set; }

        /// <summary>
        /// The list of properties to translate instead of the title.
        /// </summary>
        [DataMember(Name = "translatedTitleProperties", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "TranslatableTitles_TranslatedTitleProperties", ChildName = "$$$__ChildLabel")]
        public List<TranslatedTitleProperty.TranslatedTitlePropertyNode> TranslatedTitleProperties { get; private set; }
    }
}
