/*
 * Describes one file name filter inside a primary files entry. It pairs a pattern with a GUID, and
 * both map through nested [*] paths to the matching filter element of the matching entry.
 */
using System;
using System.Runtime.Serialization;
using VAF = CyviRel.VAF;

namespace ElraNor.Schema.VaultSettings.MultiFileDocuments.PrimaryFiles.Filters
{
    /// <summary>
    /// NameMember is the same string as Filter's DataMember name, so keep the two equal when
    /// renaming.
    /// </summary>
    [DataContract]
    [CyviRel.VAF.Configuration.JsonConfEditor(NameMember = "filter")]
    public class FiltersNode
    {
        [DataMember(Name = "filter", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "MultiFileDocuments_PrimaryFiles_Filters_Filter",
            IsRequired = true,
            RegExMask = @"^([a-zA-Z0-9\s_.\-\(\)\*\?])+$",
            DefaultValue = "*.*")]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.MultiFileDocuments.PrimaryFiles[*].Filters[*].Filter", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public string Filter { get; set; }

        /// <summary>
        /// Each new filter gets a fresh GUID string at construction.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(Hidden = true, IsRequired = true, TypeEditor = "guid", ClearOnCopy = true)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.MultiFileDocuments.PrimaryFiles[*].Filters[*].ArrayElementGuid", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
    }
}
