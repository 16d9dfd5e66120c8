/*
 * Holds two export settings for the web client, each mapped under $.VnextWeb.Exporting in
 * RegistryJson: a CSV separator flag and a per-view cap on exported objects.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Web.Exporting
{
    [DataContract]
    public class ExportingNode
    {
        [DataMember(Name = "includeExcelCompatibleCSVSeparator", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.Exporting.IncludeExcelCompatibleCSVSeparator")]
        [JsonConfEditor(
            DefaultValue = false,
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_Exporting_IncludeExcelCompatibleCSVSeparator")]
        public bool? IncludeExcelCompatibleCSVSeparator { get; set; }

        /// <summary>
        /// The serialized name starts with a capital letter, and the mapped key
        /// MaxNumberOfObjectsToExportPerView differs again. The editor floors the value at 0 and
        /// offers 1000 as its default. Because the type is int?, an explicit 0 is still serialized
        /// and only null is dropped.
        /// </summary>
        [DataMember(Name = "MaximumNumberOfObjectsToExport", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.Exporting.MaxNumberOfObjectsToExportPerView")]
        [JsonConfIntegerEditor(
            DefaultValue = 1000,
            Min = 0,
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_Exporting_MaximumNumberOfObjectsToExport")]
        public int? MaximumNumberOfObjectsToExport { get; set; }    
    }
}
