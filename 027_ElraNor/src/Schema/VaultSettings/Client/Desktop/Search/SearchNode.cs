using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ElraNor;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Search
{
	/// <summary>
	/// Represents the SearchNode schema.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class SearchNode
	{
		/// <summary>
		/// Gets or sets the value of the FacetSearchEnabled property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "facetSearchEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_FacetSearchEnabled", DefaultValue = true)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.FacetSearchEnabled", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public bool?			FacetSearchEnabled					{get; set;}

		/// <summary>
		/// Gets or sets the value of the MultiPhaseSearchEnabled property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "multiPhaseSearchEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_MultiPhaseSearchEnabled", DefaultValue = true)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.MultiPhaseSearchEnabled", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public bool?			MultiPhaseSearchEnabled				{get; set;}

		/// <summary>
		/// Gets or sets the value of the MultiVaultSearchEnabled property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "multiVaultSearchEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_MultiVaultSearchEnabled", DefaultValue = true)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.MultiVaultSearchEnabled", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public bool?			MultiVaultSearchEnabled				{get; set;}

		/// <summary>
		/// Gets or sets the value of the PagingSearchResultsEnabled property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "pagingSearchResultsEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_PagingSearchResultsEnabled", DefaultValue = SearchResultsUiMode.PagingAfterShowMore)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.PagingSearchResultsEnabled", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public SearchResultsUiMode		PagingSearchResultsEnabled			{get; set;}

		/// <summary>
		/// Gets or sets the value of the GettingSearchResultsCountMode property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "gettingSearchResultsCountMode", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_GettingSearchResultsCountMode", DefaultValue = SearchResultsCountMode.Automatic)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.GettingSearchResultsCountMode", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public SearchResultsCountMode	GettingSearchResultsCountMode		{get; set;}

		/// <summary>
		/// Gets or sets the value of the PersistentSearchScope property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "persistentSearchScope", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_PersistentSearchScope", DefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.SearchBar.PersistentSearchScope", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public bool?			PersistentSearchScope				{get; set;}

		/// <summary>
		/// Gets or sets the value of the RelatedObjectsSearch property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "relatedObjectsSearch", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_RelatedObjectsSearch")]
		public ElraNor.Schema.VaultSettings.Client.Desktop.Search.RelatedObjectsSearch.RelatedObjectsSearchNode	RelatedObjectsSearch				{get; set;}

		/// <summary>
		/// Gets or sets the value of the SearchBar property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "searchBar", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar")]
		public ElraNor.Schema.VaultSettings.Client.Desktop.Search.SearchBar.SearchBarNode											SearchBar							{get; set;}
	}
}
