/*
 * Lists the ways a view level can search for latest versions, with explicit integer values 0
 * through 7, and tags each choice with a configuration-editor attribute. Every member carries the
 * same Label text, so each member's own text comes from its ResourceIdPrefix, which joins the
 * settings path with the member name.
 */
using Newtonsoft.Json;
using CyviRel.VAF.Configuration;

namespace ElraNor.Schema.VaultSettings.Views.QueryOptions.ByView.ByLevel
{
    public enum LatestVersionSearchMode
    {
        /// <summary>
        /// Undefined takes 0, which is the default value of any field of this enum that is never
        /// set.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Views_QueryOptions_ByView_Levels_LatestVersionSearchMode_Undefined")]
        Undefined = 0,
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Views_QueryOptions_ByView_Levels_LatestVersionSearchMode_CheckedInOnly")]
        CheckedInOnly = 1,
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Views_QueryOptions_ByView_Levels_LatestVersionSearchMode_CheckedInOrOutToMe")]
        CheckedInOrOutToMe = 2,
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Views_QueryOptions_ByView_Levels_LatestVersionSearchMode_CheckedInOrInitialOutToMe")]
        CheckedInOrInitialOutToMe = 3,
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Views_QueryOptions_ByView_Levels_LatestVersionSearchMode_CheckedOutToMe")]
        CheckedOutToMe = 4,
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Views_QueryOptions_ByView_Levels_LatestVersionSearchMode_InitialCheckedOutToMe")]
        InitialCheckedOutToMe = 5,
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Views_QueryOptions_ByView_Levels_LatestVersionSearchMode_CheckedInAndOut")]
        CheckedInAndOut = 6,
        /// <summary>
        /// Omit comes last at 7. Because every value is written out, reordering the members keeps
        /// each one's integer value.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Views_QueryOptions_ByView_Levels_LatestVersionSearchMode_Omit")]
        Omit = 7,
    }
}
