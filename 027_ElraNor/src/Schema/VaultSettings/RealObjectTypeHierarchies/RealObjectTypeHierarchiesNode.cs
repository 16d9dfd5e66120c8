/*
 * Groups the hierarchy settings into two parts: an optional AdvancedSettingsNode that only system
 * administrators may change, and a list of HierarchiesNode entries whose changes are open at the
 * object designer level.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.RealObjectTypeHierarchies.AdvancedSettings;
using ElraNor.Schema.VaultSettings.RealObjectTypeHierarchies.Hierarchies;
using System.Collections.Generic;

namespace ElraNor.Schema.VaultSettings.RealObjectTypeHierarchies
{
    /// <summary>
    /// Hierarchies has a private setter and starts as an empty list, so code outside the class adds
    /// or removes entries on that list instead of assigning a new one.
    /// </summary>
    [DataContract]
    public class RealObjectTypeHierarchiesNode
    {
        ///<summary>
        /// Gets or sets the advancedSettings for the RealObjectTypeHierarchies item.
        ///</summary>
        [DataMember(Name = "advancedSettings", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "RealObjectTypeHierarchies_AdvancedSettings")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmins)]
        public AdvancedSettingsNode AdvancedSettings { get; set; }

        ///<summary>
        /// Gets or sets the hierarchies for the RealObjectTypeHierarchies item.
        ///</summary>
        [DataMember(Name = "hierarchies", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "RealObjectTypeHierarchies_Hierarchies")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.ObjectDesigner)]
        public List<HierarchiesNode> Hierarchies { get; private set; } = new List<HierarchiesNode>();
    }
}
