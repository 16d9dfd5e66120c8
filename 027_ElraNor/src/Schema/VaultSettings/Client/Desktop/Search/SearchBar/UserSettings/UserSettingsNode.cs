/*
 * Holds the search bar's per-user values: four free-text strings, an integer flag set and two
 * nullable switches, each mapped to a path under $.MFShell.SearchBar in the RegistryJson target.
 * Every member starts null and is skipped on write until assigned.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Search.SearchBar.UserSettings
{
    [DataContract]
    public class UserSettingsNode
    {
        /// <summary>
        /// Free text with no editor default; null is skipped, but an empty string is not null and
        /// is written.
        /// </summary>
        [DataMember(Name = "extReposToSearch", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_UserSettings_ExtReposToSearch")]
        [JsonMapping("RegistryJson", "$.MFShell.SearchBar.ExtReposToSearch")]
        public string ExtReposToSearch { get; set; } = null;

        /// <summary>
        /// Integer editor with DefaultValue 0; because the type is int?, an assigned 0 is written,
        /// and only null is left out.
        /// </summary>
        [DataMember(Name = "fullTextSearchFlags", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_UserSettings_FullTextSearchFlags", DefaultValue = 0)]
        [JsonMapping("RegistryJson", "$.MFShell.SearchBar.FullTextSearchFlags")]
        public int? FullTextSearchFlags { get; set; } = null;

        /// <summary>
        /// Null leaves the member out, while false and true are both written.
        /// </summary>
        [DataMember(Name = "includeCollectionsWithDocuments", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_UserSettings_IncludeCollectionsWithDocuments", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.SearchBar.IncludeCollectionsWithDocuments")]
        public bool? IncludeCollectionsWithDocuments { get; set; } = null;

        /// <summary>
        /// Held as a string rather than a number, unlike DefaultSearchOnlyObjectTypeId in
        /// DefaultSearchOptionsNode, so no numeric check applies to it here.
        /// </summary>
        [DataMember(Name = "objectType", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_UserSettings_ObjectType")]
        [JsonMapping("RegistryJson", "$.MFShell.SearchBar.ObjectType")]
        public string ObjectType { get; set; } = null;

        /// <summary>
        /// The mapped path spells the key QSStrings while the data member name is qsStrings; each
        /// side keeps its own casing.
        /// </summary>
        [DataMember(Name = "qsStrings", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_UserSettings_QsStrings")]
        [JsonMapping("RegistryJson", "$.MFShell.SearchBar.QSStrings")]
        public string QsStrings { get; set; } = null;

        /// <summary>
        /// Stored as an opaque string; nothing in this node parses or checks its content.
        /// </summary>
        [DataMember(Name = "searchRefinementClassDropDownState", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_UserSettings_SearchRefinementClassDropDownState")]
        [JsonMapping("RegistryJson", "$.MFShell.SearchBar.SearchRefinementClassDropDownState")]
        public string SearchRefinementClassDropDownState { get; set; } = null;

        /// <summary>
        /// Shares its key name with DefaultSearchWithinThisFolder in DefaultSearchOptionsNode but
        /// maps to its own path, so the two are set independently.
        /// </summary>
        [DataMember(Name = "searchWithinThisFolder", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_UserSettings_SearchWithinThisFolder", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.SearchBar.SearchWithinThisFolder")]
        public bool? SearchWithinThisFolder { get; set; } = null;
    }
}
