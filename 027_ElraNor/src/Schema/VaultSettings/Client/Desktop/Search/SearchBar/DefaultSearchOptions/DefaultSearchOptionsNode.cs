/*
 * Holds the search bar's default options: an object type id and four nullable flags, each mapped
 * to a path under $.MFShell.SearchBar in the RegistryJson target. All start null and are dropped
 * from serialized data until assigned, so an unset option is simply absent.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Search.SearchBar.DefaultSearchOptions
{
    [DataContract]
    public class DefaultSearchOptionsNode
    {
        /// <summary>
        /// Uses the integer editor with no DefaultValue; the mapped path ends in ObjectTypeID, a
        /// casing that differs from the property name, so keep it exactly when editing the path.
        /// </summary>
        [DataMember(Name = "defaultSearchOnlyObjectTypeId", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchOnlyObjectTypeId")]
        [JsonMapping("RegistryJson", "$.MFShell.SearchBar.DefaultSearchOnlyObjectTypeID")]
        public int? DefaultSearchOnlyObjectTypeId { get; set; } = null;

        /// <summary>
        /// The editor default here is true, unlike the two options below; a stored false is still
        /// written, since only null is skipped.
        /// </summary>
        [DataMember(Name = "defaultStemmingEnabled", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultStemmingEnabled", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.MFShell.SearchBar.DefaultStemmingEnabled")]
        public bool? DefaultStemmingEnabled { get; set; } = null;

        /// <summary>
        /// Editor default false; null, false and true are three distinct states, and only null
        /// leaves the member out.
        /// </summary>
        [DataMember(Name = "defaultSearchOnlyCurrentVault", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchOnlyCurrentVault", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.SearchBar.DefaultSearchOnlyCurrentVault")]
        public bool? DefaultSearchOnlyCurrentVault { get; set; } = null;

        /// <summary>
        /// Maps to its own path, apart from SearchWithinThisFolder in UserSettingsNode, so the two
        /// values are set independently.
        /// </summary>
        [DataMember(Name = "defaultSearchWithinThisFolder", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_DefaultSearchOptions_DefaultSearchWithinThisFolder", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.SearchBar.DefaultSearchWithinThisFolder")]
        public bool? DefaultSearchWithinThisFolder { get; set; } = null;

        /// <summary>
        /// Editor default true, matching DefaultStemmingEnabled; as with every member here, null
        /// means unset and emits nothing.
        /// </summary>
        [DataMember(Name = "searchWithinViewEnabledInBuiltInViews", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_DefaultSearchOptions_SearchWithinViewEnabledInBuiltInViews", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.MFShell.SearchBar.SearchWithinViewEnabledInBuiltInViews")]
        public bool? SearchWithinViewEnabledInBuiltInViews { get; set; } = null;
    }
}
