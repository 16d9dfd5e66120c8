/*
 * Describes one named rule under the CanShowRelatedObjectsForMainObject section of the
 * RegistryJson target. It is the smallest of the rule nodes: an enabled flag, a can-show flag, a
 * view list, two object-type lists and a GUID for each element. DataContract attributes fix names
 * and order and leave out nulls, and JsonConfEditor attributes supply editor defaults and checks.
 * Each JsonMapping path ends in <ruleName>.<Key>, so RuleName must be set and free of dots. The
 * class has no methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;


namespace ElraNor.Schema.VaultSettings.Client.Desktop.Listing.RelatedObjectHierarchy.HierarchicalTreeVisibility
{
    /// <summary>
    /// Members are written as ruleName, enabled, view, mainObjectType, parentOfMainObjectType,
    /// canShow and then arrayElementGuid, following Order rather than declaration order.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "ruleName")]
    public class HierarchicalTreeVisibilityNode
    {
        /// <summary>
        /// The editor default is true, but a new instance holds null, and null is omitted when
        /// written.
        /// </summary>
        [DataMember(Name = "enabled", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_Enabled", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelatedObjectsForMainObject.<ruleName>.Enabled", JsonListMappingMode.Default)]
        public bool? Enabled { get; set; }

        /// <summary>
        /// This is the required key for all mapped paths. The mask needs at least one character and
        /// forbids dots, so "Tree1" passes and "Tree.1" fails.
        /// </summary>
        [DataMember(Name = "ruleName", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_RuleName", IsRequired = true, RegExMask = "^([^\\.])+$")]
        public string RuleName { get; set; }

        /// <summary>
        /// This is nullable like Enabled. An explicit false is still written, because only null is
        /// the default of bool?.
        /// </summary>
        [DataMember(Name = "canShow", EmitDefaultValue = false, Order = 6)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_CanShow", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelatedObjectsForMainObject.<ruleName>.CanShow", JsonListMappingMode.Default)]
        public bool? CanShow { get; set; }

        /// <summary>
        /// The list starts empty and has a private setter. Its entries go through the identifier
        /// value mapper for RegistryJson.
        /// </summary>
        [DataMember(Name = "mainObjectType", EmitDefaultValue = false, Order = 4)]        
        [MFObjType(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_MainObjectType")]        
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelatedObjectsForMainObject.<ruleName>.MainObjectType", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
        public List<MFIdentifier> MainObjectType { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// This follows the same pattern as MainObjectType and is written one position after it
        /// (Order 5).
        /// </summary>
        [DataMember(Name = "parentOfMainObjectType", EmitDefaultValue = false, Order = 5)]        
        [MFObjType(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_ParentOfMainObjectType")]        
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelatedObjectsForMainObject.<ruleName>.ParentOfMainObjectType", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
        public List<MFIdentifier> ParentOfMainObjectType { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// The view list is declared after the object-type lists but written before them (Order 3).
        /// </summary>
        [DataMember(Name = "view", EmitDefaultValue = false, Order = 3)]
        [MFView(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_View")]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelatedObjectsForMainObject.<ruleName>.View", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
        public List<MFIdentifier> View { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// Each instance gets a fresh GUID, written last (Order 99). It is hidden and required in
        /// the editor and mapped through ArrayElementGuidMapper.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelatedObjectsForMainObject.<ruleName>.ArrayElementGuid", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "RegistryJson")]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
    }

}
