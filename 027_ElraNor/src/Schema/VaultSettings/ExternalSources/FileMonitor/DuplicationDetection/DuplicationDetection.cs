/*
 * Holds the three duplicate-detection switches of the file monitor. Each is mapped to a key under
 * $.MFServer.FileMonitor and shown in the editor under its own resource prefix.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.ExternalSources.FileMonitor.DuplicationDetection
{
	[DataContract]
    public class DuplicationDetection
    {
        /// <summary>
        /// The property is nullable, so an unset value stays null. With EmitDefaultValue false a
        /// null is left out on serialization, while an explicit false is still written, and the
        /// editor shows false as its default.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "duplicationDetectionEnable", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.FileMonitor.DuplicationDetectionEnable", JsonListMappingMode.None)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor_DuplicationDetectionEnable", DefaultValue = false)]
        public bool? DuplicationDetectionEnable { get; set; }

        /// <summary>
        /// This is a plain string with no default or mask in its attribute, so any text, or null,
        /// passes through as given.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "duplicationDetectionFileSourceSet", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.FileMonitor.DuplicationDetectionFileSourceSet", JsonListMappingMode.None)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor_DuplicationDetectionFileSourceSet")]
        public string DuplicationDetectionFileSourceSet { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "duplicationDetectionUseOriginalPath", Order = 99)]
        [JsonMapping("ServerJson", "$.MFServer.FileMonitor.DuplicationDetectionUseOriginalPath", JsonListMappingMode.None)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_FileMonitor_DuplicationDetectionUseOriginalPath", DefaultValue = false)]
        public bool? DuplicationDetectionUseOriginalPath { get; set; }
    }
}
