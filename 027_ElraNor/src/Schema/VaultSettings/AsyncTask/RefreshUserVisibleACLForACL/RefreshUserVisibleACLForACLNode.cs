/*
 * Stores optional concurrency limits for one asynchronous task as nullable integers; each
 * property's attributes give its serialized key, editor default and minimum, and its JSONPath
 * under $.MFServer.AsyncTask.RefreshUserVisibleACLForACL in ServerJson.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;
using JsonMapping = CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.AsyncTask.RefreshUserVisibleACLForACL
{
    [DataContract]
    public class RefreshUserVisibleACLForACLNode
    {
        /// <summary>
        /// Null means not configured, and EmitDefaultValue false keeps the key out of serialized
        /// output in that case; editor default and minimum are 1.
        /// </summary>
        [DataMember(Name = "minConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_RefreshUserVisibleACLForACL_MinConcurrency", DefaultValue = 1, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.RefreshUserVisibleACLForACL.MinConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MinConcurrency { get; set; }


        /// <summary>
        /// Same rules as MinConcurrency except for the editor default of 4.
        /// </summary>
        [DataMember(Name = "maxConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_RefreshUserVisibleACLForACL_MaxConcurrency", DefaultValue = 4, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.RefreshUserVisibleACLForACL.MaxConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MaxConcurrency { get; set; }
    }
}
