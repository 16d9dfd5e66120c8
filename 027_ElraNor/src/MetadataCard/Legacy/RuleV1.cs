using CyviRel.VAF.Configuration;
using ElraNor.MetadataCard.Legacy.Json;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy
{
	/*
				"name": "<control-name/to-select-rule>",
				"filter": { ... },
				"behavior": { ... },
				"rules": { ... },
				"priority": <priority-number>
	*/
	[DataContract]
	[JsonConverter(typeof(RuleJsonConverter))]
	public class RuleV1
	{
		/// <summary>Rule name</summary>
		[DataMember(Name = "name", IsRequired = false, EmitDefaultValue = false, Order = 1)]
		public string Name { get; set; }

		/// <summary>Filter</summary>
		[DataMember(Name = "filter", IsRequired = false, EmitDefaultValue = false, Order = 2)]
		[JsonConverter(typeof(DoubleSerializedJsonConverter))]
		public FilterV1 Filter { get; set; }

		/// <summary>Behavior</summary>
		[DataMember(Name = "behavior", IsRequired = false, EmitDefaultValue = false, Order = 3)]
		[JsonConverter(typeof(DoubleSerializedJsonConverter))]
		public BehaviorV1 Behavior { get; set; }

		/// <summary>Sub-rules</summary>
		[DataMember(Name = "rules", IsRequired = false, EmitDefaultValue = false, Order = 4)]
		public Dictionary<string, RuleV1> SubRules { get; set; } = new Dictionary<string, RuleV1>();

		/// <summary>Priority</summary>
		[DataMember(Name = "priority", IsRequired = false, EmitDefaultValue = false, Order = 5)]
		public int? Priority { get; set; }
	}
}
