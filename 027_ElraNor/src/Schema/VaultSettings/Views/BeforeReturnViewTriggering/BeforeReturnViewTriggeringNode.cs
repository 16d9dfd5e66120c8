using CyviRel.VAF.Configuration;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Views.BeforeReturnViewTriggering
{
    /// <summary>
    /// For which views the server runs the before-return-view event handlers: always, never or for the views listed.
    /// The server keeps it as a list of view IDs (empty: always; -1 first: never), see BeforeReturnViewConverter.
    /// </summary>
    [DataContract]
    [JsonValueMapper(typeof(BeforeReturnViewConverter), "ServerJson")]
    public class BeforeReturnViewTriggeringNode
    {
        [DataMember(Name = "mode", Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Views_BeforeReturnViewTriggeringMode", DefaultValue = BeforeReturnViewTriggerMode.Always)]
        public BeforeReturnViewTriggerMode Mode { get; set; }

        [DataMember(Name = "specificViews", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(ShowWhen = ".parent._children{.key == 'mode' && .value == 'SpecificViews' }")]
        public List<MFIdentifier> SpecificViews { get; set; } = new List<MFIdentifier>();
    }
}
