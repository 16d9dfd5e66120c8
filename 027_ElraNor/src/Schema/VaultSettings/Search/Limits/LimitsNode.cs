using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Limits
{
    /// <summary>
    /// Search limits configurations for this node.
    /// </summary>
    [DataContract]
    public class LimitsNode
    {
        /// <summary>
        /// Maximum number of results to be returned for Find operations in 'Open' windows. It is set to 500 by default.
        /// Given blank, use the default value, which is 500.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "maxResultsCountForDocumentListing")]
        [JsonConfIntegerEditor(DefaultValue = 500,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_MaxResultsCountForDocumentListing")]
        [JsonMapping("ServerJson", "$.MFServer.MaxResultsCountForDocumentListing")]
        public int? MaxResultsCountForDocumentListing { get; set; } = null;

        /// <summary>
        /// Maximum results for FindValuesAsStrings method. Default value is 300.
        /// Given blank, use the default value.
        /// It was previously (before ~8.0) shared with MaxFreePropertyValuesWhenEnoughConditionsForTestEachValue.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "maxFreePropertyValuesForTestEachValue")]
        [JsonConfIntegerEditor(DefaultValue = 300,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_MaxFreePropertyValuesForTestEachValue")]
        [JsonMapping("ServerJson", "$.MFServer.MaxFreePropertyValuesForTestEachValue")]
        public int? MaxFreePropertyValuesForTestEachValue { get; set; } = null;

        /// <summary>
        /// ValueListItem number for test each value method in Search Builder. 20 by default.
        /// Given blank, use the default value (i.e. 20).
        /// It was previously (before ~8.0) shared with MaxFreePropertyValuesForTestEachValue.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "maxFreePropertyValuesWhenEnoughConditionsForTestEachValue")]
        [JsonConfIntegerEditor(DefaultValue = 20,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_MaxFreePropertyValuesWhenEnoughConditionsForTestEachValue")]
        [JsonMapping("ServerJson", "$.MFServer.MaxFreePropertyValuesWhenEnoughConditionsForTestEachValue")]
        public int? MaxFreePropertyValuesWhenEnoughConditionsForTestEachValue { get; set; } = null;

        /// <summary>
        /// Maximum number of objects to Query during folder building.
        /// Set one to override the default there is (by default) no limit (i.e. unlimited).
        /// Given blank, use the default value (i.e. 10000).
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "forcedMaxFolderObjectsCountToQuery")]
        [JsonConfIntegerEditor(DefaultValue = 10000,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_ForcedMaxFolderObjectsCountToQuery")]
        [JsonMapping("ServerJson", "$.MFServer.ForcedMaxFolderObjectsCountToQuery")]
        public int? ForcedMaxFolderObjectsCountToQuery { get; set; } = null;

        /// <summary>
        /// Maximum number of results to be returned for Find operations in dialog windows. Default value is 50.
        /// Given blank, use the default value, which is 50.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "maxResultsCountForObjectListingLookAllTypes")]
        [JsonConfIntegerEditor(DefaultValue = 50,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_MaxResultsCountForObjectListingLookAllTypes")]
        [JsonMapping("ServerJson", "$.MFServer.MaxResultsCountForObjectListing_LookAllTypes")]
        public int? MaxResultsCountForObjectListingLookAllTypes { get; set; } = null;

        /// <summary>
        /// Maximum number of objects to list when paging for results in object lists in both Explorer and Search clients. Default value is 20000
        /// Given blank, use the default value, which is 20000.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "searchResultsPagingMaxObjects")]
        [JsonConfIntegerEditor(DefaultValue = 20000,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_SearchResultsPagingMaxObjects")]
        [JsonMapping("ServerJson", "$.MFServer.SearchResultsPagingMaxObjects")]
        public int? SearchResultsPagingMaxObjects { get; set; } = null;

        /// <summary>
        /// Maximum number of objects in the view that can be sorted. If more objects in the view, then sorting is not possible. Default value is 20000.
        /// Given blank, use the default value.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "searchResultsSortingMaxObjectsInView")]
        [JsonConfIntegerEditor(DefaultValue = 20000, Min = 1, Max = 1_000_000,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_SearchResultsSortingMaxObjectsInView")]
        [JsonMapping("ServerJson", "$.MFServer.SearchResultsSortingMaxObjectsInView")]
        public int? SearchResultsSortingMaxObjectsInView { get; set; } = null;

        /// <summary>
        /// Maximum result number to be viewed using traditional folders. Default is 0, which means unlimited.
        /// Given blank, do not change the server config file, the server will use the default.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "forcedMaxResultsCountForDocumentListing")]
        [JsonConfIntegerEditor(DefaultValue = 0,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_ForcedMaxResultsCountForDocumentListing")]
        [JsonMapping("ServerJson", "$.MFServer.ForcedMaxResultsCountForDocumentListing")]
        public int? ForcedMaxResultsCountForDocumentListing { get; set; } = null;

        /// <summary>
        /// Maximum result number for value listing. Default value is 300. It will show the result number on ValueList.
        /// Given blank, use the default value (i.e. 300).
        /// It was previously (before ~8.0) shared with MaxValueListItemsWhenEnoughConditionsForTestEachValue.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "maxValueListItemsForTestEachValue")]
        [JsonConfIntegerEditor(DefaultValue = 300,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_MaxValueListItemsForTestEachValue")]
        [JsonMapping("ServerJson", "$.MFServer.MaxValueListItemsForTestEachValue")]
        public int? MaxValueListItemsForTestEachValue { get; set; } = null;

        /// <summary>
        /// Number of objects to be checked in the test each value method. 20 by default.
        /// Given blank, use the default value (i.e. 20).
        /// It was previously (before ~8.0) shared with MaxValueListItemsForTestEachValue.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "maxValueListItemsWhenEnoughConditionsForTestEachValue")]
        [JsonConfIntegerEditor(DefaultValue = 20,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_MaxValueListItemsWhenEnoughConditionsForTestEachValue")]
        [JsonMapping("ServerJson", "$.MFServer.MaxValueListItemsWhenEnoughConditionsForTestEachValue")]
        public int? MaxValueListItemsWhenEnoughConditionsForTestEachValue { get; set; } = null;

        /// <summary>
        /// Maximum number of results to be returned for listing folders in traditional folder mode. Default value is 500.
        /// Given blank, use the default value, which is: 500.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "maxResultsCountForFolderListing")]
        [JsonConfIntegerEditor(DefaultValue = 500,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_MaxResultsCountForFolderListing")]
        [JsonMapping("ServerJson", "$.MFServer.MaxResultsCountForFolderListing")]
        public int? MaxResultsCountForFolderListing { get; set; } = null;

        /// <summary>
        /// Limit for result set count when performing object search with traditional folders (or dialog window), where objects are matched against sets of multiple folders.
        /// This is an exception to the SearchTimeout setting. This is used internally in the calculation of traditional folders but it could be relevant for the application if there is an object set that generates an infinitely large result set (and would otherwise crash the server).
        /// When specifying this setting do note that sorting for large result sets (that would exceed this limit) will not work correctly.
        /// Given blank, use the default value (i.e. 100000).
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "maxResultsCountForTraditionalFoldersSearch")]
        [JsonConfIntegerEditor(DefaultValue = 100000, Min = 1,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_MaxResultsCountForTraditionalFoldersSearch")]
        [JsonMapping("ServerJson", "$.MFServer.MaxResultsCountForTraditionalFoldersSearch")]
        public int? MaxResultsCountForTraditionalFoldersSearch { get; set; } = null;

        /// <summary>
        /// Limit for the maximum amount of value list items searched. This is used in the calculation of value list items and it could be relevant for the application if there is a value that generates an infinitely large result set (and would otherwise crash the server).
        /// If the value list has a larger number of items, then free-entry is allowed.
        /// Given blank, use the default value (i.e. 5000).
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "maxResultsCountForValueListItemsSearch")]
        [JsonConfIntegerEditor(DefaultValue = 5000, Min = 1,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_MaxResultsCountForValueListItemsSearch")]
        [JsonMapping("ServerJson", "$.MFServer.MaxResultsCountForValueListItemsSearch")]
        public int? MaxResultsCountForValueListItemsSearch { get; set; } = null;

        /// <summary>
        /// Limit for result set per segment when listing folders that do not have a pre-populated cache in VaultFolder tables. This can be used to control the performance in extreme scenarios, at the cost of possibly skipping some results.
        /// Given blank, use the default value (i.e. 50000).
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "maxResultsCountForIDSegmentFolderListing")]
        [JsonConfIntegerEditor(DefaultValue = 50000,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_MaxResultsCountForIDSegmentFolderListing")]
        [JsonMapping("ServerJson", "$.MFServer.MaxResultsCountForIDSegmentFolderListing")]
        public int? MaxResultsCountForIdSegmentFolderListing { get; set; } = null;

        /// <summary>
        /// Maximum number of checked out objects per user. Default value is 1000.
        /// Not exposed in Vault Admin.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "maxNumberOfCheckedOutObjectsPerUser")]
        [JsonConfIntegerEditor(DefaultValue = 1000, Min = 1, Hidden = true,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_MaxNumberOfCheckedOutObjectsPerUser")]
        [JsonMapping("ServerJson", "$.MFServer.MaxNumberOfCheckedOutObjectsPerUser")]
        public int? MaxNumberOfCheckedOutObjectsPerUser { get; set; } = null;

        /// <summary>
        /// Maximum device count or file/version count when checking vault contents deltas. Default value is 1000.
        /// Not exposed in Vault Admin.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "maxNumberOfObjectsForVaultContentDelta")]
        [JsonConfIntegerEditor(DefaultValue = 1000, Min = 0, Hidden = true,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_MaxNumberOfObjectsForVaultContentDelta")]
        [JsonMapping("ServerJson", "$.MFServer.MaxNumberOfObjectsForVaultContentDelta")]
        public int? MaxNumberOfObjectsForVaultContentDelta { get; set; } = null;

        /// <summary>
        /// Timeout for long-running searches in seconds. If this value is 0, there is no timeout. Default value, is 60 seconds.
        /// Given blank, use the default value, which is 60.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "searchTimeoutInSeconds")]
        [JsonConfIntegerEditor(DefaultValue = 60, Min = 0,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_SearchTimeoutInSeconds")]
        [JsonMapping("ServerJson", "$.MFServer.SearchTimeoutInSeconds")]
        public int? SearchTimeoutInSeconds { get; set; } = null;

        /// <summary>
        /// Sets a forced maximum value for search timeouts. Any timeout higher than this is set down to the value set for this limit. If the value is 0, there is no forced maximum value for search timeouts. This allows, for example, the vault administrator to set a timeout limit for searches in order to optimize server performance in multi-user systems.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 99, Name = "forcedMaximumSearchTimeoutInSeconds")]
        [JsonConfIntegerEditor(DefaultValue = 0, Min = 0,
            Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Limits_ForcedMaximumSearchTimeoutInSeconds")]
        [JsonMapping("ServerJson", "$.MFServer.ForcedMaximumSearchTimeoutInSeconds")]
        public int? ForcedMaximumSearchTimeoutInSeconds { get; set; } = null;
    }
}
