/*
 * Describes one rule for showing a create-related-object link: a rule name, two flags, four
 * MFIdentifier lists and a hidden GUID. Every mapped member writes to RegistryJson under
 * $.MFShell.RelatedObjectsRules.CanShowCreateRelatedObjectLink, and each path has a <ruleName>
 * placeholder segment. RuleName itself has no JsonMapping.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Listing.RelatedObjectHierarchy.ObjectCreationLinks
{
	/// <summary>
	/// NameMember names the "ruleName" data key, the same name the &lt;ruleName&gt; placeholder in
	/// the paths uses.
	/// </summary>
	[DataContract]
	[JsonConfEditor(NameMember = "ruleName")]
	public class ObjectCreationLinksNode
	{

		/// <summary>
		/// The mask ^([^\.])+$ accepts one or more characters, none of them a dot. "Docs" passes,
		/// while "a.b" or an empty name fails, so the name fits as one segment between the dots of
		/// the paths below.
		/// </summary>
		[DataMember(Name = "ruleName", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_RuleName",
			IsRequired = true,
			RegExMask = "^([^\\.])+$")]
		public string RuleName { get; set; }

		[DataMember(Name = "enabled", EmitDefaultValue = false, Order = 2)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_Enabled",
			DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowCreateRelatedObjectLink.<ruleName>.Enabled")]
		public bool? Enabled { get; set; }

        /// <summary>
        /// Declared third but given Order 7, so in serialized order it follows RuleName, Enabled
        /// and the four identifier lists (Orders 1 to 6) and precedes ArrayElementGuid at 99.
        /// </summary>
        [DataMember(Name = "canShow", EmitDefaultValue = false, Order = 7)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_CanShow",
            DefaultValue = false)]
        [JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowCreateRelatedObjectLink.<ruleName>.CanShow")]
        public bool? CanShow { get; set; }

        /// <summary>
        /// This and the next three lists run through MFIdentifiersToCommaSeparatedIdsMapper for
        /// RegistryJson and set AllowEmpty = true. View alone uses MFView; the others use
        /// MFObjType. Each starts empty and, with a private setter, is filled in place.
        /// </summary>
        [DataMember(Name = "view", EmitDefaultValue = false, Order = 3)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_View")]
		[JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowCreateRelatedObjectLink.<ruleName>.View")]
		[JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
		[MFView(AllowEmpty = true)]
		public List<MFIdentifier> View { get; private set; } = new List<MFIdentifier>();

        [DataMember(Name = "relatedObjectType", EmitDefaultValue = false, Order = 4)]
		[JsonConfEditor(
			Label = "$$$__Label",
			ChildName = "$$$__ChildLabel",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_RelatedObjectType")]
		[JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowCreateRelatedObjectLink.<ruleName>.RelatedObjectType")]
		[JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
		[MFObjType(AllowEmpty = true)]
		public List<MFIdentifier> RelatedObjectType { get; private set; } = new List<MFIdentifier>();

        [DataMember(Name = "mainObjectType", EmitDefaultValue = false, Order = 5)]
		[JsonConfEditor(
			Label = "$$$__Label",
			ChildName = "$$$__ChildLabel",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_MainObjectType")]
		[JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowCreateRelatedObjectLink.<ruleName>.MainObjectType")]
		[JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
		[MFObjType(AllowEmpty = true)]
		public List<MFIdentifier> MainObjectType { get; private set; } = new List<MFIdentifier>();

        [DataMember(Name = "parentOfMainObjectType", EmitDefaultValue = false, Order = 6)]
		[JsonConfEditor(
			Label = "$$$__Label",
			ChildName = "$$$__ChildLabel",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_ParentOfMainObjectType")]
		[JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowCreateRelatedObjectLink.<ruleName>.ParentOfMainObjectType")]
		[JsonValueMapper(typeof(MFIdentifiersToCommaSeparatedIdsMapper), "RegistryJson")]
		[MFObjType(AllowEmpty = true)]
		public List<MFIdentifier> ParentOfMainObjectType { get; private set; } = new List<MFIdentifier>();

		/// <summary>
		/// Each new instance gets a fresh GUID string. It maps under this rule's &lt;ruleName&gt;
		/// path, and its RegistryJson value goes through ArrayElementGuidMapper.
		/// </summary>
		[DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Hidden = true, IsRequired = true, ClearOnCopy = true, TypeEditor = "guid")]
		[JsonMapping("RegistryJson", "$.MFShell.RelatedObjectsRules.CanShowCreateRelatedObjectLink.<ruleName>.ArrayElementGuid")]
		[JsonValueMapper(typeof(ArrayElementGuidMapper), "RegistryJson")]
		public string ArrayElementGuid { get; set; } = System.Guid.NewGuid().ToString();
	}
}
