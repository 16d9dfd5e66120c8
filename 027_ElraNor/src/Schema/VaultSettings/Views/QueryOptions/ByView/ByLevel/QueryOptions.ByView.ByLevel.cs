/*
 * Defines four editor choices for how folder levels are listed, numbered 0 to 3 in declaration
 * order. Dynamic is 0 and is what an unset field of this type holds. Each member sets a Label and
 * a ResourceIdPrefix that ends in the member's own name.
 */
using CyviRel.VAF.Configuration;

namespace ElraNor.Schema.VaultSettings.Views.QueryOptions.ByView.ByLevel
{
    public enum FolderListingMethod
    {          
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Views_QueryOptions_ByView_Levels_FolderListingMethod_Dynamic"
            )]
        Dynamic = 0,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Views_QueryOptions_ByView_Levels_FolderListingMethod_TestEachValue"
            )]
        TestEachValue = 1,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Views_QueryOptions_ByView_Levels_FolderListingMethod_GetValuesByDistinctUse"
            )]
        GetValuesByDistinctUse = 2,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Views_QueryOptions_ByView_Levels_FolderListingMethod_TestEachValueWithSeparateQueries"
            )]
        TestEachValueWithSeparateQueries = 3
    }
}
