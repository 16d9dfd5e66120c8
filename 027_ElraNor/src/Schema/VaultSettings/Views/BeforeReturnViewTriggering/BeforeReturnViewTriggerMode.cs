/*
 * Defines three editor choices numbered 0 to 2. Always is 0, so a field of this type left unset
 * reads as Always rather than Never or SpecificViews.
 */
using CyviRel.VAF.Configuration;

namespace ElraNor.Schema.VaultSettings.Views.BeforeReturnViewTriggering
{
    public enum BeforeReturnViewTriggerMode
    {
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Views_BeforeReturnViewTriggeringMode_Always"
            )]
        Always = 0,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Views_BeforeReturnViewTriggeringMode_Never"
            )]
        Never = 1,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Views_BeforeReturnViewTriggeringMode_SpecificViews"
            )]
        SpecificViews = 2
    }
}
