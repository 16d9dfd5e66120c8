/*
 * Holds the single creation-event weight for static relevance as a nullable integer mapped to a
 * top-level $.MFServer field; null leaves it out of serialized output.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Relevance.CreationEvents
{
	/// <summary>
	/// The editor default of 3 sits above the access (1) and modification (2) weight defaults.
	/// </summary>
	[DataContract]
	public class CreationEventsNode
	{
		/// <summary>
		/// Weight of creation event in static relevance.
		/// </summary>
		[DataMember(Name = "weightOfCreationEventInStaticRelevance", Order = 99, EmitDefaultValue = false)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Relevance_CreationEvents_WeightOfCreationEventInStaticRelevance", DefaultValue = 3)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.WeightOfCreationEventInStaticRelevance")]
		public int? WeightOfCreationEventInStaticRelevance { get; set; } = null;
	}
}
