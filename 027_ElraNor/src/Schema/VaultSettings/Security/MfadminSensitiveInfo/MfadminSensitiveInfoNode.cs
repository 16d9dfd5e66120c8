/*
 * Holds one flag, mapped to $.MFAdmin.SensitiveInfo.Hide in ServerJson, for hiding sensitive
 * information.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Security.MfadminSensitiveInfo
{
    /// <summary>
    /// Hide is a plain bool, so with EmitDefaultValue false a false value is never written.
    /// </summary>
    [DataContract]
    public class MfadminSensitiveInfoNode
    {
        ///<summary>
        /// Gets or sets the hide for the MfadminSensitiveInfo item.
        ///</summary>
        [DataMember(Name = "hide", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Security_MfadminSensitiveInfo_Hide", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFAdmin.SensitiveInfo.Hide")]
        public bool Hide { get; set; }
    }
}
