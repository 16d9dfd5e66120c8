/*
 * Lists the synchronization plugin kinds offered in the editor, numbered 0 to 3. None is 0, which
 * is also the value of an unset field. Each member pairs a Label with a ResourceIdPrefix and has
 * no HelpText.
 */
using CyviRel.VAF.Configuration;

namespace ElraNor.Schema.VaultSettings.UserGroups.SynchronizationPlugins
{
    public enum PluginType
    {
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "SynchronizationPluginSettings_PluginType_None"
            )]
        None = 0,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "SynchronizationPluginSettings_PluginType_AzureAD"
            )]
        AzureAd = 1,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "SynchronizationPluginSettings_PluginType_Okta"
            )]
        Okta = 2,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "SynchronizationPluginSettings_PluginType_LDAP"
            )]
        Ldap = 3,
    }
}
