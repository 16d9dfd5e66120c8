/*
 * Holds the web client's advanced quick search settings, all changeable only by administrators: an
 * on/off switch, a list of excluded property definitions, and a whitelist switch with its own
 * list. Each member has a DataMember name for serialization and a separate JsonMapping path under
 * $.VnextWeb.AdvancedQuickSearch in RegistryJson, and the two names often differ. Each list is
 * hidden in the editor when its paired switch is strictly false. The HideWhen expression finds
 * that switch among its siblings by serialized name.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Web.AdvancedQuickSearch
{
    /// <summary>
    /// All members share Order = 99, so DataContractSerializer writes them alphabetically by
    /// serialized name.
    /// </summary>
    [DataContract]
    public class AdvancedQuickSearchNode
    {
        /// <summary>
        /// Declared as bool? so that, with EmitDefaultValue = false, only null is dropped when
        /// serializing. An explicit false is still written, whereas a plain bool set to false would
        /// vanish.
        /// </summary>
        [DataMember(Name = "advancedQuickSearchEnabled", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            DefaultValue = true,
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_AdvancedQuickSearch_Enabled")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        [JsonMapping("RegistryJson", "$.VnextWeb.AdvancedQuickSearch.Enabled")]
        public bool? AdvancedQuickSearch { get; set; }

        /// <summary>
        /// Accepts only lookup and multi-select lookup property definitions and allows an empty
        /// entry. The HideWhen key is the switch's DataMember name 'advancedQuickSearchEnabled',
        /// not its C# name, so renaming one without the other breaks the hiding.
        /// </summary>
        [DataMember(Name = "excludedPropertyDefs", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            ChildName = "$$$__ChildLabel",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_AdvancedQuickSearch_ExcludedPropDefs",
            HideWhen = ".parent._children{.key == 'advancedQuickSearchEnabled' && .value === false  }")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]        
        [MFPropertyDef(AllowEmpty = true, Datatypes = new[] { GalreNixType.MFDatatypeLookup, GalreNixType.MFDatatypeMultiSelectLookup })]
        [JsonMapping("RegistryJson", "$.VnextWeb.AdvancedQuickSearch.ExcludedPropDefs")]
        public List<MFIdentifier> ExcludedPropertiesPropDefs { get; set; }

        /// <summary>
        /// Three spellings are in play here: the serialized 'isWhiteListedPropDefEnabled', the C#
        /// name and the mapped key. The whitelist's HideWhen depends on the first.
        /// </summary>
        [DataMember(Name = "isWhiteListedPropDefEnabled", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            DefaultValue = false,
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_AdvancedQuickSearch_Whitelisting_propdef_Enabled")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        [JsonMapping("RegistryJson", "$.VnextWeb.AdvancedQuickSearch.IsWhitelistingPropedefEnabled")]
        public bool? IsWhitelistingPropedefEnabled { get; set; }

        /// <summary>
        /// Uses the same data-type filter as the excluded list. The mapped key
        /// WhitelistedPropertiesPropDefs does not match the serialized name 'whiteListedPropDef'.
        /// </summary>
        [DataMember(Name = "whiteListedPropDef", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            Label = "$$$__Label",
            ChildName = "$$$__ChildLabel",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_AdvancedQuickSearch_Whitelisting_propdef",
            HideWhen = ".parent._children{.key == 'isWhiteListedPropDefEnabled' && .value === false  }")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
        [MFPropertyDef(AllowEmpty = true, Datatypes = new[] { GalreNixType.MFDatatypeLookup, GalreNixType.MFDatatypeMultiSelectLookup })]
        [JsonMapping("RegistryJson", "$.VnextWeb.AdvancedQuickSearch.WhitelistedPropertiesPropDefs")]
        public List<MFIdentifier> WhitelistedPropertiesPropDefs { get; set; }
    }
}
