/*
 * Describes one metadata-card rule as a tree: a name, an optional filter and behavior, and child
 * rules of the same type nested to any depth under SubRules.
 */
using CyviRel.VAF.Configuration;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Schema
{
	/// <summary>
	/// Needs to match: vv_metadataCard config_Rule.json
	/// </summary>
	[DataContract(Namespace = "")]
	[JsonConfEditor(NameMember = "Name")]
	public class MdcRule
	{
		/// <summary>
		/// Required only by the editor. The serializer accepts a rule with no name, and a null name
		/// is omitted.
		/// </summary>
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		[JsonConfEditor(Hidden = false, IsRequired = true, HelpText = "$$cMDCRule_pName")]
		public string Name { get; set; }

		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(Hidden = false, HelpText = "$$cMDCRule_pFilter")]
		public MdcFilter Filter { get; set; }

		[DataMember(IsRequired = false, Order = 3, EmitDefaultValue = false)]
		[JsonConfEditor(Hidden = false, HelpText = "$$cMDCRule_pBehavior")]
		public MdcBehavior Behavior { get; set; }

		[DataMember(IsRequired = false, Order = 4, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "Sub-Rules", ChildName = "Rule", HelpText = "$$cMDCRule_pSubRules")]
		public List<MdcRule> SubRules { get; set; }

		/// <summary>
		/// Each constructed rule gets a fresh lower-case hyphenated GUID. A stored value replaces
		/// it when the rule is read, and ClearOnCopy makes the editor drop it when a rule is
		/// copied.
		/// </summary>
		[DataMember(IsRequired = false, Order = 5, EmitDefaultValue = false)]
		[JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
		public string Guid { get; set; } = System.Guid.NewGuid().ToString("D").ToLower();
	}
}
