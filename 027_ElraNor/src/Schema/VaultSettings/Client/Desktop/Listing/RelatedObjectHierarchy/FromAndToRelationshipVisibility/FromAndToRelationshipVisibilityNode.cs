/*
 * Describes one named rule under the CanShowRelationshipAsRelatedObject section of the
 * RegistryJson target. The rule holds nullable flags, lists of views, object types and lookup
 * property definitions, and a GUID for each element. DataContract attributes fix each member's
 * serialized name and order, and set EmitDefaultValue to false so null members are left out.
 * JsonConfEditor attributes supply editor defaults and input checks, and JsonMapping attributes
 * give each member a path ending in <ruleName>.<Key>. RuleName has no path of its own and is the
 * key that every other path depends on, so it must be set and free of dots. The class holds data
 * only and has no methods.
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


namespace ElraNor.Schema.VaultSettings.Client.Desktop.Listing.RelatedObjectHierarchy.FromAndToRelationshipVisibility
{
    /// <summary>
    /// NameMember points the editor at ruleName for each entry. Serialization follows the Order
    /// values, not declaration order, so ruleName (1) and enabled (2) come first and
    /// arrayElementGuid (99) comes last, even though RuleName is declared fifth.
    /// </summary>
    [DataContract]
    [JsonConfEditor(NameMember = "ruleName")]
    public class FromAndToRelationshipVisibilityNode
    {
        /// <summary>
        /// Null means unset and is omitted when written. An explicit false is still written,
        /// because the default of bool? is null, not false. The editor default of true does not
        /// initialize the property, so a new instance holds null.
        /// </summary>
        [DataMember(Name = "enabled", EmitDefaultValue = false, Order = 2)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_Enabled", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelationshipAsRelatedObject.<ruleName>.Enabled", JsonListMappingMode.Default)]
        public bool? Enabled { get; set; }

        /// <summary>
        /// The editor default is false, but like the other flags the property starts as null.
        /// </summary>
        [DataMember(Name = "matchRecursiveRelatedObjectOnly", EmitDefaultValue = false, Order = 10)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchRecursiveRelatedObjectOnly", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelationshipAsRelatedObject.<ruleName>.MatchRecursiveRelatedObjectOnly", JsonListMappingMode.Default)]
        public bool? MatchRecursiveRelatedObjectOnly { get; set; }

        /// <summary>
        /// The editor default is true. This is written at Order 8, just before MatchToRelationships
        /// at Order 9, which follows the same pattern under its own key.
        /// </summary>
        [DataMember(Name = "matchFromRelationships", EmitDefaultValue = false, Order = 8)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchFromRelationships", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelationshipAsRelatedObject.<ruleName>.MatchFromRelationships", JsonListMappingMode.Default)]
        public bool? MatchFromRelationships { get; set; }

        /// <summary>
        /// This has the same shape as MatchFromRelationships but its own key under the rule's path,
        /// and it is written directly after that flag.
        /// </summary>
        [DataMember(Name = "matchToRelationships", EmitDefaultValue = false, Order = 9)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MatchToRelationships", DefaultValue = true)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelationshipAsRelatedObject.<ruleName>.MatchToRelationships", JsonListMappingMode.Default)]
        public bool? MatchToRelationships { get; set; }

        /// <summary>
        /// This is required, and the mask accepts one or more characters of which none is a dot, so
        /// "Rule1" passes while "Rule.1" and the empty string fail. It has no JsonMapping and fills
        /// the &lt;ruleName&gt; segment in the dot-separated paths of the other members.
        /// </summary>
        [DataMember(Name = "ruleName", EmitDefaultValue = false, Order = 1)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_RuleName", IsRequired = true, RegExMask = "^([^\\.])+$")]
        public string RuleName { get; set; }

        /// <summary>
        /// This is the last data member written (Order 11), ahead of only the GUID. The editor
        /// default is false.
        /// </summary>
        [DataMember(Name = "canShow", EmitDefaultValue = false, Order = 11)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_CanShow", DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelationshipAsRelatedObject.<ruleName>.CanShow", JsonListMappingMode.Default)]
        public bool? CanShow { get; set; }

        /// <summary>
        /// The list starts empty and has a private setter, so callers fill it in place rather than
        /// replacing it. An empty list is still written, because only null counts as the default of
        /// a reference type.
        /// </summary>
        [DataMember(Name = "mainObjectType", EmitDefaultValue = false, Order = 5)]
        [MFObjType(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_MainObjectType")]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelationshipAsRelatedObject.<ruleName>.MainObjectType", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
        public List<MFIdentifier> MainObjectType { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// This uses the same list pattern and value mapper as MainObjectType and is written
        /// directly after it (Order 6).
        /// </summary>
        [DataMember(Name = "parentOfMainObjectType", EmitDefaultValue = false, Order = 6)]
        [MFObjType(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_ParentOfMainObjectType")]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelationshipAsRelatedObject.<ruleName>.ParentOfMainObjectType", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
        public List<MFIdentifier> ParentOfMainObjectType { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// The property-definition attribute names the lookup and multi-select lookup datatypes as
        /// its Datatypes.
        /// </summary>
        [DataMember(Name = "propertyDef", EmitDefaultValue = false, Order = 7)]
        [MFPropertyDef(AllowEmpty = true, Datatypes = new [] {GalreNixType.MFDatatypeLookup, GalreNixType.MFDatatypeMultiSelectLookup})]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_PropertyDef")]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelationshipAsRelatedObject.<ruleName>.PropertyDef", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
        public List<MFIdentifier> PropertyDef { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// This is written before MainObjectType (Order 4 against 5), although it is declared after
        /// it.
        /// </summary>
        [DataMember(Name = "relatedObjectType", EmitDefaultValue = false, Order = 4)]
        [MFObjType(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_RelatedObjectType")]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelationshipAsRelatedObject.<ruleName>.RelatedObjectType", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
        public List<MFIdentifier> RelatedObjectType { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// This uses the view attribute instead of the object-type attribute, and unlike the
        /// object-type lists it passes no ChildName to the editor.
        /// </summary>
        [DataMember(Name = "view", EmitDefaultValue = false, Order = 3)]
        [MFView(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_FromAndToRelationshipVisibility_View")]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelationshipAsRelatedObject.<ruleName>.View", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
        public List<MFIdentifier> View { get; private set; } = new List<MFIdentifier>();

        /// <summary>
        /// Each new instance gets a fresh GUID string in the 36-character hyphenated form. It is
        /// hidden and required in the editor, flagged ClearOnCopy, and mapped through
        /// ArrayElementGuidMapper rather than the identifier mapper.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowRelationshipAsRelatedObject.<ruleName>.ArrayElementGuid", JsonListMappingMode.Default)]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "RegistryJson")]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
    }
}
