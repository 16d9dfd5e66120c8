using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Security.ClientCertificates;
using ElraNor.Schema.VaultSettings.Security.ElectronicSignatures;
using ElraNor.Schema.VaultSettings.Security.ExternalKeyVaults;
using ElraNor.Schema.VaultSettings.Security.MfadminSensitiveInfo;

namespace ElraNor.Schema.VaultSettings.Security
{
    /// <summary>
    /// Root of the security settings. The two login flags are nullable, so null means "not set",
    /// which is distinct from false. The nested nodes have no mapping of their own; only their
    /// members map into the server JSON. All nested nodes and the certificate list are restricted
    /// to system administrators. The certificate list starts empty rather than null, so callers can
    /// add to it without a null check.
    /// </summary>
    [DataContract]
    public class SecurityNode
    {
        ///<summary>
        /// Gets or sets the allowLoginNameChangeWith21cfrPart11Compliance for the Security item.
        ///</summary>
        [DataMember(Name = "allowLoginNameChangeWith21CfrPart11Compliance", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_AllowLoginNameChangeWith21CfrPart11Compliance", DefaultValue = true)]
        [JsonMapping("ServerJson", "$.MFServer.AllowLoginNameChangeWith21CFRPart11Compliance")]
        public bool? AllowLoginNameChangeWith21CfrPart11Compliance { get; set; }

        ///<summary>
        /// Gets or sets the blockCyviRelLogin for the Security item.
        ///</summary>
        [DataMember(Name = "blockCyviRelLogin", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_BlockCyviRelLogin", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.BlockCyviRelLogin")]
        public bool? BlockCyviRelLogin { get; set; }

        ///<summary>
        /// Gets or sets the electronicSignatures for the Security item.
        ///</summary>
        [DataMember(Name = "electronicSignatures", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_ElectronicSignatures")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmins)]
        public ElectronicSignaturesNode ElectronicSignatures { get; set; }

        ///<summary>
        /// Gets or sets the externalKeyVaults for the Security item.
        ///</summary>
        [DataMember(Name = "externalKeyVaults", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_ExternalKeyVaults")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmins)]
        public ExternalKeyVaultsNode ExternalKeyVaults { get; set; }

        ///<summary>
        /// Gets or sets the mfadminSensitiveInfo for the Security item.
        ///</summary>
        [DataMember(Name = "mfadminSensitiveInfo", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_MfadminSensitiveInfo")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmins)]
        public MfadminSensitiveInfoNode MfadminSensitiveInfo { get; set; }

        ///<summary>
        /// Gets or sets the clientCertificates for the Security item.
        ///</summary>
        [DataMember(Name = "clientCertificates", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ChildName = "$$$__ChildLabel", ResourceIdPrefix = "Security_ClientCertificates")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmins)]
        public List<ClientCertificateNode> ClientCertificates { get; set; } = new List<ClientCertificateNode>();
    }
}
