/*
 * Lists master storage tuning values: timeouts, block and blob sizes, and version time limits.
 * Each is an int? mapped to a key under $.MFServer.MasterStorage. Every member needs the
 * SystemSettings level to change and keeps its editor default in its attribute. An unset member
 * stays null and is omitted from serialization.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.MasterStorage
{
    /// <summary>
    /// With every member at Order 99, DataContractSerializer writes them alphabetically by data
    /// member name, so the serialized order differs from the declaration order here.
    /// </summary>
    [DataContract]
    public class MasterStorageNode
    {
        /// <summary>
        /// The editor default is 0, as for the resolve and send timeouts below. A null is omitted,
        /// but an explicit 0 is still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "connectTimeout", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.MasterStorage.ConnectTimeout", JsonListMappingMode.None)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "MasterStorage_ConnectTimeout", DefaultValue = 0)]
        [Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemSettings)]
        public int? ConnectTimeout { get; set; }

        /// <summary>
        /// The default 4194304 equals 4 × 1024 × 1024. As an int?, the value can hold at most
        /// 2147483647.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "blockSize", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.MasterStorage.BlockSize", JsonListMappingMode.None)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "MasterStorage_BlockSize", DefaultValue = 4194304)]
        [Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemSettings)]
        public int? BlockSize { get; set; }

        /// <summary>
        /// This is the only member here without a DefaultValue, so the editor offers no default for
        /// it.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "receiveTimeout", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.MasterStorage.ReceiveTimeout", JsonListMappingMode.None)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "MasterStorage_ReceiveTimeout")]
        [Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemSettings)]
        public int? ReceiveTimeout { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "resolveTimeout", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.MasterStorage.ResolveTimeout", JsonListMappingMode.None)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "MasterStorage_ResolveTimeout", DefaultValue = 0)]
        [Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemSettings)]
        public int? ResolveTimeout { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "sendTimeout", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.MasterStorage.SendTimeout", JsonListMappingMode.None)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "MasterStorage_SendTimeout", DefaultValue = 0)]
        [Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemSettings)]
        public int? SendTimeout { get; set; }

        /// <summary>
        /// The default 33554432 is 32 × 1024 × 1024, eight times the default block size above.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "maxSingleOperationBlobSize", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.MasterStorage.MaxSingleOperationBlobSize", JsonListMappingMode.None)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "MasterStorage_MaxSingleOperationBlobSize", DefaultValue = 33554432)]
        [Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemSettings)]
        public int? MaxSingleOperationBlobSize { get; set; }

        /// <summary>
        /// Per the key name, the default 600 is in seconds, which is ten minutes.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "versionCheckIntervalSeconds", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.MasterStorage.VersionCheckIntervalSeconds", JsonListMappingMode.None)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "MasterStorage_VersionCheckIntervalSeconds", DefaultValue = 600)]
        [Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemSettings)]
        public int? VersionCheckIntervalSeconds { get; set; }

        /// <summary>
        /// The key name gives minutes, so the default 40 is forty minutes.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "automaticVersionTimeLimitMinutes", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.MasterStorage.AutomaticVersionTimeLimitMinutes", JsonListMappingMode.None)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "MasterStorage_AutomaticVersionTimeLimitMinutes", DefaultValue = 40)]
        [Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemSettings)]
        public int? AutomaticVersionTimeLimitMinutes { get; set; }

        /// <summary>
        /// By the key name, the default 720 minutes is twelve hours, eighteen times the automatic
        /// version limit above.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "discardTimeLimitMinutes", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.MasterStorage.DiscardTimeLimitMinutes", JsonListMappingMode.None)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "MasterStorage_DiscardTimeLimitMinutes", DefaultValue = 720)]
        [Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemSettings)]
        public int? DiscardTimeLimitMinutes { get; set; }
    }
}
