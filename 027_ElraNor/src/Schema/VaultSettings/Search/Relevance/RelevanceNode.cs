/*
 * Groups the search relevance settings: three nested event nodes plus five scoring integers, all
 * nullable and null at the start. The nested nodes carry no mapping of their own, and their
 * members' mapping paths start at $.MFServer rather than under a relevance section. The scoring
 * integers map the same way, each to a same-named $.MFServer field. With EmitDefaultValue off, any
 * member left null, including a whole event node, is omitted when serialized.
 */
using ElraNor.Schema.VaultSettings.Search.Relevance.AccessEvents;
using ElraNor.Schema.VaultSettings.Search.Relevance.CreationEvents;
using ElraNor.Schema.VaultSettings.Search.Relevance.ModificationEvents;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Relevance
{
	/// <summary>
	/// Every member uses Order 99, so the serializer sorts them alphabetically by serialized name:
	/// accessEvents, creationEvents, highestScaledStaticScore, highestScaledStaticScoreInAutonomy,
	/// modificationEvents, mostRelevantObjectsCount, then the two remaining integers. Only the
	/// scale factor declares bounds, with the editor limiting it to 0 through 100 to match its
	/// percent unit. The other integers carry only an editor default, such as 330000 against 4095
	/// for the two score ceilings. The blank line after the attribute does not detach it from the
	/// class.
	/// </summary>
	[DataContract]

	public class RelevanceNode
	{
		/// <summary>
		/// Access events.
		/// </summary>
		[DataMember(Name = "accessEvents", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Relevance_AccessEvents")]
		public AccessEventsNode AccessEvents { get; set; } = null;

		/// <summary>
		/// Creation events.
		/// </summary>
		[DataMember(Name = "creationEvents", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Relevance_CreationEvents")]
		public CreationEventsNode CreationEvents { get; set; } = null;

		/// <summary>
		/// Upper range of score function.
		/// </summary>
		[DataMember(Name = "upperRangeOfScoreFunction", Order = 99, EmitDefaultValue = false)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Relevance_UpperRangeOfScoreFunction", DefaultValue = 10000)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.UpperRangeOfScoreFunction")]
		public int? UpperRangeOfScoreFunction { get; set; } = null;

		/// <summary>
		/// Highest scaled static score in Professional editions.
		/// </summary>
		[DataMember(Name = "highestScaledStaticScore", Order = 99, EmitDefaultValue = false)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Relevance_HighestScaledStaticScore", DefaultValue = 330000)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.HighestScaledStaticScore")]
		public int? HighestScaledStaticScore { get; set; } = null;

		/// <summary>
		/// Highest scaled static score in Autonomy/Enterprise editions.
		/// </summary>
		[DataMember(Name = "highestScaledStaticScoreInAutonomy", Order = 99, EmitDefaultValue = false)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Relevance_HighestScaledStaticScoreInAutonomy", DefaultValue = 4095)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.HighestScaledStaticScoreInAutonomy")]
		public int? HighestScaledStaticScoreInAutonomy { get; set; } = null;

		/// <summary>
		/// Modification events.
		/// </summary>
		[DataMember(Name = "modificationEvents", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Relevance_ModificationEvents")]
		public ModificationEventsNode ModificationEvents { get; set; } = null;

		/// <summary>
		/// Most relevant objects.
		/// </summary>
		[DataMember(Name = "mostRelevantObjectsCount", Order = 99, EmitDefaultValue = false)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Relevance_MostRelevantObjectsCount", DefaultValue = 100000)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.MostRelevantObjectsCount")]
		public int? MostRelevantObjectsCount { get; set; } = null;

		/// <summary>
		/// Unmanaged static score scale factor in percents.
		/// </summary>
		[DataMember(Name = "unmanagedStaticScoreScaleFactorInPercents", Order = 99, EmitDefaultValue = false)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Relevance_UnmanagedStaticScoreScaleFactorInPercents", DefaultValue = 100, Min = 0, Max =  100)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.UnmanagedStaticScoreScaleFactorInPercents")]
		public int? UnmanagedStaticScoreScaleFactorInPercents { get; set; } = null;
	}
}
