using ElraNor.Schema.VaultSettings.Reporting.DataExport.ByDataset;
using CyviRel.VAF.Configuration;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Reporting.DataExport
{
    /// <summary>
    /// The data export settings: the datasets, each with its own settings (ByDatasetNode).
    /// </summary>
    [DataContract]
    public class DataExportNode
    {
        [DataMember(Name = "byDataset", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport_ByDataset")]
        public List<ByDatasetNode> ByDataset { get; set; }
    }
}
