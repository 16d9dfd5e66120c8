using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.ClassicWeb.Search
{

	/// <summary>
	/// Search
	///
	/// Client ClassicWeb Search
	/// </summary>
	[DataContract]
	public class SearchNode
	{
		/// <summary>
		/// Default object criteria
		///
		/// Specifies the search criteria that is used when Web Access searches for objects in content search and Quick Search. The search criteria supports both simple search and advanced searches. Client requests can override this configuration value. Has no effect if the DefaultSearchSetting is set to FullText.
		/// </summary>
		[DataMember(Name = "defaultObjectCriteria", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Search_DefaultObjectCriteria")]
		[JsonMapping("RegistryJson", "$.Web.DefaultObjectCriteria", JsonListMappingMode.Standard)]
		public string DefaultObjectCriteria { get; set; }

		/// <summary>
		/// Default search setting
		///
		/// Specifies the default search setting used by user for performing searches in Web Access. The user can change the search setting while using the UI. Can be set to Basic, Advanced or FullText.
		/// </summary>
		[DataMember(Name = "defaultSearchSetting", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Search_DefaultSearchSetting")]
		[JsonMapping("RegistryJson", "$.Web.DefaultSearchSetting", JsonListMappingMode.Standard)]
		[JsonValueMapper(typeof(global::ElraNor.EnumNameToNameMapper), "RegistryJson")]
		public DefaultSearchSettingMode DefaultSearchSetting { get; set; }

		/// <summary>
		/// Search in-sort order
		///
		/// Controls whether search results will be sorted when displayed. By default, search results are sorted using the order they are retrieved from the SQL server which is arbitrary.
		/// </summary>
		[DataMember(Name = "defaultSearchSorting", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Search_DefaultSearchSorting", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.DefaultSearchSorting", JsonListMappingMode.Standard)]
		public bool? DefaultSearchSorting { get; set; }

		/// <summary>
		/// Search in-sort order
		///
		/// Accompanies the defaultSearchSorting option when it's enabled. Defines the default sort order of the search results on their first display.
		/// </summary>
		[DataMember(Name = "defaultSearchSortOrder", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Search_DefaultSearchSortOrder", DefaultValue = DefaultSearchSortOrderMode.Descending)]
		[JsonMapping("RegistryJson", "$.Web.DefaultSearchSortOrder", JsonListMappingMode.Standard)]
		public DefaultSearchSortOrderMode DefaultSearchSortOrder { get; set; }

		/// <summary>
		/// Search in-sort property ID
		///
		/// Specifies user object properties according to which objects are organized in search results on their first display. The search results are organized according to the value of the given property type.
		/// </summary>
		[DataMember(Name = "defaultSearchSortPropertyId", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Search_DefaultSearchSortPropertyId", DefaultValue = -15)]
		[JsonMapping("RegistryJson", "$.Web.DefaultSearchSortPropertyID", JsonListMappingMode.Standard)]
		public int? DefaultSearchSortPropertyId { get; set; }

		/// <summary>
		/// Force object criteria
		///
		/// Indicates whether given search criteria for objects specified in Default object criteria will be forced. If true, any attempt by the client to remove or alter the search criteria will fail.
		/// </summary>
		[DataMember(Name = "forceObjectCriteria", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Search_ForceObjectCriteria", DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Web.ForceObjectCriteria", JsonListMappingMode.Standard)]
		public bool? ForceObjectCriteria { get; set; }

		/// <summary>
		/// Search all vaults
		///
		/// Controls whether the client should provide a possibility to search vaults other than the one that is currently active. This means that the user can search objects from a vault that the user has access to even when the user is opened in a specific vault in Web Access.
		/// </summary>
		[DataMember(Name = "searchWithinVault", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Search_SearchWithinVault", DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Web.SearchWithinVault", JsonListMappingMode.Standard)]
		public bool? SearchWithinVault { get; set; }
	}

}
