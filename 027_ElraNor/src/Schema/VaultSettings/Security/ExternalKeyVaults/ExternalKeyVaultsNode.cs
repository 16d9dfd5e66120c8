/*
 * Holds one optional flag, mapped to $.MFServer.ExternalKeyVaults.DenyNewExternalKeyCreation in
 * ServerJson, that denies creating new external keys.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Security.ExternalKeyVaults
{
    /// <summary>
    /// The property is a nullable bool with an editor default of false. A null value is omitted
    /// when serialized, while an explicit false is written.
    /// </summary>
    [DataContract]
    public class ExternalKeyVaultsNode
    {
        ///<summary>
        /// Gets or sets the denyNewExternalKeyCreation for the ExternalKeyVaults item.
        ///</summary>
        [DataMember(Name = "denyNewExternalKeyCreation", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_ExternalKeyVaults_DenyNewExternalKeyCreation", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.ExternalKeyVaults.DenyNewExternalKeyCreation")]
        public bool? DenyNewExternalKeyCreation { get; set; }
    }
}
