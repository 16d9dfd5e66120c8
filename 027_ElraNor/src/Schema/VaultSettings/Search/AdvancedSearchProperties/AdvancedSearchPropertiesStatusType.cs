/*
 * Defines four editor choices whose numbers come from declaration order: None is 0, CheckedOut 1,
 * CheckedOutTo 2 and Both 3. Inserting a member mid-list would renumber every member after it.
 */
using CyviRel.VAF.Configuration;

namespace ElraNor.Schema.VaultSettings.Search.AdvancedSearchProperties
{
    public enum AdvancedSearchPropertiesStatusType
    {
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Search_AdvancedSearchPropertiesStatusType_None")]
        None = 0,
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Search_AdvancedSearchPropertiesStatusType_CheckedOut")]
        CheckedOut,
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Search_AdvancedSearchPropertiesStatusType_CheckedOutTo")]
        CheckedOutTo,
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Search_AdvancedSearchPropertiesStatusType_Both")]
        Both
    }
}
