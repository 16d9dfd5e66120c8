namespace ElraNor.Resources {
    using System;
    
    
    internal partial class TextResources {
        
        /// <summary>
        ///   Looks up a localized string similar to RecognizeDatesPresumeYMD: This&#xA;      flag is intended for use by E-Mail parsers. Set this to true if you want the tokenizer to&#xA;      assume that all ambigous dates are in year-month-day order. If set to false, then&#xA;      ambigous dates will be interpreted differently depending on the TransformContentsLocale&#xA;      parameter..
        /// </summary>
        internal static string Search_FullTextSearch_TextFlags_RecognizeDatesPresumeYMD__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_TextFlags_RecognizeDatesPresumeYMD__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkipNumericValues
        ///
        ///:Flag that causes the tokenizer to skip numeric values. Enable this flag if you want to suppress&#xA;      storage of numeric values in the full text index..
        /// </summary>
        internal static string Search_FullTextSearch_TextFlags_SkipNumericValues__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_TextFlags_SkipNumericValues__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkipNumericValues.
        /// </summary>
        internal static string Search_FullTextSearch_TextFlags_SkipNumericValues__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_TextFlags_SkipNumericValues__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkipXFirstAndLast:
        /// When using OOXML filter for indexing Microsoft Office 2007 documents, this flag causes tokens for XML to be written to the index. If this&#xA;      flag is not set, only the text runs of the documents will be written to the index..
        /// </summary>
        internal static string Search_FullTextSearch_TextFlags_SkipXFirstAndLast__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_TextFlags_SkipXFirstAndLast__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkipXFirstAndLast.
        /// </summary>
        internal static string Search_FullTextSearch_TextFlags_SkipXFirstAndLast__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_TextFlags_SkipXFirstAndLast__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UseEmailDateAsFileDate:
        /// Use extile.getmaildate in the OOXML filter when indexing F-mail files.  This gives a better dramatically&#xA;      better visual result in the Web Interface.&#xA;      This flag will be Vault specific since F-mail messages are not necassarily the only thing we are&#xA;      going to index.  It will only be enabled for F-mail imported messages..
        /// </summary>
        internal static string Search_FullTextSearch_TextFlags_UseEmailDateAsFileDate__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_TextFlags_UseEmailDateAsFileDate__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UseEmailDateAsFileDate.
        /// </summary>
        internal static string Search_FullTextSearch_TextFlags_UseEmailDateAsFileDate__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_TextFlags_UseEmailDateAsFileDate__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XmlAsText:  // XmlAsText - Set this flag to filter XML as TEXT, which adds the ability to search XML based
        ///// documents, such as HTML and Microsoft Word 2003 XML documents..
        /// </summary>
        internal static string Search_FullTextSearch_TextFlags_XmlAsText__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_TextFlags_XmlAsText__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XmlAsText.
        /// </summary>
        internal static string Search_FullTextSearch_TextFlags_XmlAsText__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_TextFlags_XmlAsText__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When set to a non-zero value, this option indicates that the default thesaurus should be used for a full-text&#xA;      query if the thesaurus parameter of the IndexSearch method is set to \0. If a non-zero&#xA;      value is specified for the thesaurus parameter of the IndexSearch method, then the&#xA;      Thesaurus option of forceoption is ignored..
        /// </summary>
        internal static string Search_FullTextSearch_Thesaurus__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_Thesaurus__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thesaurus.
        /// </summary>
        internal static string Search_FullTextSearch_Thesaurus__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_Thesaurus__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is the tokenizer's word break character. The tokenizer uses this character during query-time to&#xA;      cluster words together in the value string. The tokenizer must be configured to use the same&#xA;      character during index-time..
        /// </summary>
        internal static string Search_FullTextSearch_WeightChar__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_WeightChar__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WeightChar.
        /// </summary>
        internal static string Search_FullTextSearch_WeightChar__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_WeightChar__Label", resourceCulture);
            }
        }
        
        internal static string Search_Indexes__ChildLabel {
            get {
                return ResourceManager.GetString("Search_Indexes__ChildLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indexes.
        /// </summary>
        internal static string Search_Indexes__Label {
            get {
                return ResourceManager.GetString("Search_Indexes__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indexing.
        /// </summary>
        internal static string Search_Indexing__Label {
            get {
                return ResourceManager.GetString("Search_Indexing__Label", resourceCulture);
            }
        }
        
        internal static string Search_Limits__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limits.
        /// </summary>
        internal static string Search_Limits__Label {
            get {
                return ResourceManager.GetString("Search_Limits__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server MAY treat this value as an upper limit. Setting this option can protect a client application from querying too many objects or processing too much data.&#xA;      This limit applies to FolderContentsSource.Objects..
        /// </summary>
        internal static string Search_Limits_ForcedMaxFolderObjectsCountToQuery__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_ForcedMaxFolderObjectsCountToQuery__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ForcedMaxFolderObjectsCountToQuery.
        /// </summary>
        internal static string Search_Limits_ForcedMaxFolderObjectsCountToQuery__Label {
            get {
                return ResourceManager.GetString("Search_Limits_ForcedMaxFolderObjectsCountToQuery__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the longest search timeout (in seconds) that is allowed on the server. This limit applies to
        ///      full-text searches using &lt;xref href=&quot;MFilesAPI.ObjSearchFlags.OSF_FullTextSearch&quot; data-throw-if-not-resolved=&quot;false&quot; data-raw-source=&quot;MFFullTextSearch&quot;/&gt; or other search conditions. If no limit is desired, use &lt;xref href=&quot;MFilesAPI.MFSearchTimeout.MFSearchTimeoutInfinite&quot; data-throw-if-not-resolved=&quot;false&quot; data-raw-source=&quot;MinusInfinity&quot;/&gt;..
        /// </summary>
        internal static string Search_Limits_ForcedMaximumSearchTimeoutInSeconds__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_ForcedMaximumSearchTimeoutInSeconds__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ForcedMaximumSearchTimeoutInSeconds.
        /// </summary>
        internal static string Search_Limits_ForcedMaximumSearchTimeoutInSeconds__Label {
            get {
                return ResourceManager.GetString("Search_Limits_ForcedMaximumSearchTimeoutInSeconds__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server MAY treat this value as an upper limit. Setting this option can protect a client application from processing too much data.&#xA;      This limit applies to SearchContents::Results.resultObjectVersions, FolderContentsSource::FullContents.results, .(details: .(.*):(.*), columns: )..
        /// </summary>
        internal static string Search_Limits_ForcedMaxResultsCountForDocumentListing__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_ForcedMaxResultsCountForDocumentListing__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ForcedMaxResultsCountForDocumentListing.
        /// </summary>
        internal static string Search_Limits_ForcedMaxResultsCountForDocumentListing__Label {
            get {
                return ResourceManager.GetString("Search_Limits_ForcedMaxResultsCountForDocumentListing__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When deciding whether to use an index for a value list property
        ///   or evaluating whether a value matches a value list item through any index, the server will check at most
        ///   this many free property values to determine if running through the entire free property index is more efficient.  
        /// 
        ///   If there are more free property values, our default strategy is to do the query on both.  
        /// 
        ///   Running more queries can increase the length of time to evaluate the particular test or index.
        ///   Running fewer queries can also slow down the system, as we need to examine every result to see if it matches.
        /// 
        ///   Setting this to zero turns off verifying this test.  
        /// 
        ///   Also, this will be superceded by the setting TestEachValueThresholdWhenEnoughConditions option when the search expression contains enough conditions.
        /// 
        ///   TestEachValueThreshold..
        /// </summary>
        internal static string Search_Limits_MaxFreePropertyValuesForTestEachValue__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_MaxFreePropertyValuesForTestEachValue__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxFreePropertyValuesForTestEachValue.
        /// </summary>
        internal static string Search_Limits_MaxFreePropertyValuesForTestEachValue__Label {
            get {
                return ResourceManager.GetString("Search_Limits_MaxFreePropertyValuesForTestEachValue__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When deciding whether to use an index for a value list property
        ///   or evaluating whether a value matches a value list item through any index, the server will check at most
        ///   this many free property values to determine if running through the entire free property index is more efficient.  
        /// 
        ///   If there are more free property values, our default strategy is to do the query on both.  
        /// 
        ///   Running more queries can increase the length of time to evaluate the particular test or index.
        ///   Running fewer queries can also slow down the system, as we need to examine every result to see if it matches.
        /// 
        ///   Setting this to zero turns off verifying this test.  
        /// 
        ///   Also, this MaxFreePropertyValuesForTestEachValue will be expanded upon when the search expression contains enough conditions.
        /// 
        ///   TestEachValueThresholdWhenEnoughConditions.
        /// </summary>
        internal static string Search_Limits_MaxFreePropertyValuesWhenEnoughConditionsForTestEachValue__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_MaxFreePropertyValuesWhenEnoughConditionsForTestEachValue__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxFreePropertyValuesWhenEnoughConditionsForTestEachValue.
        /// </summary>
        internal static string Search_Limits_MaxFreePropertyValuesWhenEnoughConditionsForTestEachValue__Label {
            get {
                return ResourceManager.GetString("Search_Limits_MaxFreePropertyValuesWhenEnoughConditionsForTestEachValue__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This option enables admins to set a cap on the number of checked-out objects that the user can search.&#xA;      0 - disable limit&#xA;      1+3000 - set limit enforced  during search..
        /// </summary>
        internal static string Search_Limits_MaxNumberOfCheckedOutObjectsPerUser__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_MaxNumberOfCheckedOutObjectsPerUser__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxNumberOfCheckedOutObjectsPerUser.
        /// </summary>
        internal static string Search_Limits_MaxNumberOfCheckedOutObjectsPerUser__Label {
            get {
                return ResourceManager.GetString("Search_Limits_MaxNumberOfCheckedOutObjectsPerUser__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vault content delta queries will fail if the number of new or modified objects since a given &lt;xref href=&quot;MFilesAPI.ObjVerEx.Version&quot; data-throw-if-not-resolved=&quot;false&quot; data-raw-source=&quot;MFObjVer.Version&quot;/&gt; is greater than this value..
        /// </summary>
        internal static string Search_Limits_MaxNumberOfObjectsForVaultContentDelta__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_MaxNumberOfObjectsForVaultContentDelta__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxNumberOfObjectsForVaultContentDelta.
        /// </summary>
        internal static string Search_Limits_MaxNumberOfObjectsForVaultContentDelta__Label {
            get {
                return ResourceManager.GetString("Search_Limits_MaxNumberOfObjectsForVaultContentDelta__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server MAY treat this value as an upper limit. Setting this option can protect a client application from processing too much data.&#xA;      This limit applies to SearchContents::Results.resultObjectVersions, FolderContentsSource::FullContents.results, .(details: .(.*):(.*), columns: )..
        /// </summary>
        internal static string Search_Limits_MaxResultsCountForDocumentListing__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_MaxResultsCountForDocumentListing__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxResultsCountForDocumentListing.
        /// </summary>
        internal static string Search_Limits_MaxResultsCountForDocumentListing__Label {
            get {
                return ResourceManager.GetString("Search_Limits_MaxResultsCountForDocumentListing__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server MAY treat this value as an upper limit. Setting this option can protect a client application from processing too much data.&#xA;      This limit applies to SearchContents::Results.resultObjectVersions, FolderContentsSource::FullContents.Folders, .(details: .(.*):(.*), columns: )..
        /// </summary>
        internal static string Search_Limits_MaxResultsCountForFolderListing__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_MaxResultsCountForFolderListing__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxResultsCountForFolderListing.
        /// </summary>
        internal static string Search_Limits_MaxResultsCountForFolderListing__Label {
            get {
                return ResourceManager.GetString("Search_Limits_MaxResultsCountForFolderListing__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server MAY treat this value as an upper limit. Setting this option can protect a client application from processing too much data.&#xA;      This limit applies to SearchContents::Results.resultObjectVersions, FolderContentsSource::IdSegments, .(details: .(.*):(.*), columns: )..
        /// </summary>
        internal static string Search_Limits_MaxResultsCountForIDSegmentFolderListing__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_MaxResultsCountForIDSegmentFolderListing__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxResultsCountForIDSegmentFolderListing.
        /// </summary>
        internal static string Search_Limits_MaxResultsCountForIDSegmentFolderListing__Label {
            get {
                return ResourceManager.GetString("Search_Limits_MaxResultsCountForIDSegmentFolderListing__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server MAY treat this value as an upper limit. Setting this option can protect a client application from processing too much data.&#xA;      This limit applies to SearchContents::Results.resultObjectVersions, FolderContentsSource.Objects, any&#xA;      FolderContentsSource.Filters.OnlyItemsOfObjectTypes return filter of zero object type ids, and any&#xA;      FolderContentsSource.Filters.OnlyItemsOfClasses return filter of zero object class ids, and any&#xA;      FolderContentsSource.Filters.OnlyItemsOfClasses return filter of zero values ids..
        /// </summary>
        internal static string Search_Limits_MaxResultsCountForObjectListingLookAllTypes__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_MaxResultsCountForObjectListingLookAllTypes__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxResultsCountForObjectListingLookAllTypes.
        /// </summary>
        internal static string Search_Limits_MaxResultsCountForObjectListingLookAllTypes__Label {
            get {
                return ResourceManager.GetString("Search_Limits_MaxResultsCountForObjectListingLookAllTypes__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server MAY treat this value as an upper limit. Setting this option can protect a client application from processing too much data.&#xA;      This limit applies to SearchContents::Results.resultObjectVersions, FolderContentsSource.Objects, any&#xA;      FolderContentsSource.Filters.OnlyItemsOfObjectTypes return filter greater than zero object type id, and any&#xA;      FolderContentsSource.Filters.OnlyItemsOfClasses return filter greater than zero object class ids, and any&#xA;      FolderContentsSource.Filters.OnlyItemsOfClasses return filter greater than zero values ids..
        /// </summary>
        internal static string Search_Limits_MaxResultsCountForTraditionalFoldersSearch__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_MaxResultsCountForTraditionalFoldersSearch__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxResultsCountForTraditionalFoldersSearch.
        /// </summary>
        internal static string Search_Limits_MaxResultsCountForTraditionalFoldersSearch__Label {
            get {
                return ResourceManager.GetString("Search_Limits_MaxResultsCountForTraditionalFoldersSearch__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This limit applies to value list item searches. The server MAY treat this value as an upper limit. Setting this option can protect a client application from processing too much data.&#xA;      This limit applies to FolderContentsSource.valueListItems and other client API methods which provide value lists as explicit value list items or implicit value list items that produce lookups through value lists..
        /// </summary>
        internal static string Search_Limits_MaxResultsCountForValueListItemsSearch__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_MaxResultsCountForValueListItemsSearch__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxResultsCountForValueListItemsSearch.
        /// </summary>
        internal static string Search_Limits_MaxResultsCountForValueListItemsSearch__Label {
            get {
                return ResourceManager.GetString("Search_Limits_MaxResultsCountForValueListItemsSearch__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When deciding whether to use an index for a value list property
        ///   or evaluating whether a value matches a value list item through any index, the server will check at most
        ///   this many value list items to determine if running through the entire value list index is more efficient.  
        /// 
        ///   If there are more value list items, our default strategy is to do the query on both.  
        /// 
        ///   Running more queries can increase the length of time to evaluate the particular test or index.
        ///   Running fewer queries can also slow down the system, as we need to examine every result to see if it matches.
        /// 
        ///   Setting this to zero turns off verifying this test.  
        /// 
        ///   Also, this will be superceded by the setting TestEachValueThresholdWhenEnoughConditions option when the search expression contains enough conditions.
        /// 
        ///   TestEachValueThreshold..
        /// </summary>
        internal static string Search_Limits_MaxValueListItemsForTestEachValue__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_MaxValueListItemsForTestEachValue__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxValueListItemsForTestEachValue.
        /// </summary>
        internal static string Search_Limits_MaxValueListItemsForTestEachValue__Label {
            get {
                return ResourceManager.GetString("Search_Limits_MaxValueListItemsForTestEachValue__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When deciding whether to use an index for a value list property
        ///   or evaluating whether a value matches a value list item through any index, the server will check at most
        ///   this many value list items to determine if running through the entire value list index is more efficient.  
        /// 
        ///   If there are more value list items, our default strategy is to do the query on both.  
        /// 
        ///   Running more queries can increase the length of time to evaluate the particular test or index.
        ///   Running fewer queries can also slow down the system, as we need to examine every result to see if it matches.
        /// 
        ///   Setting this to zero turns off verifying this test.  
        /// 
        ///   Also, this will be superceded by the setting TestEachValueThresholdWhenEnoughConditions option when the search expression contains enough conditions.
        /// 
        ///   TestEachValueThreshold..
        /// </summary>
        internal static string Search_Limits_MaxValueListItemsWhenEnoughConditionsForTestEachValue__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_MaxValueListItemsWhenEnoughConditionsForTestEachValue__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaxValueListItemsWhenEnoughConditionsForTestEachValue.
        /// </summary>
        internal static string Search_Limits_MaxValueListItemsWhenEnoughConditionsForTestEachValue__Label {
            get {
                return ResourceManager.GetString("Search_Limits_MaxValueListItemsWhenEnoughConditionsForTestEachValue__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This option is used with trying to limit the server from processing an excessive amount of data in a search.
        ///      This option can be used to set a lower limit than the server default.
        ///      This option sets the maximum number of objects (ObjectVersions and/or ObjVers) that a SearchResults object can contain..
        /// </summary>
        internal static string Search_Limits_SearchResultsPagingMaxObjects__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_SearchResultsPagingMaxObjects__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SearchResultsPagingMaxObjects.
        /// </summary>
        internal static string Search_Limits_SearchResultsPagingMaxObjects__Label {
            get {
                return ResourceManager.GetString("Search_Limits_SearchResultsPagingMaxObjects__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This option is used with trying to limit the server from having excessive amounts of objects in their memory for sorting at once.
        ///      This option can be used to set a lower limit than the server default.
        ///      This option sets the maximum number of objects (ObjectVersions and/or ObjVers) that a SearchResults object can contain..
        /// </summary>
        internal static string Search_Limits_SearchResultsSortingMaxObjectsInView__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_SearchResultsSortingMaxObjectsInView__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SearchResultsSortingMaxObjectsInView.
        /// </summary>
        internal static string Search_Limits_SearchResultsSortingMaxObjectsInView__Label {
            get {
                return ResourceManager.GetString("Search_Limits_SearchResultsSortingMaxObjectsInView__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the minimum search timeout that is allowed for the client method calls that are performing queries. This limit applies to
        ///      &lt;xref href=&quot;MFilesAPI.ObjSearch.OSF_FullTextSearch&quot; data-throw-if-not-resolved=&quot;false&quot; data-raw-source=&quot;MFFullTextSearch&quot;/&gt; or other search conditions. If no minimum timeout is desired, or the client is expected to select a suitable timeout, use 
        ///      &lt;xref href=&quot;MFilesAPI.MFSearchTimeout.MFSearchTimeoutNone&quot; data-throw-if-not-resolved=&quot;false&quot; data-raw-source=&quot;MFSearchTimeoutNone&quot;/&gt; which makes the server to use the
        ///      &lt;xref href=&quot;MFilesAPI.ISearchConditions.FullTextSearchWeight&quot; data-throw-if-not-resolved=&quot;false&quot; data-raw-source=&quot;MFConfigurationSearchForcedMaximumSearchTimeoutInSeconds&quot;/&gt;
        ///      parameter..
        /// </summary>
        internal static string Search_Limits_SearchTimeoutInSeconds__HelpText {
            get {
                return ResourceManager.GetString("Search_Limits_SearchTimeoutInSeconds__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SearchTimeoutInSeconds.
        /// </summary>
        internal static string Search_Limits_SearchTimeoutInSeconds__Label {
            get {
                return ResourceManager.GetString("Search_Limits_SearchTimeoutInSeconds__Label", resourceCulture);
            }
        }
        
        internal static string Search_Optimization__ChildLabel {
            get {
                return ResourceManager.GetString("Search_Optimization__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Search_Optimization__HelpText {
            get {
                return ResourceManager.GetString("Search_Optimization__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimization.
        /// </summary>
        internal static string Search_Optimization__Label {
            get {
                return ResourceManager.GetString("Search_Optimization__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Affects the preference to use the name or value index for queries involving both.
        /// </summary>
        internal static string Search_Optimization_BoostNameIndex__HelpText {
            get {
                return ResourceManager.GetString("Search_Optimization_BoostNameIndex__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BoostNameIndex.
        /// </summary>
        internal static string Search_Optimization_BoostNameIndex__Label {
            get {
                return ResourceManager.GetString("Search_Optimization_BoostNameIndex__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enables or disables the optimization for queries with multiple object types. Test purposes. Significantly reduce the performance drop seen with queries for object type 0, 1, 2, 3..
        /// </summary>
        internal static string Search_Optimization_ObjectType__HelpText {
            get {
                return ResourceManager.GetString("Search_Optimization_ObjectType__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ObjectType.
        /// </summary>
        internal static string Search_Optimization_ObjectType__Label {
            get {
                return ResourceManager.GetString("Search_Optimization_ObjectType__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When enabled, skips the ACL based security checks for search results. This is typically only safe for specific usage scenarios..
        /// </summary>
        internal static string Search_Optimization_SkipAclChecks__HelpText {
            get {
                return ResourceManager.GetString("Search_Optimization_SkipAclChecks__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkipAclChecks.
        /// </summary>
        internal static string Search_Optimization_SkipAclChecks__Label {
            get {
                return ResourceManager.GetString("Search_Optimization_SkipAclChecks__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tells the SDC to use table hints in its queries to SQL Server. This has been shown to have positive performance results in internal tests.&#xA;.
        /// </summary>
        internal static string Search_Optimization_UseTableHints__HelpText {
            get {
                return ResourceManager.GetString("Search_Optimization_UseTableHints__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UseTableHints.
        /// </summary>
        internal static string Search_Optimization_UseTableHints__Label {
            get {
                return ResourceManager.GetString("Search_Optimization_UseTableHints__Label", resourceCulture);
            }
        }
        
        internal static string Search_Relevance__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relevance.
        /// </summary>
        internal static string Search_Relevance__Label {
            get {
                return ResourceManager.GetString("Search_Relevance__Label", resourceCulture);
            }
        }
        
        internal static string Search_Relevance_AccessEvents__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance_AccessEvents__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access Events.
        /// </summary>
        internal static string Search_Relevance_AccessEvents__Label {
            get {
                return ResourceManager.GetString("Search_Relevance_AccessEvents__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies a decimal fraction of contributing access events to be averaged together to contribute towards a total static relevance for a document version..
        /// </summary>
        internal static string Search_Relevance_AccessEvents_ContributingAccessEvents__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance_AccessEvents_ContributingAccessEvents__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ContributingAccessEvents.
        /// </summary>
        internal static string Search_Relevance_AccessEvents_ContributingAccessEvents__Label {
            get {
                return ResourceManager.GetString("Search_Relevance_AccessEvents_ContributingAccessEvents__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies a weighted measurement of the weighted average of access events to use as a component in calculating the static relevance.  See WeightOfAccessEventInStaticRelevance..
        /// </summary>
        internal static string Search_Relevance_AccessEvents_WeightOfAccessEventInStaticRelevance__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance_AccessEvents_WeightOfAccessEventInStaticRelevance__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WeightOfAccessEventInStaticRelevance.
        /// </summary>
        internal static string Search_Relevance_AccessEvents_WeightOfAccessEventInStaticRelevance__Label {
            get {
                return ResourceManager.GetString("Search_Relevance_AccessEvents_WeightOfAccessEventInStaticRelevance__Label", resourceCulture);
            }
        }
        
        internal static string Search_Relevance_CreationEvents__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance_CreationEvents__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creation Events.
        /// </summary>
        internal static string Search_Relevance_CreationEvents__Label {
            get {
                return ResourceManager.GetString("Search_Relevance_CreationEvents__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies a weighted measure of the creation date of a document version used as a component in calculating the static relevance.  See WeightOfCreationEventInStaticRelevance..
        /// </summary>
        internal static string Search_Relevance_CreationEvents_WeightOfCreationEventInStaticRelevance__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance_CreationEvents_WeightOfCreationEventInStaticRelevance__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WeightOfCreationEventInStaticRelevance.
        /// </summary>
        internal static string Search_Relevance_CreationEvents_WeightOfCreationEventInStaticRelevance__Label {
            get {
                return ResourceManager.GetString("Search_Relevance_CreationEvents_WeightOfCreationEventInStaticRelevance__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies an upper limit for the static relevance of a document version..
        /// </summary>
        internal static string Search_Relevance_HighestScaledStaticScore__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance_HighestScaledStaticScore__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HighestScaledStaticScore.
        /// </summary>
        internal static string Search_Relevance_HighestScaledStaticScore__Label {
            get {
                return ResourceManager.GetString("Search_Relevance_HighestScaledStaticScore__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies an upper limit for the static relevance of a document version in Autonomy when an object type is specified..
        /// </summary>
        internal static string Search_Relevance_HighestScaledStaticScoreInAutonomy__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance_HighestScaledStaticScoreInAutonomy__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HighestScaledStaticScoreInAutonomy.
        /// </summary>
        internal static string Search_Relevance_HighestScaledStaticScoreInAutonomy__Label {
            get {
                return ResourceManager.GetString("Search_Relevance_HighestScaledStaticScoreInAutonomy__Label", resourceCulture);
            }
        }
        
        internal static string Search_Relevance_ModificationEvents__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance_ModificationEvents__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modification Events.
        /// </summary>
        internal static string Search_Relevance_ModificationEvents__Label {
            get {
                return ResourceManager.GetString("Search_Relevance_ModificationEvents__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies  a decimal fraction of contributing modification events to be averaged together to contribute towards a total static relevance for a document version..
        /// </summary>
        internal static string Search_Relevance_ModificationEvents_ContributingModificationEvents__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance_ModificationEvents_ContributingModificationEvents__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ContributingModificationEvents.
        /// </summary>
        internal static string Search_Relevance_ModificationEvents_ContributingModificationEvents__Label {
            get {
                return ResourceManager.GetString("Search_Relevance_ModificationEvents_ContributingModificationEvents__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies  a weighted measurement of the weighted average of modification events used as a component in calculating a static relevance.  See WeightOfModificationEventInStaticRelevance..
        /// </summary>
        internal static string Search_Relevance_ModificationEvents_WeightOfModificationEventInStaticRelevance__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance_ModificationEvents_WeightOfModificationEventInStaticRelevance__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WeightOfModificationEventInStaticRelevance.
        /// </summary>
        internal static string Search_Relevance_ModificationEvents_WeightOfModificationEventInStaticRelevance__Label {
            get {
                return ResourceManager.GetString("Search_Relevance_ModificationEvents_WeightOfModificationEventInStaticRelevance__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies a number of objects to list as the most relevant of a list of objects when looking at the object history..
        /// </summary>
        internal static string Search_Relevance_MostRelevantObjectsCount__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance_MostRelevantObjectsCount__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MostRelevantObjectsCount.
        /// </summary>
        internal static string Search_Relevance_MostRelevantObjectsCount__Label {
            get {
                return ResourceManager.GetString("Search_Relevance_MostRelevantObjectsCount__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies a percent discount of a manual static score for unmanaged document versions..
        /// </summary>
        internal static string Search_Relevance_UnmanagedStaticScoreScaleFactorInPercents__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance_UnmanagedStaticScoreScaleFactorInPercents__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UnmanagedStaticScoreScaleFactorInPercents.
        /// </summary>
        internal static string Search_Relevance_UnmanagedStaticScoreScaleFactorInPercents__Label {
            get {
                return ResourceManager.GetString("Search_Relevance_UnmanagedStaticScoreScaleFactorInPercents__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies an upper bound on the score a result can obtain from the scoring function o function..
        /// </summary>
        internal static string Search_Relevance_UpperRangeOfScoreFunction__HelpText {
            get {
                return ResourceManager.GetString("Search_Relevance_UpperRangeOfScoreFunction__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UpperRangeOfScoreFunction.
        /// </summary>
        internal static string Search_Relevance_UpperRangeOfScoreFunction__Label {
            get {
                return ResourceManager.GetString("Search_Relevance_UpperRangeOfScoreFunction__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This option provides the number of seconds the server tries to execute a search command, like &lt;xref href=&quot;MFilesAPI.SearchOps.SearchForObjectsByConditions(System.Boolean,MFilesAPI.SearchConditions,MFilesAPI.MFSortOrder,System.Boolean,System.Int32,System.Int32,System.Int32,System.Boolean)&quot; data-throw-if-not-resolved=&quot;false&quot; data-raw-source=&quot;IMFSearchOps.SearchForObjectsByConditions(System.Boolean,MFilesAPI.SearchConditions,MFilesAPI.MFSortOrder,System.Boolean,System.Int32,System.Int32,System.Int32,System.Boolean)&quot;/&gt;,
        ///      before canceling the operation. If the time has expired because of internal reasons, cancelation is only a mean to free
        ///      resources without returning actual results, meanwhile unexpected server side failures can happen. Zero value means infinity..
        /// </summary>
        internal static string Search_SearchObjectsInternalTimeoutInSeconds__HelpText {
            get {
                return ResourceManager.GetString("Search_SearchObjectsInternalTimeoutInSeconds__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SearchObjectsInternalTimeoutInSeconds.
        /// </summary>
        internal static string Search_SearchObjectsInternalTimeoutInSeconds__Label {
            get {
                return ResourceManager.GetString("Search_SearchObjectsInternalTimeoutInSeconds__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This enables the use of a workaround when a specific SQL Server JDBC driver bug is detected (the JDBC driver returns garbage causing MFSErrorUnhandledNetDataBase).&#xA;      When this was reported back to Microsoft, they said they fixed the bug in driver version 2005 SP2 CU7. The SQL Server team has acknowledged the bug: http://connect.microsoft.com/SQLServer/feedback/ViewFeedback.aspx?FeedbackID=392777 ...&#xA;      ... The SQL Server team has acknowledged the bug: http://connect.microsoft.com/SQLServer/feedback/ViewFeedback.aspx?FeedbackID=392777.&#xA;      This has been fixed in the changelist of 5/30/2011 as a result of TTP ticket #7416398..
        /// </summary>
        internal static string Search_UseWorkaroundForIssue104816__HelpText {
            get {
                return ResourceManager.GetString("Search_UseWorkaroundForIssue104816__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UseWorkaroundForIssue104816.
        /// </summary>
        internal static string Search_UseWorkaroundForIssue104816__Label {
            get {
                return ResourceManager.GetString("Search_UseWorkaroundForIssue104816__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When set to true, after getting an ID from a  docaccess.exe external repository, filter the return IDs based on what the user
        ///      can actually access. If false, assume docaccess.exe returned a valid set of IDs.
        ///      Certain repositories, such as a vault server, do not support filtering of results based on ACLs.. This
        ///      type of query is known as a pre-filter.
        /// 
        ///      Pre-filters are not very scalable.
        ///      They are fragile against changes in the amount of objects accessed, as they are based on SQL statements
        ///      that use clauses that will become less performant as more userextobject rows are accumulated.
        ///      This was the original basis for the OptimizeSignificantlyForVaultsWithMultipleMillionsOfObjectsExternalRepoSearching server option.
        ///      Such pre-filters are especially unscalable when considering external repositories, which can have large numbers of objects not residing in the vault and need to be evaluated twice.
        /// 
        ///      Not verifying can be used to assume that docaccess.exe returned a list of IDs it did not intend the user to be able to access.
        ///      Not verifying is only safe if docaccess.exe filters the documents by ACL (which is likely) or the customer has set VerifyUserAccessFromExtRepo to false therefore is willing to accept the results (which is likely not).
        /// 
        ///      Setting the server configuration value &apos;VerifyUserAccessFromExtRepo&apos; to &apos;0&apos; avoids this scalability issue at the risk of exposing documents inadvertently.
        ///      A value of &apos;1&apos; disables this optimization, forcing verification to occur and either adding an AND clause restricting results to those viewable by the user for external repositories in the case of an unscalable number of results, or building temporary tables of results and AND clauses to filter out pre-filtered results.
        ///      A value of &apos;2&apos; will automatically determine whether to use the optimization or temporary tables depending upon whether the number of results exceeds &apos;&lt;m10xdoc&gt;OptimizeSignificantlyForVaultsWithMultipleMillionsOfObjectsExternalRepoSearching&lt;/m10xdoc&gt;&apos;.  If &lt; &apos;1000&apos; results, the server will force verification.  if &gt; &apos;1000&apos; results, the server will trust the external repository..
        /// </summary>
        internal static string Search_VerifyUserAccessFromExtRepo__HelpText {
            get {
                return ResourceManager.GetString("Search_VerifyUserAccessFromExtRepo__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VerifyUserAccessFromExtRepo.
        /// </summary>
        internal static string Search_VerifyUserAccessFromExtRepo__Label {
            get {
                return ResourceManager.GetString("Search_VerifyUserAccessFromExtRepo__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignoring &quot;{0}&quot; (Description: &quot;{3}&quot;, Path: &quot;{4}&quot;) {1} Index &quot;{2}&quot; (Description: &quot;{5}&quot;) as the other index has been designated as active..
        /// </summary>
        internal static string Search_Warnings_InvalidActiveIndexDisabled {
            get {
                return ResourceManager.GetString("Search_Warnings_InvalidActiveIndexDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use tokens wrapped in % instead of the % character..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesDigestMessageAdditionalEpilog__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesDigestMessageAdditionalEpilog__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra text to insert after the digest but before any new clause..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesDigestMessageAdditionalEpilog__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesDigestMessageAdditionalEpilog__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra text to insert before the digest but after any changed clause..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesDigestMessageAdditionalProlog__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesDigestMessageAdditionalProlog__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra text to insert before the digest but after any changed clause and additional text above..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesDigestMessageAdditionalProlog__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesDigestMessageAdditionalProlog__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal line placed between notifications..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesDigestMessageSeparator__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesDigestMessageSeparator__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal line placed between notifications.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesDigestMessageSeparator__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesDigestMessageSeparator__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The subject of the email..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesDigestMessageSubject__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesDigestMessageSubject__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesDigestMessageSubject__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesDigestMessageSubject__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notifies the recipient that they are assigned to this event.&#xA;      &#xA;      HTML is supported..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventApprovalAssignmentMessage__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventApprovalAssignmentMessage__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assignment (Approval).
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventApprovalAssignmentMessage__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventApprovalAssignmentMessage__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notifies when approval is given for an assignment.&#xA;      &#xA;      HTML is supported..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentApprovedMessage__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentApprovedMessage__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assignment Approved Message.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentApprovedMessage__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentApprovedMessage__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The subject of the email..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentApprovedSubject__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentApprovedSubject__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentApprovedSubject__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentApprovedSubject__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notifies when a date/duration assignment is completed.&#xA;      &#xA;      HTML is supported..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentCompletedMessage__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentCompletedMessage__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assignment Complete.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentCompletedMessage__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentCompletedMessage__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The subject of the email..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentCompletedSubject__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentCompletedSubject__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentCompletedSubject__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentCompletedSubject__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notifies the recipient that they are assigned to this event.&#xA;      &#xA;      HTML is supported..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentMessage__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentMessage__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assignment (Date/Duration).
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentMessage__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentMessage__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notifies when rejection is given for an assignment.&#xA;      &#xA;      HTML is supported..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentRejectedMessage__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentRejectedMessage__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assignment Rejected Message.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentRejectedMessage__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentRejectedMessage__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The subject of the email..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentRejectedSubject__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentRejectedSubject__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentRejectedSubject__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentRejectedSubject__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The subject of the email..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentSubject__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentSubject__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventAssignmentSubject__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventAssignmentSubject__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notifies when a document has been checked in, does not require an approval.&#xA;      &#xA;      HTML is supported..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventCheckInMessage__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventCheckInMessage__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Checked-In.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventCheckInMessage__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventCheckInMessage__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notifies users that a check-in request has been made, and requires an approval.&#xA;      &#xA;      HTML is supported..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventCheckInRequestMessage__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventCheckInRequestMessage__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Check-in Request.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventCheckInRequestMessage__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventCheckInRequestMessage__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The subject of the email..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventCheckInRequestSubject__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventCheckInRequestSubject__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventCheckInRequestSubject__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventCheckInRequestSubject__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The subject of the email..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventCheckInSubject__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventCheckInSubject__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventCheckInSubject__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventCheckInSubject__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notifies that a document has been checked out for editing since the last notification.&#xA;      &#xA;      HTML is supported..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventCheckOutMessage__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventCheckOutMessage__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Checked-Out.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventCheckOutMessage__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventCheckOutMessage__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The subject of the email..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventCheckOutSubject__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventCheckOutSubject__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject.
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventCheckOutSubject__Label {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventCheckOutSubject__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notifies when an check-out undone has occurred.&#xA;      &#xA;      HTML is supported..
        /// </summary>
        internal static string Section_Types_NotificationTemplatesEventCheckOutUndoMessage__HelpText {
            get {
                return ResourceManager.GetString("Section_Types_NotificationTemplatesEventCheckOutUndoMessage__HelpText", resourceCulture);
            }
        }
    }
}
