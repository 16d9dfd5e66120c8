/*
 * Holds the modification-event inputs to static relevance: how many events contribute and the
 * weight of each. Both are nullable integers mapped to top-level $.MFServer fields, and with
 * EmitDefaultValue off a null value is omitted from serialized output rather than written.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Relevance.ModificationEvents
{
	/// <summary>
	/// The editor defaults, 10 events at weight 2, match the access-event count default of 10 but
	/// give each event twice the access default weight of 1.
	/// </summary>
	[DataContract]
	public class ModificationEventsNode
	{
		/// <summary>
		/// Contributing modification events.
		/// </summary>
		[DataMember(Name = "contributingModificationEvents", Order = 99, EmitDefaultValue = false)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Relevance_ModificationEvents_ContributingModificationEvents", DefaultValue = 10)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.ContributingModificationEvents")]
		public int? ContributingModificationEvents { get; set; } = null;

		/// <summary>
		/// Weight of modification event in static relevance.
		/// </summary>
		[DataMember(Name = "weightOfModificationEventInStaticRelevance", Order = 99, EmitDefaultValue = false)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Relevance_ModificationEvents_WeightOfModificationEventInStaticRelevance", DefaultValue = 2)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.WeightOfModificationEventInStaticRelevance")]
		public int? WeightOfModificationEventInStaticRelevance { get; set; } = null;
	}
}
