/*
 * Nullable concurrency bounds for one asynchronous server task, each tagged with a serialized
 * name, integer-editor metadata and a JSON path under
 * $.MFServer.AsyncTask.ACLPseudoUserPropagation in ServerJson; the class holds no logic.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;
using JsonMapping = CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.AsyncTask.ACLPseudoUserPropagation
{
    [DataContract]
    public class ACLPseudoUserPropagationNode
    {
        /// <summary>
        /// A null value stays unset and, with EmitDefaultValue false, is left out of serialized
        /// output; the editor attribute gives 1 as both default and minimum.
        /// </summary>
        [DataMember(Name = "minConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_ACLPseudoUserPropagation_MinConcurrency", DefaultValue = 1, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.ACLPseudoUserPropagation.MinConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MinConcurrency { get; set; }


        /// <summary>
        /// Editor default 4, minimum 1; the two bounds are stored independently of each other.
        /// </summary>
        [DataMember(Name = "maxConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_ACLPseudoUserPropagation_MaxConcurrency", DefaultValue = 4, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.ACLPseudoUserPropagation.MaxConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MaxConcurrency { get; set; }
    }
}
