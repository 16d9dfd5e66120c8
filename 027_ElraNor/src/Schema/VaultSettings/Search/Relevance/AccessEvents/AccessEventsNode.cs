/*
 * Holds the access-event inputs to static relevance, each a nullable integer mapped straight to a
 * top-level $.MFServer field of the server JSON. A null value means unset and, with
 * EmitDefaultValue off, is omitted from serialized output; the editor offers 10 and 1 as defaults.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Relevance.AccessEvents
{
	/// <summary>
	/// Both members share Order 99, so the data contract serializer sorts them alphabetically by
	/// serialized name.
	/// </summary>
	[DataContract]
	public class AccessEventsNode
	{
		/// <summary>
		/// Contributing access events.
		/// </summary>
		[DataMember(Name = "contributingAccessEvents", Order = 99, EmitDefaultValue = false)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Relevance_AccessEvents_ContributingAccessEvents", DefaultValue = 10)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.ContributingAccessEvents")]
		public int? ContributingAccessEvents { get; set; } = null;

		/// <summary>
		/// Weight of access event in static relevance.
		/// </summary>
		[DataMember(Name = "weightOfAccessEventInStaticRelevance", Order = 99, EmitDefaultValue = false)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Relevance_AccessEvents_WeightOfAccessEventInStaticRelevance", DefaultValue = 1)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.WeightOfAccessEventInStaticRelevance")]
		public int? WeightOfAccessEventInStaticRelevance { get; set; } = null;
	}
}
