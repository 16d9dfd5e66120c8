/*
 * Carries nullable minimum and maximum concurrency for one asynchronous task; attributes alone
 * define its serialized names, editor limits and mapping to
 * $.MFServer.AsyncTask.NamedACLPropagation in ServerJson.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;
using JsonMapping = CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.AsyncTask.NamedACLPropagation
{
    [DataContract]
    public class NamedACLPropagationNode
    {
        /// <summary>
        /// UseSingleNonArrayObject is the list-mapping mode passed for this path; null values are
        /// omitted on serialization since EmitDefaultValue is false, and the editor default is 1.
        /// </summary>
        [DataMember(Name = "minConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_NamedACLPropagation_MinConcurrency", DefaultValue = 1, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.NamedACLPropagation.MinConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MinConcurrency { get; set; }


        /// <summary>
        /// Editor default is 4 with a minimum of 1; null still means the setting is absent.
        /// </summary>
        [DataMember(Name = "maxConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_NamedACLPropagation_MaxConcurrency", DefaultValue = 4, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.NamedACLPropagation.MaxConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MaxConcurrency { get; set; }
    }
}
