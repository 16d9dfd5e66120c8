/*
 * Refers to one client certificate by ID for an index entry, chosen from a dynamic list, and adds
 * a per-element GUID mapped through ArrayElementGuidMapper. It has the same shape as
 * AdditionalSearchIndexNode except for the list it reads and its ancestor offset.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.DynamicList;
using CyviRel.VAF.Configuration.JsonMapping;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions.ClientCertificates
{
    [DataContract]
    [JsonConfEditor(NameMember = "certificateId")]
    public class ClientCertificateNode
    {
        /// <summary>
        /// IDs come from the Security.ClientCertificates.IDs list at RootAncestorOffset 3, one
        /// level less than the Search.Indexes subscription. The value is also the item's display
        /// name and is read-only outside the class.
        /// </summary>
        [DataMember(Name = "certificateId", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", TypeEditor = "options", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ClientCertificates_CertificateID")]
        [DynamicListSubscriber(ListName = "Security.ClientCertificates.IDs", RootAncestorOffset = 3)]
        [JsonMapping("IndexJson", "$.Indices[*].ClientCertificates[*].CertificateID")]
        public string CertificateId { get; private set; }

        #region ArrayElementGuid
        /// <summary>
        /// Holds a new GUID string for each constructed node; it is hidden in the editor, required,
        /// and cleared on copy. IndexJson receives it as ClientCertificates[*].ArrayElementGuid.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("IndexJson", "$.Indices[*].ClientCertificates[*].ArrayElementGuid")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "IndexJson")]
        public string ArrayElementGuid
        {
            get;
            set;
        } = Guid.NewGuid().ToString();
        #endregion
    }
}
