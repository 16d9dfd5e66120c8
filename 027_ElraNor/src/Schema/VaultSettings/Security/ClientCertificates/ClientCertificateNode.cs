/*
 * Describes one client certificate entry, mapping each field to the matching element of
 * $.MFServer.ClientCertificates[*] in the ServerJson document. Only certificateId and thumbprint
 * are marked required. The certificate, private key and CA certificate arrive as Base64 PEM text
 * in multiline editors, and their Security attribute limits viewing to system administrators and
 * flags them as passwords. The certificateId options ask the editor to assert that the value is
 * unique across $.security.clientCertificates, and the same field is tagged as a member of the
 * Security.ClientCertificates.IDs dynamic list. caThumbprint is optional and carries no Security
 * restriction.
 */
using System;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.DynamicList;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Security.ClientCertificates
{
    /// <summary>
    /// NameMember labels list items by certificateId. Order values 1 to 6 fix the serialized
    /// sequence as certificateId, thumbprint, certificatePemBase64, privateKeyPemBase64,
    /// caThumbprint and caCertificatePemBase64, followed by arrayElementGuid at Order 99. Every new
    /// instance starts with a fresh GUID string in ArrayElementGuid, which is hidden, required,
    /// cleared on copy and passed through ArrayElementGuidMapper for ServerJson. Because
    /// EmitDefaultValue is false, any null string field is omitted when serialized.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "certificateId")]
    public class ClientCertificateNode
    {
        ///<summary>
        /// Gets or sets the certificateId for the ClientCertificate item.
        ///</summary>
        [DataMember(Name = "certificateId", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_ClientCertificates_CertificateId", IsRequired =true, Options = "{\"assertUnique\": \"$.security.clientCertificates[*]{.certificateId == '$value' }\"}")]
        [DynamicListMember(ListName = "Security.ClientCertificates.IDs", RootAncestorOffset = 3)]
        [JsonMapping("ServerJson", "$.MFServer.ClientCertificates[*].CertificateID")]
        public string CertificateId { get; set; }

        ///<summary>
        /// Gets or sets the thumbprint for the ClientCertificate item.
        ///</summary>
        [DataMember(Name = "thumbprint", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_ClientCertificates_CertificateThumbprint", IsRequired = true)]
        [JsonMapping("ServerJson", "$.MFServer.ClientCertificates[*].Thumbprint")]
        public string Thumbprint { get; set; }

        ///<summary>
        /// Gets or sets the certificatePemBase64 for the ClientCertificate item.
        ///</summary>
        [DataMember(Name = "certificatePemBase64", EmitDefaultValue = false, Order = 3)]
        [MultilineTextEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_ClientCertificates_CertificatePemBase64", IsRequired = false)]
        [Security(ViewBy = SecurityAttribute.UserLevel.SystemAdmins, IsPassword = true)]
        [JsonMapping("ServerJson", "$.MFServer.ClientCertificates[*].CertificatePemBase64")]
        public string CertificatePemBase64 { get; set; }

        ///<summary>
        /// Gets or sets the privateKeyPemBase64 for the ClientCertificate item.
        ///</summary>
        [DataMember(Name = "privateKeyPemBase64", EmitDefaultValue = false, Order = 4)]
        [MultilineTextEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_ClientCertificates_PrivateKeyPemBase64", IsRequired = false)]
        [Security(ViewBy = SecurityAttribute.UserLevel.SystemAdmins, IsPassword = true)]
        [JsonMapping("ServerJson", "$.MFServer.ClientCertificates[*].PrivateKeyPemBase64")]
        public string PrivateKeyPemBase64 { get; set; }      

        ///<summary>
        /// Gets or sets the caCertificateThumbprint for the ClientCertificate item.
        ///</summary>
        [DataMember(Name = "caThumbprint", EmitDefaultValue = false, Order = 5)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_ClientCertificates_CaCertificateThumbprint")]
        [JsonMapping("ServerJson", "$.MFServer.ClientCertificates[*].CaThumbprint")]
        public string CaThumbprint { get; set; }

        ///<summary>
        /// Gets or sets the caCertificatePemBase64 for the ClientCertificate item.
        ///</summary>
        [DataMember(Name = "caCertificatePemBase64", EmitDefaultValue = false, Order = 6)]
        [MultilineTextEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_ClientCertificates_CaCertificatePemBase64")]
        [Security(ViewBy = SecurityAttribute.UserLevel.SystemAdmins, IsPassword = true)]
        [JsonMapping("ServerJson", "$.MFServer.ClientCertificates[*].CaCertificatePemBase64")]
        public string CaCertificatePemBase64 { get; set; }

        /// <summary>
        /// Gets or sets the ArrayElementGuid for the ClientCertificate item.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
            TypeEditor = "guid",
            Hidden = true,
            IsRequired = true,
            ClearOnCopy = true)]
        [JsonMapping("ServerJson", "$.MFServer.ClientCertificates[*].ArrayElementGuid")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
    }
}
