/*
 * Two optional concurrency settings for one asynchronous task, mapped by JSONPath to
 * $.MFServer.AsyncTask.AddObjectProperty in ServerJson and described for an integer editor; the
 * class only carries data.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;
using JsonMapping = CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.AsyncTask.AddObjectProperty
{
    /// <summary>
    /// Under DataContract, only the properties marked DataMember take part in data-contract
    /// serialization.
    /// </summary>
    [DataContract]
    public class AddObjectPropertyNode
    {
        /// <summary>
        /// Serialized as "minConcurrency"; null is skipped on output because EmitDefaultValue is
        /// false, while the editor metadata offers 1 as default and floor.
        /// </summary>
        [DataMember(Name = "minConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_AddObjectProperty_MinConcurrency", DefaultValue = 1, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.AddObjectProperty.MinConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MinConcurrency { get; set; }


        /// <summary>
        /// Editor default 4 and floor 1; a new instance leaves it null until set.
        /// </summary>
        [DataMember(Name = "maxConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_AddObjectProperty_MaxConcurrency", DefaultValue = 4, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.AddObjectProperty.MaxConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MaxConcurrency { get; set; }
    }
}
