/*
 * Describes one entry of the quick-refresh list: an object type paired with its own SQL text. Both
 * values map into the same element of the $.MFServer.QuickRefreshSelects array, and a per-instance
 * GUID identifies that element.
 */
namespace ElraNor.Schema.VaultSettings.ExternalConnections.QuickRefresh
{
    #region DEVELOPER_CUSTOMIZABLE
    using CyviRel.VAF.Configuration;
    using CyviRel.VAF.Configuration.JsonEditor;
    using CyviRel.VAF.Configuration.AdminConfigurations;
    using CyviRel.VAF.Configuration.JsonMapping;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Runtime.Serialization;

    #endregion DEVELOPER_CUSTOMIZABLE

    /// <summary>
    /// NameMember refers to the serialized name "objectType", so it must match the DataMember name
    /// on ObjectType if either is renamed.
    /// </summary>
    [DataContract()]
    [JsonConfEditor(
            NameMember = "objectType",
            HelpText = "Individual external object types for which to use a separately defined SELECT statement."
        )]
    public class QuickRefreshNode
    {
        #region DEVELOPER_CUSTOMIZABLE
        /// <summary>
        /// Order 1 puts this member ahead of the Order 99 members when serialized.
        /// </summary>
        [DataMember(Name = "objectType", Order = 1, EmitDefaultValue = false)]
        [MFObjType]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_QuickRefresh_ObjectType")]
        [JsonMapping("ServerJson", "$.MFServer.QuickRefreshSelects[*].ObjectTypeID", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        public MFIdentifier ObjectType { get; set; }

        [DataMember(Name = "sql", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_QuickRefresh_Sql")]
        [JsonMapping("ServerJson", "$.MFServer.QuickRefreshSelects[*].SQL", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        public String Sql { get; set; }

	   /// <summary>
	   /// Each new instance gets a fresh GUID string in the 36-character hyphenated form.
	   /// ClearOnCopy, IsRequired and the ArrayElementGuidMapper are attached to this value.
	   /// </summary>
	   [DataMember(Name = "arrayElementGuid", Order = 99, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("ServerJson", "$.MFServer.QuickRefreshSelects[*].ArrayElementGuid", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public String ArrayElementGuid { get; set; } = System.Guid.NewGuid().ToString();
        #endregion DEVELOPER_CUSTOMIZABLE
    }
}
