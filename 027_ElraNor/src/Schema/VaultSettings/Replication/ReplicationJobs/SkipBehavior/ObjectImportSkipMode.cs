/*
 * Defines four selectable values with explicit numbers 0 to 3. Each member carries a
 * JsonConfEditor attribute with the same Label and HelpText strings and a ResourceIdPrefix that
 * ends in the member's own name. Because every number is written out, reordering members leaves
 * each value unchanged.
 */
using CyviRel.VAF.Configuration;

namespace ElraNor.Schema.VaultSettings.Replication.ReplicationJobs.SkipBehavior
{
    public enum ObjectImportSkipMode
    {
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Replication_ObjectImportSkipMode_Undefined"
        )]
        Undefined = 0,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Replication_ObjectImportSkipMode_AllowAll"
        )]
        AllowAll = 1,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Replication_ObjectImportSkipMode_DenyAll"
        )]
        DenyAll = 2,
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Replication_ObjectImportSkipMode_Custom"
        )]
        Custom = 3
    }
}
