/*
 * Holds two nullable integer sizes for file copying, each mapped to a server JSON option and
 * bounded in the editor to at least 1.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.FileOperations.Copying
{
    [DataContract]
    public class CopyingNode
    {
        /// <summary>
        /// The editor default is 1000, and Min 1 keeps the batch size above zero.
        /// </summary>
        [DataMember(Name = "copyFileDataBatchSize", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "FileOperations_Copying_CopyFileDataBatchSize",
          DefaultValue = 1000, Min = 1)]
        [JsonMapping("ServerJson", "$.MFServer.Options.CopyFileDataBatchSize")]
        public int? CopyFileDataBatchSize { get; set; }

        /// <summary>
        /// The editor default is 1024; a null value is left out of the output.
        /// </summary>
        [DataMember(Name = "streamAccessBlockSize", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label",
          HelpText = "$$$__HelpText",
          ResourceIdPrefix = "FileOperations_Copying_StreamAccessBlockSize",
          DefaultValue = 1024, Min = 1)]
        [JsonMapping("ServerJson", "$.MFServer.Options.StreamAccessBlockSize")]
        public int?  StreamAccessBlockSize { get; set; }
    }
}
