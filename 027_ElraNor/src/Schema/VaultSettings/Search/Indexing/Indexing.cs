using System;

using CyviRel.VAF.Configuration;

namespace ElraNor.Schema.VaultSettings.Search.Indexing
{
    /// <summary>
    /// Combined is Metadata | FileData = 3, so these values also work as bit tests even though the
    /// type has no Flags attribute.
    /// </summary>
    public enum IndexedDataType
    {
        [JsonConfEditor(Hidden = true)]
        Undefined = 0,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Indexing_IndexedDataType_Metadata"
            )]
        Metadata = 1,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Indexing_IndexedDataType_FileData"
            )]
        FileData = 2,
        [JsonConfEditor(
            Label = "$$$__Label",
            Hidden = true,
            ResourceIdPrefix = "Indexing_IndexedDataType_Combined"
            )]
        Combined = Metadata | FileData
    }

    /// <summary>
    /// The values are spaced bits (0x20 to 0x8000), not an ordinal scale, so comparing them with
    /// &lt; or &gt; says nothing about priority.
    /// </summary>
    public enum PriorityClass
    {
        [JsonConfEditor(Hidden = true)]
        None = 0,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Indexing_PriorityClass_Normal"
            )]
        Normal = 0x20,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Indexing_PriorityClass_Idle"
            )]
        Idle = 0x40,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Indexing_PriorityClass_High"
            )]
        High = 0x80,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Indexing_PriorityClass_RealTime"
            )]
        RealTime = 0x100,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Indexing_PriorityClass_BelowNormal"
            )]
        BelowNormal = 0x4000,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Indexing_PriorityClass_AboveNormal"
            )]
        AboveNormal = 0x8000
    }

    /// <summary>
    /// Member names are lower case and have no explicit values. The names and declaration order are
    /// what the editor lists, so renaming or reordering a member changes what is stored.
    /// </summary>
    [Serializable]
    public enum RankingCriterion
    {
        /// <summary>
        /// Search ranking is reduced based on the number of typing mistakes in the search query.
        /// </summary>
        [JsonConfEditor(
            Label = "Number of typing mistakes",
            HelpText = "The search ranking is decreased based on the number of typing mistakes in the search query. " +
					   "Smart Search can recognize search words in these scenarios:\n" +
					   "- A search query with four characters or less has a maximum of one typing mistake.\n" +
					   "- A search query with more than four characters has a maximum of two typing mistakes."
		)]
		typo,
        /// <summary>
        /// Ranks the search results based on the geographical distance (radius) from nearest to farthest. Relevant only if Geo-search feature is used.
        /// </summary>
        [JsonConfEditor(
            Label = "Geo-search distance",
            HelpText = "Ranks the search results based on the geographical distance (radius) from nearest to farthest. Relevant only if Geo-search feature is used.",
            Hidden = true
			)]
		geo,
        /// <summary>
        /// Search results are ranked based on the number of search words found in the search. This criterion moves to the front for an
        /// "any words" search, and to the back for an "all words" search.
        /// </summary>
        [JsonConfEditor(
            Label = "Any words",
            HelpText = "The search results are ranked based on the number of words matched in a query of the type \"any words\". The more matched words, the higher the ranking."
            )]
        words,
        /// <summary>
        /// Search results are ranked based on exact matches.
        /// </summary>
        [JsonConfEditor(
            Label = "Exactly matching words",
            HelpText = "The search results are ranked based on exactly matching words.\n" +
                       "Remarks: \n" +
                       "- The words with a typing mistake are not an exact match.\n" +
                       "- Plurals, synonyms, and inflected forms are an exact match.\n" +
                       "- Properties of the Text data type and the file data attribute are not included in exact matching."
            )]
        exact,
        /// <summary>
        /// One search filter has a maximum ranking of one.
        /// </summary>
        [JsonConfEditor(
            Label = "Matching filters",
            HelpText = "When advanced search conditions are used, the search results are ranked based on the filtering score. One search filter " +
                       "can have a maximum score of one. The more matched filters, the higher the ranking."
            )]
        filters,
        /// <summary>
        /// Indicates recency score (calculated multi-factor sum of creation time, recency of use, and the last modification time).
        /// </summary>
        [JsonConfEditor(
            Label = "Recency score",
            HelpText = "The search results are ranked based on the object creation timestamp, recency of use, and the recency of the last object modification."
        )]
        custom,
		/// <summary>
		/// Ranking attribute for some metadata.
		/// </summary>
        [JsonConfEditor(
            Label = "Ranked attributes",
            HelpText = "The search results are ranked based on the rank of these attributes, in this order: \n" +
                       "1. Title \n" +
                       "2. Filename \n" +
                       "3. Display ID \n" +
                       "4. Text property values \n" +
                       "5. File content"
            )]
        attribute,
        /// <summary>
        /// Search results are ranked by the proximity of matching words.
        /// </summary>
        [JsonConfEditor(
			Label = "Phrase proximity",
            HelpText = "The search results are ranked based on the proximity of the search words in the phrase in which they are found."
        )]
        proximity
    }

    /// <summary>
    /// Explicit values keep stored settings stable. AzureSearch and Goldfish are hidden but still
    /// valid values.
    /// </summary>
    public enum SearchEngine
    {
        [JsonConfEditor(Hidden = true)]
        Undefined = 0,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Indexing_SearchEngine_DtSearch"
            )]
        DtSearch = 1,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Indexing_SearchEngine_Idol"
            )]
        Idol = 2,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Indexing_SearchEngine_AzureSearch",
            Hidden = true
            )]
        AzureSearch = 3,
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Indexing_SearchEngine_SmartSearch"
            )]
        SmartSearch = 4,
        /// <summary>
        /// Offered only when the AinoInsights product feature is licensed.
        /// </summary>
        [JsonConfEditor(
            Label = "$$$__Label",
            ResourceIdPrefix = "Indexing_SearchEngine_AinoSearch"
            )]
        [License(ProductFeature.AinoInsights)]
        AinoSearch = 5,
        [JsonConfEditor(Hidden = true)]
        Goldfish = 6,
    }
}
