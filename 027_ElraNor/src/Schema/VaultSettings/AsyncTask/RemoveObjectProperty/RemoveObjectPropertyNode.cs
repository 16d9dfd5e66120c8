/*
 * Optional concurrency range for one asynchronous task, kept as two nullable integers whose
 * attributes supply serialized names, editor defaults and minimums, and JSONPaths under
 * $.MFServer.AsyncTask.RemoveObjectProperty in ServerJson.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;
using JsonMapping = CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.AsyncTask.RemoveObjectProperty
{
    [DataContract]
    public class RemoveObjectPropertyNode
    {
        /// <summary>
        /// EmitDefaultValue false drops a null value from serialized output, so an unset bound
        /// leaves no key; editor default and minimum are 1.
        /// </summary>
        [DataMember(Name = "minConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_RemoveObjectProperty_MinConcurrency", DefaultValue = 1, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.RemoveObjectProperty.MinConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MinConcurrency { get; set; }


        /// <summary>
        /// Editor default 4; shares Order 99, so data-contract output lists it before
        /// minConcurrency by name.
        /// </summary>
        [DataMember(Name = "maxConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_RemoveObjectProperty_MaxConcurrency", DefaultValue = 4, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.RemoveObjectProperty.MaxConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MaxConcurrency { get; set; }
    }
}
