/*
 * Holds the REST API client settings: two numeric limits, a print flag and a nested CORS sub-node.
 * The scalar values map to paths under $.Web in the RegistryJson target. The sub-node carries no
 * mapping; instead it has a Security attribute with ChangeBy set to VaultAdmin. Each value starts
 * null and is omitted until set.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.RestApi
{
    [DataContract]
    public class RestApiNode
    {
        /// <summary>
        /// The resource prefix contains a Search segment that the property's position in this class
        /// does not, so the label keys follow the prefix rather than the class layout.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_RestApi_Search_SearchResultMaxLimit", DefaultValue = 50)]
        [JsonMapping("RegistryJson", "$.Web.SearchResultMaxLimit", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "searchResultMaxLimit", EmitDefaultValue = false, Order = 99)]
        public int? SearchResultMaxLimit { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_RestApi_PreventPrint", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.Web.PreventPrint", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "preventPrint", EmitDefaultValue = false, Order = 99)]
        public bool? PreventPrint { get; set; }

        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_RestApi_ExportViewMaxLimit", DefaultValue = 50)]
        [JsonMapping("RegistryJson", "$.Web.ExportViewMaxLimit", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "exportViewMaxLimit", EmitDefaultValue = false, Order = 99)]
        public int? ExportViewMaxLimit { get; set; }

        /// <summary>
        /// The key 'SecurityAndCors' starts with a capital letter, unlike every other key in these
        /// nodes, so data must use that exact casing. A null sub-node is omitted.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_RestApi_SecurityAndCors")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdmin)]
        [DataMember(Name = "SecurityAndCors", EmitDefaultValue = false, Order = 99)]
        public SecurityAndCors.SecurityAndCorsNode SecurityAndCors { get; set; }
    }
}
