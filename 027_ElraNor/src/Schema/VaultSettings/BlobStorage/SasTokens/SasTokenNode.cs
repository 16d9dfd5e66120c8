/*
 * Represents one import token entry, pairing a URI string with a GUID that identifies the entry.
 */
using System;
using System.Runtime.Serialization;
using VAF = CyviRel.VAF;

namespace ElraNor.Schema.VaultSettings.BlobStorage.SasTokens
{
    /// <summary>
    /// The GUID maps to a separate array, SasTokensForFileDataImportGuid, under RegistryJson, while
    /// the URI goes to the ServerJson array. The two values of one entry therefore live in
    /// different targets.
    /// </summary>
    [DataContract]
    public class SasTokenNode
    {
        /// <summary>
        /// The path ends at SasTokensForFileDataImport[*] with no member name, so each entry maps
        /// to a plain string element rather than an object. Order 101 places the URI after the
        /// GUID, which is at Order 99.
        /// </summary>
        [DataMember(Name = "uri", EmitDefaultValue = false, Order = 101)]
        [CyviRel.VAF.Configuration.JsonConfEditor(
            Label = "$$$__Uri",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "BlobStorage_SasTokensForFileDataImport",
            DefaultValue = "")]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.BlobStorage.SasTokensForFileDataImport[*]", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [VAF.Configuration.Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator, IsPassword = true)]
        public string Uri { get; set; }

        //Every array item has some predefined kind of GUID which has to be stored to persisted.
        //This GUID identifies the single array item after the sorting changes etc.
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(Hidden = true, IsRequired = true, TypeEditor = "guid", ClearOnCopy = true)]
        [VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", "$.MFServer.BlobStorage.SasTokensForFileDataImportGuid[*]", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "RegistryJson")]
        [VAF.Configuration.Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator)]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
    }
}
