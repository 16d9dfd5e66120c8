/*
 * Gathers all search settings into one node that the editor renders and the serializer writes.
 * Scalars map either to ServerJson under $.MFServer or, for the three active index names, to a
 * separate IndexJson mapping at its root. Security attributes limit who may change several
 * members: advanced search properties and facets are admin-only, while full-text search, the
 * active indexes, limits and indexes need intermediate level. Three members have a ShowWhen
 * expression that shows the field only when the parent holds an entry with that key whose value is
 * truthy, an empty string, false, 0 or of zero length.
 */
using ElraNor.Schema.VaultSettings.Search.AdvancedSearchProperties;
using ElraNor.Schema.VaultSettings.Search.CustomMappings;
using ElraNor.Schema.VaultSettings.Search.ExcludedObjectTypes;
using ElraNor.Schema.VaultSettings.Search.Faceting;
using ElraNor.Schema.VaultSettings.Search.FullTextSearch;
using ElraNor.Schema.VaultSettings.Search.Indexing;
using ElraNor.Schema.VaultSettings.Search.Limits;
using ElraNor.Schema.VaultSettings.Search.Optimization;
using ElraNor.Schema.VaultSettings.Search.Relevance;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search
{
	/// <summary>
	/// The timeout is a plain int, not nullable, so with EmitDefaultValue off a value of 0 is
	/// omitted just like an unset nullable member: a timeout of 0 writes no
	/// searchObjectsInternalTimeoutInSeconds entry, while 30 is written out. The workaround flag,
	/// by contrast, is null at the start even though its editor default is true. The three lists
	/// start empty rather than null, so in a fresh instance they are written even when empty and
	/// callers can add entries without a null check. Any caller can replace Indexes, but
	/// Optimization only from inside the class, and Facets has no setter, so only its contents
	/// change; it serializes as facetSources.
	/// </summary>
	[DataContract]
	public class SearchNode
	{
		/// <summary>
		/// User-defined searches and their parameters.
		/// </summary>
		[DataMember(Name = "advancedSearchProperties", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Search_AdvancedSearchProperties"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.AdminOnly)]
		public AdvancedSearchPropertiesNode AdvancedSearchProperties { get; set; } = null;

		/// <summary>
		/// Custom field mappings
		/// </summary>
		[DataMember(Name = "customMappings", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Search_CustomMappings",
			ShowWhen = ".parent._children{.key == 'customMappings' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
		)]
		public CustomMappingsNode CustomMappings { get; set; } = null;

		/// <summary>
		/// Excluded object types.
		/// </summary>
		[DataMember(Name = "excludedObjectTypes", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Search_ExcludedObjectTypes"
		)]
		public ExcludedObjectTypesNode ExcludedObjectTypes { get; set; } = null;

		/// <summary>
		/// Full text search.
		/// </summary>
		[DataMember(Name = "fullTextSearch", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Search_FullTextSearch"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.IntermediateLevel)]
		public FullTextSearchNode FullTextSearch { get; set; } = null;

		/// <summary>
		/// Active metadata index.
		/// </summary>
		[DataMember(Name = "activeMetadataIndex", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Search_ActiveMetadataIndex"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.IntermediateLevel)]
		[JsonMapping(MappingName = "IndexJson", Path = "$.ActiveMetadataIndex")]
		public string ActiveMetadataIndex { get; set; } = null;

		/// <summary>
		/// Active filedata index.
		/// </summary>
		[DataMember(Name = "activeFiledataIndex", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Search_ActiveFiledataIndex"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.IntermediateLevel)]
		[JsonMapping(MappingName = "IndexJson", Path = "$.ActiveFiledataIndex")]
		public string ActiveFiledataIndex { get; set; } = null;

		/// <summary>
		/// Active combined index.
		/// </summary>
		[DataMember(Name = "activeCombinedIndex", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Search_ActiveCombinedIndex"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.IntermediateLevel)]
		[JsonMapping(MappingName = "IndexJson", Path = "$.ActiveCombinedIndex")]
		public string ActiveCombinedIndex { get; set; } = null;

		/// <summary>
		/// Limits. 
		/// </summary>
		[DataMember(Name = "limits", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Search_Limits"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.IntermediateLevel)]
		public LimitsNode Limits { get; set; } = null;

		/// <summary>
		/// Relevance.
		/// </summary>
		[DataMember(Name = "relevance", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Search_Relevance"
		)]
		public RelevanceNode Relevance { get; set; } = null;

		/// <summary>
		/// If true, then the text search will give the same results (may be different ranking) as when explicitly adding the <c>MFServerPropertyDef.MFBuiltInPropertyDefNameOrWorkflow</c> search conditions when text search is not explicitly disabled.
		/// </summary>
		[DataMember(Name = "useWorkaroundForIssue104816", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Search_UseWorkaroundForIssue104816",
			DefaultValue = true,
        ShowWhen = ".parent._children{.key == 'useWorkaroundForIssue104816' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
    )]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.UseWorkaroundForIssue104816")]
		public bool? UseWorkaroundForIssue104816 { get; set; } = null;

		/// <summary>
		/// How long to execute searches (FTS and direct) on the Vault OM when using the REST API.
		/// </summary>
		[DataMember(Name = "searchObjectsInternalTimeoutInSeconds", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Search_SearchObjectsInternalTimeoutInSeconds",
			DefaultValue = 0,
        ShowWhen = ".parent._children{.key == 'searchObjectsInternalTimeoutInSeconds' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
    )]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.SearchObjectsInternalTimeoutInSeconds")]
		public int SearchObjectsInternalTimeoutInSeconds { get; set; } = 0;

		/// <summary>
		/// Indexes.
		/// </summary>
		[DataMember(Name = "indexes", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ChildName = "$$$__ChildLabel",
			ResourceIdPrefix = "Search_Indexes"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.IntermediateLevel)]
		public List<IndexingNode> Indexes { get; set; } = new List<IndexingNode>();

		/// <summary>
		/// Faceting sources configuration.
		/// </summary>
		[DataMember(Name = "facetSources", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ChildName = "$$$__ChildLabel",
			ResourceIdPrefix = "Search_Facets"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.AdminOnly)]
		public List<FacetNode> Facets { get; } = new List<FacetNode>();

		/// <summary>
		/// Search optimization settings.
		/// </summary>
		[DataMember(Name = "optimization", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(
			Label = "$$$__Label",
			ChildName = "$$$__ChildLabel",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Search_Optimization"
		)]
		public List<OptimizationNode> Optimization { get; private set; } = new List<OptimizationNode>();
	}
}
