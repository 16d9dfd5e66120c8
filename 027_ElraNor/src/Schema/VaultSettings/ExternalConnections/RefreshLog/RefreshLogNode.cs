/*
 * Groups the refresh-logging options for external object types: a log directory, a verbose-logging
 * flag and a list of object types. Each value maps to a key under $.MFServer.Options in
 * ServerJson.
 */
namespace ElraNor.Schema.VaultSettings.ExternalConnections.RefreshLog
{
    #region DEVELOPER_CUSTOMIZABLE
    using CyviRel.VAF.Configuration;
    using CyviRel.VAF.Configuration.JsonEditor;
    using CyviRel.VAF.Configuration.AdminConfigurations;
    using CyviRel.VAF.Configuration.JsonMapping;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    #endregion DEVELOPER_CUSTOMIZABLE

    [DataContract()]
    public class RefreshLogNode
    {
        #region DEVELOPER_CUSTOMIZABLE
        /// <summary>
        /// The mask ^\S.*\S$ needs at least two characters, with no whitespace at either end. For
        /// example, "C:\Logs" matches, while " C:\Logs" and the single character "D" do not.
        /// </summary>
        [DataMember(Name = "externalObjectTypeRefreshLogDir", Order = 99, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_RefreshLog_ExternalObjectTypeRefreshLogDir", RegExMask = @"^\S.*\S$")]
        [JsonMapping("ServerJson", "$.MFServer.Options.ExternalObjectTypeRefreshLogDir", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        public String ExternalObjectTypeRefreshLogDir { get; set; }

	   /// <summary>
	   /// Because this is a nullable bool, only null is left out of the output; an explicit false
	   /// is still written.
	   /// </summary>
	   [DataMember(Name = "enableVerboseLoggingExternalObjectTypes", Order = 99, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_RefreshLog_EnableVerboseLoggingExternalObjectTypes", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.Options.EnableVerboseLoggingExternalObjectTypes", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        public bool? EnableVerboseLoggingExternalObjectTypes { get; set; }

        /// <summary>
        /// AllowEmpty and AllowObjTypes are set on the value-list attribute. The list starts empty
        /// and can only be filled in place.
        /// </summary>
        [DataMember(Name = "loggingEnabledForExternalObjectTypes", Order = 99, EmitDefaultValue = false)]
        [MFValueList(AllowEmpty = true, AllowObjTypes = true)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_RefreshLog_LoggingEnabledForExternalObjectTypes")]
        [JsonMapping("ServerJson", "$.MFServer.Options.LoggingEnabledForExternalObjectTypes", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        public List<MFIdentifier> LoggingEnabledForExternalObjectTypes { get; private set; } = new List<MFIdentifier>();
        #endregion DEVELOPER_CUSTOMIZABLE
    }
}
