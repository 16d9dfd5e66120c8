/*
 * Two nullable integers hold the lower and upper concurrency for one asynchronous task, each
 * annotated for data-contract serialization, an integer editor and the ServerJson path
 * $.MFServer.AsyncTask.RefreshUserVisibleACLForUser.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;
using JsonMapping = CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.AsyncTask.RefreshUserVisibleACLForUser
{
    /// <summary>
    /// Only the two DataMember properties are serialized under this data contract.
    /// </summary>
    [DataContract]
    public class RefreshUserVisibleACLForUserNode
    {
        /// <summary>
        /// Starts null and is omitted when serialized while null; the editor metadata gives 1 as
        /// default and minimum.
        /// </summary>
        [DataMember(Name = "minConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_RefreshUserVisibleACLForUser_MinConcurrency", DefaultValue = 1, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.RefreshUserVisibleACLForUser.MinConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MinConcurrency { get; set; }


        /// <summary>
        /// Editor default 4, minimum 1; set and read independently of MinConcurrency.
        /// </summary>
        [DataMember(Name = "maxConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_RefreshUserVisibleACLForUser_MaxConcurrency", DefaultValue = 4, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.RefreshUserVisibleACLForUser.MaxConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MaxConcurrency { get; set; }
    }
}
