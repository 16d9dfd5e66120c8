using ElraNor.Schema.VaultSettings.Reporting.DataExport;
using CyviRel.VAF.Configuration;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Reporting
{
    /// <summary>
    /// The reporting settings: the data export (the resources name its DataExport member).
    /// </summary>
    [DataContract]
    public class ReportingNode
    {
        [DataMember(Name = "dataExport", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Reporting_DataExport")]
        public DataExportNode DataExport { get; set; }
    }
}
