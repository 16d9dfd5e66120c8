/*
 * Holds workflow state-change settings: a mode, a hidden flag and two lists of property
 * identifiers. The lists' ShowWhen conditions show them only when the sibling keyed
 * showChangeStateUI equals OnlyFromTaskPane, and their values go through
 * MFIdentifierToStringIdMapper for the RegistryJson target. Orders 1, 2 and 3 put the mode and
 * then the two lists first, ahead of the Order 99 flag.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Workflows
{
    [DataContract]
    public class WorkflowsNode
    {
        /// <summary>
        /// Its data member name showChangeStateUI is the key both list conditions test, so renaming
        /// it breaks them.
        /// </summary>
        [DataMember(Name = "showChangeStateUI", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Workflows_ShowChangeStateUI", DefaultValue = ChangeStateMode.Always)]
        [JsonMapping("RegistryJson", "$.MFShell.ShowChangeStateUI")]
        public ChangeStateMode ShowChangeStateUi { get; set; }

        /// <summary>
        /// Hidden = true is passed to the editor, while the value still maps to its own TaskPane_
        /// path.
        /// </summary>
        [DataMember(Name = "showNonSelectableTransitionsInTaskPane", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Workflows_ShowNonSelectableTransitionsInTaskPane", DefaultValue = false, Hidden = true)]
        [JsonMapping("RegistryJson", "$.MFShell.TaskPane_ShowNonSelectableTransitions")]
        public bool? ShowNonSelectableTransitionsInTaskPane { get; set; }

        /// <summary>
        /// Initialised empty with a private setter, so callers add to this list rather than replace
        /// it; an empty list is not null and is still written. DataContractSerializer does not run
        /// initializers when reading, so a list absent from its input comes back null.
        /// </summary>
        [DataMember(Name = "showChangeStatePropertiesRequired", EmitDefaultValue = false, Order = 2)]
        [MFPropertyDef(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Workflows_ShowChangeStatePropertiesRequired", ShowWhen = ".parent._children{ .key == 'showChangeStateUI' && .value == 'OnlyFromTaskPane' }")]
        [JsonMapping("RegistryJson", "$.MFShell.ShowChangeStatePropertiesRequired")]
        [JsonValueMapper(typeof(MFIdentifierToStringIdMapper), "RegistryJson")]
        public List<MFIdentifier> ShowChangeStatePropertiesRequired { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// Matches the required list in every attribute except its name, order, resource prefix and
        /// path, so changes to one usually belong in both.
        /// </summary>
        [DataMember(Name = "showChangeStatePropertiesOptional", EmitDefaultValue = false, Order = 3)]
        [MFPropertyDef(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Workflows_ShowChangeStatePropertiesOptional", ShowWhen = ".parent._children{ .key == 'showChangeStateUI' && .value == 'OnlyFromTaskPane' }")]
        [JsonMapping("RegistryJson", "$.MFShell.ShowChangeStatePropertiesOptional")]
        [JsonValueMapper(typeof(MFIdentifierToStringIdMapper), "RegistryJson")]
        public List<MFIdentifier> ShowChangeStatePropertiesOptional { get; private set; } = new List<MFIdentifier>();
    }
}
