/*
 * Holds metadata structure cache settings: a bounded timeout and a log folder path, both mapped
 * under the server's MetadataStructureCache options.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.MetadataStructureCache
{
    [DataContract]
    public class MetadataStructureCacheNode
    {
        /// <summary>
        /// The range is 30 to 4233600 seconds, which is 49 days (49 × 86400); the default 600 is 10
        /// minutes.
        /// </summary>
        [DataMember(Name = "cacheTimeoutInSeconds", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(
          Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "MetadataStructureCache_CacheTimeoutInSeconds",
          DefaultValue = 600, Min = 30, Max = 4233600)]
        [JsonMapping("ServerJson", "$.MFServer.Options.MetadataStructureCache.CacheTimeoutInSeconds")]
        public int? CacheTimeoutInSeconds{ get; set; }

        /// <summary>
        /// No default is declared, and a null folder is omitted from the output.
        /// </summary>
        [DataMember(Name = "logFolder", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(
          Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "MetadataStructureCache_LogFolder")]
        [JsonMapping("ServerJson", "$.MFServer.Options.MetadataStructureCache.LogFolder")]
        public string LogFolder { get; set;}

    }
}
