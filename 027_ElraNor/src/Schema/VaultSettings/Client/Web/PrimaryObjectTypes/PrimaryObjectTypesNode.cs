/*
 * Holds three ordered slots for the web client's primary object types, each a
 * PrimaryObjectTypeNode that only a vault admin may change. Each slot maps to its own key under
 * $.VnextWeb.PrimaryObjectTypes in RegistryJson. The paths start at the root because WebNode's
 * primaryObjectTypes member carries no mapping of its own.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Web.PrimaryObjectTypes
{
    [DataContract]
    public class PrimaryObjectTypesNode
    {
        private const string RESOURCE_PREFIX = "Client_Web_PrimaryObjectTypes";

        /// <summary>
        /// Explicit Order values 1, 2 and 3 keep first, second and third in that sequence when
        /// serialized; an empty slot is null and, with EmitDefaultValue false, is omitted.
        /// </summary>
        [DataMember(Name = "firstPrimary", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_FirstPrimaryObjectType")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        [JsonMapping("RegistryJson", "$.VnextWeb.PrimaryObjectTypes.FirstPrimary", JsonListMappingMode.Strict)]
        public PrimaryObjectTypeNode.PrimaryObjectTypeNode FirstPrimaryObjectType { get; set; }

        /// <summary>
        /// The JSON key secondPrimary and the mapping key SecondPrimary differ only in case; the
        /// same holds for the first and third slots.
        /// </summary>
        [DataMember(Name = "secondPrimary", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_SecondPrimaryObjectType")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        [JsonMapping("RegistryJson", "$.VnextWeb.PrimaryObjectTypes.SecondPrimary", JsonListMappingMode.Strict)]
        public PrimaryObjectTypeNode.PrimaryObjectTypeNode SecondPrimaryObjectType { get; set; }

        [DataMember(Name = "thirdPrimary", EmitDefaultValue = false, Order = 3)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = RESOURCE_PREFIX + "_ThirdPrimaryObjectType")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        [JsonMapping("RegistryJson", "$.VnextWeb.PrimaryObjectTypes.ThirdPrimary", JsonListMappingMode.Strict)]
        public PrimaryObjectTypeNode.PrimaryObjectTypeNode ThirdPrimaryObjectType { get; set; }
    }
}
