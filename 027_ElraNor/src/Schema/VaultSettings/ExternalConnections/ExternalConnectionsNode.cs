/*
 * Describes the external-connections part of the vault settings as a tree of data-contract
 * classes, with this class as its root. The root holds nested nodes for batch sizes, refresh
 * logging, whitelisting and integration, plus scalar options and two lists of child nodes.
 * DataMember gives each member its serialized name, and JsonConfEditor gives its editor label,
 * help text and default. The scalar members also carry JsonMapping, which ties each value to a key
 * under $.MFServer in the ServerJson document. Every member except ExtDbForcedRefreshType has a
 * Security attribute that sets SystemAdmin or VaultAdmin as the level allowed to change it.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using ElraNor.Schema.VaultSettings.ExternalConnections.Whitelisting;

namespace ElraNor.Schema.VaultSettings.ExternalConnections
{
#region UNUSUAL_SERVER_OPTIONS
    /// <summary>
    /// Every member uses Order 99, so the data contract rules order them alphabetically by name.
    /// EmitDefaultValue = false leaves out null references, false booleans and zero integers when
    /// the class is serialized.
    /// </summary>
    [DataContract()]
    public class ExternalConnectionsNode
    {
	   /// <summary>
	   /// This stays null until it is assigned, and while it is null it is left out of the output.
	   /// Only SystemAdmin may change it.
	   /// </summary>
	   [DataMember(Name = "batchSizes", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_BatchSizes")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public BatchSizes.BatchSizesNode BatchSizes { get; set; }

	   /// <summary>
	   /// The ShowWhen expression is true when the parent has a 'refreshLog' child whose value is
	   /// truthy, an empty string, false, 0 or of length 0. So a key that is present but empty
	   /// still counts.
	   /// </summary>
	   [DataMember(Name = "refreshLog", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_RefreshLog", ShowWhen = ".parent._children{.key == 'refreshLog' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public RefreshLog.RefreshLogNode RefreshLog { get; set; }

	   /// <summary>
	   /// The node has no mapping of its own; its children map themselves under
	   /// $.MFServer.ExternalConnectionWhiteList.
	   /// </summary>
	   [DataMember(Name = "whitelisting", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Whitelisting")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public WhitelistingNode Whitelisting { get; set; }

	   /// <summary>
	   /// The CLR default and the editor default are both false, and a false value is not written
	   /// to the contract output.
	   /// </summary>
	   [DataMember(Name = "disableOleDbPluginInstall", Order = 99, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_DisableOleDbPluginInstall", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.DisableOleDbPluginInstall", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public bool DisableOleDbPluginInstall { get; set; }

	   /// <summary>
	   /// The editor default is true, but the CLR default of a bool is false. Because
	   /// EmitDefaultValue is false, setting this to false drops the key from the contract output,
	   /// while true writes it.
	   /// </summary>
	   [DataMember(Name = "extDBAllowEmptyRecordset", Order = 99, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ExtDBAllowEmptyRecordset", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.ExtDBAllowEmptyRecordset", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public bool ExtDBAllowEmptyRecordset { get; set; }

	   [DataMember(Name = "skipSubitemsWithoutOwners", Order = 99, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_SkipSubitemsWithoutOwners", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.SkipSubitemsWithoutOwners", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public bool SkipSubitemsWithoutOwners { get; set; }

	   /// <summary>
	   /// Hidden = true keeps this out of the editor, but it is still mapped to its server key with
	   /// a default of true.
	   /// </summary>
	   [DataMember(Name = "cancelRefreshWhenNewTriggered", Order = 99, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(Hidden = true, DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.CancelRefreshWhenNewTriggered", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public bool CancelRefreshWhenNewTriggered { get; set; }

	   /// <summary>
	   /// Besides VaultAdmin security, this member is tagged with the feature name CFO207_iPaaS.
	   /// </summary>
	   [DataMember(Name = "integration", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_Integration")]
        [Feature("CFO207_iPaaS")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        public IntegrationPlatform.IntegrationPlatformNode Integration { get; set; }

	   /// <summary>
	   /// The property starts as ForcedRefreshMode.DoNotForce, while the editor default is given as
	   /// the display string "Do not force". Keep the two in step if either changes.
	   /// </summary>
	   [DataMember(Name = "extDbForcedRefreshType", Order = 99, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ExtDbForcedRefreshType", DefaultValue = "Do not force")]
        [JsonMapping("ServerJson", "$.MFServer.ExtDBForcedRefreshType", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        public ForcedRefreshMode ExtDbForcedRefreshType { get; set; } = ForcedRefreshMode.DoNotForce;

	   /// <summary>
	   /// The initializer and the editor DefaultValue are both 90000, so a new node matches what
	   /// the editor shows. Since the value is nonzero, it is always written out. Read as seconds,
	   /// 90000 is 25 hours.
	   /// </summary>
	   [DataMember(Name = "timeoutFullRefresh", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_TimeoutForFullRefreshInSeconds", DefaultValue = 90000)]
        [JsonMapping("ServerJson", "$.MFServer.TimeoutForFullRefreshOfExternalObjectType", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public int TimeoutForFullRefreshInSeconds { get; set; } = 90000;

	   /// <summary>
	   /// Read as seconds, 900 is 15 minutes, one hundredth of the full-refresh timeout. As with
	   /// the full timeout, the initializer and the editor default must stay equal.
	   /// </summary>
	   [DataMember(Name = "timeoutQuickRefresh", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_TimeoutForQuickRefreshInSeconds", DefaultValue = 900)]
        [JsonMapping("ServerJson", "$.MFServer.TimeoutForQuickRefreshOfExternalObjectType", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public int TimeoutForQuickRefreshInSeconds { get; set; } = 900;

	   /// <summary>
	   /// The private setter means callers fill the list in place instead of replacing it.
	   /// ChildName supplies the label shown for each item.
	   /// </summary>
	   [DataMember(Name = "objectTypes", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_ObjectTypes")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public List<ObjectTypes.ObjectTypesNode> ObjectTypes { get; private set; } = new List<ObjectTypes.ObjectTypesNode>();

	   /// <summary>
	   /// Each QuickRefreshNode item maps to one entry of $.MFServer.QuickRefreshSelects.
	   /// </summary>
	   [DataMember(Name = "quickRefresh", Order = 99, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalConnections_QuickRefresh")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
        public List<QuickRefresh.QuickRefreshNode> QuickRefresh { get; private set; } = new List<QuickRefresh.QuickRefreshNode>();
    }
#endregion UNUSUAL_SERVER_OPTIONS
}
