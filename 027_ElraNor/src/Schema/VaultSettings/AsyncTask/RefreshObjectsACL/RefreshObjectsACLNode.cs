/*
 * Data holder for one asynchronous task's concurrency bounds, mapped to
 * $.MFServer.AsyncTask.RefreshObjectsACL.MinConcurrency and .MaxConcurrency in ServerJson, with
 * integer-editor metadata on each property.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonEditor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;
using JsonMapping = CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.AsyncTask.RefreshObjectsACL
{
    /// <summary>
    /// Plain data-contract class with no behaviour; both properties are null on construction.
    /// </summary>
    [DataContract]
    public class RefreshObjectsACLNode
    {
        /// <summary>
        /// Min = 1 on the editor attribute sets the lowest value it accepts; a null value is left
        /// out of serialized output.
        /// </summary>
        [DataMember(Name = "minConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_RefreshObjectsACL_MinConcurrency", DefaultValue = 1, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.RefreshObjectsACL.MinConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MinConcurrency { get; set; }


        /// <summary>
        /// Default given to the editor is 4; serialized under the name "maxConcurrency".
        /// </summary>
        [DataMember(Name = "maxConcurrency", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "AsyncTask_RefreshObjectsACL_MaxConcurrency", DefaultValue = 4, Min = 1)]
        [JsonMapping.JsonMapping("ServerJson", "$.MFServer.AsyncTask.RefreshObjectsACL.MaxConcurrency", JsonMapping.JsonListMappingMode.UseSingleNonArrayObject)]
        public Nullable<Int32> MaxConcurrency { get; set; }
    }
}
