/*
 * Describes one primary files entry of the multi-file documents settings. An entry pairs a
 * required class identifier with a list of FiltersNode patterns and a GUID that identifies the
 * entry. The paths use PrimaryFiles[*], and the filter paths nest a second [*] beneath it, so each
 * instance lines up with one array element and its own filter list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VAF = CyviRel.VAF;

namespace ElraNor.Schema.VaultSettings.MultiFileDocuments.PrimaryFiles
{
    using ElraNor.Schema.VaultSettings.MultiFileDocuments.PrimaryFiles.Filters;
    
    /// <summary>
    /// NameMember is the same string as Class's DataMember name, so the two must stay equal if
    /// either changes.
    /// </summary>
    [DataContract]
    [CyviRel.VAF.Configuration.JsonConfEditor(NameMember = "class")]
    public class PrimaryFilesNode
    {
        /// <summary>
        /// Order = 1 serializes the class before the Order 99 members. It is marked required both
        /// by the MFClass attribute and by the editor.
        /// </summary>
        [DataMember(Name = "class", EmitDefaultValue = false, Order = 1)]
        [CyviRel.VAF.Configuration.MFClass(Required = true)]
        [VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            IsRequired = true,
            ResourceIdPrefix = "MultiFileDocuments_PrimaryFiles_Class")]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.MultiFileDocuments.PrimaryFiles[*].Class", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public CyviRel.VAF.Configuration.MFIdentifier Class { get; set; }

        /// <summary>
        /// The list starts empty and has a private setter, so callers fill the existing list.
        /// Because an empty list is not null, it is still written despite EmitDefaultValue false.
        /// Only a system administrator may change the filters.
        /// </summary>
        [DataMember(Name = "filters", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            ChildName = "$$$__ChildLabel",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "MultiFileDocuments_PrimaryFiles_Filters")]
        [CyviRel.VAF.Configuration.Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.MultiFileDocuments.PrimaryFiles[*].Filters", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public List<FiltersNode> Filters { get; private set; } = ( new List<FiltersNode>() );

        /// <summary>
        /// Each new entry gets a fresh GUID string at construction, mapped under ServerJson through
        /// the ArrayElementGuidMapper.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(Hidden = true, IsRequired = true, TypeEditor = "guid" , ClearOnCopy = true)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.MultiFileDocuments.PrimaryFiles[*].ArrayElementGuid", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
    }
}
