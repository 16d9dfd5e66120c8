/*
 * Groups blob storage connection settings, each mapped to a single value under the BlobStorage
 * object of the ServerJson target. The timeout and size members are nullable integers that a vault
 * owner may change. The import token members require a system administrator. Import tokens appear
 * in two forms: a single hidden token string and a list of SasTokenNode items, each with its own
 * URI and GUID. The Order values put the six Order 99 members first, then the single token at 101,
 * then the list at 102.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VAF = CyviRel.VAF;

namespace ElraNor.Schema.VaultSettings.BlobStorage
{
    using ElraNor.Schema.VaultSettings.BlobStorage.SasTokens;

    [DataContract]
    public class BlobStorageNode
    {
        /// <summary>
        /// Because the type is int?, null is omitted on output but an explicit 0 is written. The
        /// editor's default of 0 is therefore a real stored value, not an absent one.
        /// </summary>
        [DataMember(Name = "connectTimeout", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "BlobStorage_ConnectTimeout",
            DefaultValue = 0)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.BlobStorage.ConnectTimeout", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [VAF.Configuration.Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.VaultOwner)]
        public int? ConnectTimeout { get; set; }

        /// <summary>
        /// Null means unset and is omitted on output. A value equal to the editor default, 4194304,
        /// is written like any other number.
        /// </summary>
        [DataMember(Name = "blockSize", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "BlobStorage_BlockSize",
            DefaultValue = 4194304)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.BlobStorage.BlockSize", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [VAF.Configuration.Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.VaultOwner)]
        public int? BlockSize { get; set; }

        /// <summary>
        /// Unlike the other timeouts, this one gives the editor no default value.
        /// </summary>
        [DataMember(Name = "receiveTimeout", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "BlobStorage_ReceiveTimeout")]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.BlobStorage.ReceiveTimeout", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [VAF.Configuration.Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.VaultOwner)]
        public int? ReceiveTimeout { get; set; }

        [DataMember(Name = "resolveTimeout", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "BlobStorage_ResolveTimeout",
            DefaultValue = 0)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.BlobStorage.ResolveTimeout", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [VAF.Configuration.Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.VaultOwner)]
        public int? ResolveTimeout { get; set; }

        [DataMember(Name = "sendTimeout", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "BlobStorage_SendTimeout",
            DefaultValue = 0)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.BlobStorage.SendTimeout", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [VAF.Configuration.Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.VaultOwner)]
        public int? SendTimeout { get; set; }

        /// <summary>
        /// The default 33554432 is eight times the blockSize default of 4194304 (8 × 4194304 =
        /// 33554432).
        /// </summary>
        [DataMember(Name = "maxSingleOperationBlobSize", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "BlobStorage_MaxSingleOperationBlobSize",
            DefaultValue = 33554432)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.BlobStorage.MaxSingleOperationBlobSize", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [VAF.Configuration.Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.VaultOwner)]
        public int? MaxSingleOperationBlobSize { get; set; }

        /// <summary>
        /// Hidden in the editor, with IsPassword set. Only a system administrator may change it,
        /// and null is omitted on output.
        /// </summary>
        [DataMember(Name = "sasTokenForFileDataImport", EmitDefaultValue = false, Order = 101)]
        [CyviRel.VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "BlobStorage_SasTokenForFileDataImport",
            DefaultValue = "",
            Hidden = true)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.BlobStorage.SasTokenForFileDataImport", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [VAF.Configuration.Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator, IsPassword = true)]
        public string SasTokenForFileDataImport { get; set; }

        /// <summary>
        /// The list starts empty and has a private setter, so code adds to the existing instance
        /// instead of assigning a new one. An empty list is not null, so EmitDefaultValue false
        /// does not drop it, and it is written as an empty collection.
        /// </summary>
        [DataMember(Name = "sasTokensForFileDataImport", EmitDefaultValue = false, Order = 102)]
        [VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "BlobStorage_SasTokensForFileDataImport",
            ChildName = "$$$__ChildLabel")]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.BlobStorage.SasTokensForFileDataImport", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [VAF.Configuration.Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator)]
        public List<SasTokenNode> SasTokensForFileDataImport { get; private set; } = (new List<SasTokenNode>());
    }
}
