/*
 * Holds the vault restart timeout in minutes, mapped to $.MFServer.VaultRestartTimeoutInMinutes in
 * ServerJson.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Server
{
    /// <summary>
    /// The field is hidden in the editor, has no declared default or minimum, and only system
    /// administrators may change it.
    /// </summary>
    [DataContract]
    public class ServerNode
    {
        ///<summary>
        /// Gets or sets the vaultRestartTimeoutInMinutes for the Server item.
        ///</summary>
        [DataMember(Name = "vaultRestartTimeoutInMinutes", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Server_VaultRestartTimeoutInMinutes", Hidden = true)]
        [JsonMapping("ServerJson", "$.MFServer.VaultRestartTimeoutInMinutes")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmins)]
        public int? VaultRestartTimeoutInMinutes { get; set; }
    }
}
