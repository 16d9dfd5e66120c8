/*
 * Describes one named rule under the CanPlaceRelatedObjectUnderGroupLabel section of the
 * RegistryJson target, using the same pattern as the other rule nodes: DataContract names and
 * order, editor settings, and a JsonMapping path for each member ending in <ruleName>.<Key>.
 * RuleName must be set and free of dots, because every mapped path depends on it. Besides the
 * enabled and group-label flags, the node holds a view list, two object-type lists, a lookup
 * property-definition list and a GUID for each element. The class has no methods.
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


namespace ElraNor.Schema.VaultSettings.Client.Desktop.Listing.RelatedObjectHierarchy.GroupingLabels
{
    /// <summary>
    /// The declaration order here nearly matches the Order values. No member uses Order 5, which
    /// changes nothing, because only relative order affects serialization.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "ruleName")]
    public class GroupingLabelsNode
    {
        /// <summary>
        /// This is not mapped itself and fills the &lt;ruleName&gt; segment of every path below.
        /// The mask rejects any dot and the empty string, so "Group A" passes but "Group.A" fails.
        /// </summary>
        [DataMember(Name = "ruleName", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_RuleName", IsRequired = true, RegExMask = "^([^\\.])+$")]
        public string RuleName { get; set; }

        /// <summary>
        /// Null stays unset and is omitted when written, while true and false are both written. The
        /// editor default is true, but the property starts as null.
        /// </summary>
        [DataMember(Name = "enabled", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_Enabled", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanPlaceRelatedObjectUnderGroupLabel.<ruleName>.Enabled", JsonListMappingMode.Default)]
        public bool? Enabled { get; set; }

        /// <summary>
        /// This is written after all the lists (Order 8) and before the GUID. The editor default is
        /// false, and the property starts as null.
        /// </summary>
        [DataMember(Name = "canPlaceUnderGroupLabel", EmitDefaultValue = false, Order = 8)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_CanPlaceUnderGroupLabel", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanPlaceRelatedObjectUnderGroupLabel.<ruleName>.CanPlaceUnderGroupLabel", JsonListMappingMode.Default)]
        public bool? CanPlaceUnderGroupLabel { get; set; }

        /// <summary>
        /// The list starts empty and has a private setter, so it is filled in place. An empty list
        /// is still written, because only null is the default.
        /// </summary>
        [DataMember(Name = "view", EmitDefaultValue = false, Order = 3)]
        [MFView(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_View")]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanPlaceRelatedObjectUnderGroupLabel.<ruleName>.View", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
        public List<MFIdentifier> View { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// This object-type list gives the editor a ChildName for its entries and passes through
        /// the same identifier mapper as View.
        /// </summary>
        [DataMember(Name = "relatedObjectType", EmitDefaultValue = false, Order = 4)]        
        [MFObjType(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_RelatedObjectType")]        
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanPlaceRelatedObjectUnderGroupLabel.<ruleName>.RelatedObjectType", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
        public List<MFIdentifier> RelatedObjectType { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// This takes Order 6, directly after RelatedObjectType at 4, because no member uses Order
        /// 5.
        /// </summary>
        [DataMember(Name = "mainObjectType", EmitDefaultValue = false, Order = 6)]
        [MFObjType(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectType")]        
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanPlaceRelatedObjectUnderGroupLabel.<ruleName>.MainObjectType", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
        public List<MFIdentifier> MainObjectType { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// Its attribute limits it to the lookup and multi-select lookup datatypes. This node has
        /// no ParentOfMainObjectType list, unlike the two visibility nodes.
        /// </summary>
        [DataMember(Name = "mainObjectPropertyDef", EmitDefaultValue = false, Order = 7)]
        [MFPropertyDef(AllowEmpty = true, Datatypes = new [] {GalreNixType.MFDatatypeLookup, GalreNixType.MFDatatypeMultiSelectLookup})]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_GroupingLabels_MainObjectPropertyDef")]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanPlaceRelatedObjectUnderGroupLabel.<ruleName>.MainObjectPropertyDef", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
        public List<MFIdentifier> MainObjectPropertyDef { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// Each instance gets a new GUID string. It is hidden and required in the editor, flagged
        /// ClearOnCopy, and mapped through ArrayElementGuidMapper.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanPlaceRelatedObjectUnderGroupLabel.<ruleName>.ArrayElementGuid", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "RegistryJson")]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
    }
}
