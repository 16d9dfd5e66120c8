namespace ElraNor.Resources {
    internal partial class TextResources {

        internal static string Scripting_ScriptRecursionDepthLimit__Label {
            get {
                return ResourceManager.GetString("Scripting_ScriptRecursionDepthLimit__Label", resourceCulture);
            }
        }

        internal static string Scripting_ScriptTimeoutInSeconds__HelpText {
            get {
                return ResourceManager.GetString("Scripting_ScriptTimeoutInSeconds__HelpText", resourceCulture);
            }
        }

        internal static string Scripting_ScriptTimeoutInSeconds__Label {
            get {
                return ResourceManager.GetString("Scripting_ScriptTimeoutInSeconds__Label", resourceCulture);
            }
        }

        internal static string Search__HelpText {
            get {
                return ResourceManager.GetString("Search__HelpText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        internal static string Search__Label {
            get {
                return ResourceManager.GetString("Search__Label", resourceCulture);
            }
        }

        internal static string Search_ActiveCombinedIndex__HelpText {
            get {
                return ResourceManager.GetString("Search_ActiveCombinedIndex__HelpText", resourceCulture);
            }
        }

        internal static string Search_ActiveCombinedIndex__Label {
            get {
                return ResourceManager.GetString("Search_ActiveCombinedIndex__Label", resourceCulture);
            }
        }

        internal static string Search_ActiveFiledataIndex__HelpText {
            get {
                return ResourceManager.GetString("Search_ActiveFiledataIndex__HelpText", resourceCulture);
            }
        }

        internal static string Search_ActiveFiledataIndex__Label {
            get {
                return ResourceManager.GetString("Search_ActiveFiledataIndex__Label", resourceCulture);
            }
        }

        internal static string Search_ActiveMetadataIndex__HelpText {
            get {
                return ResourceManager.GetString("Search_ActiveMetadataIndex__HelpText", resourceCulture);
            }
        }

        internal static string Search_ActiveMetadataIndex__Label {
            get {
                return ResourceManager.GetString("Search_ActiveMetadataIndex__Label", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchProperties__HelpText {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchProperties__HelpText", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchProperties__Label {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchProperties__Label", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchProperties_AdvancedSearchPropDefs__ChildLabel {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchProperties_AdvancedSearchPropDefs__ChildLabel", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchProperties_AdvancedSearchPropDefs__HelpText {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchProperties_AdvancedSearchPropDefs__HelpText", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchProperties_AdvancedSearchPropDefs__Label {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchProperties_AdvancedSearchPropDefs__Label", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchProperties_AdvancedSearchStatusTypes__HelpText {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchProperties_AdvancedSearchStatusTypes__HelpText", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchProperties_AdvancedSearchStatusTypes__Label {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchProperties_AdvancedSearchStatusTypes__Label", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchProperties_AdvancedSearchValueLists__ChildLabel {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchProperties_AdvancedSearchValueLists__ChildLabel", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchProperties_AdvancedSearchValueLists__HelpText {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchProperties_AdvancedSearchValueLists__HelpText", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchProperties_AdvancedSearchValueLists__Label {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchProperties_AdvancedSearchValueLists__Label", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchProperties_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchProperties_Enabled__HelpText", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchProperties_Enabled__Label {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchProperties_Enabled__Label", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchPropertiesStatusType_Both {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchPropertiesStatusType_Both", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchPropertiesStatusType_CheckedOut__Label {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchPropertiesStatusType_CheckedOut__Label", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchPropertiesStatusType_CheckedOutTo__Label {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchPropertiesStatusType_CheckedOutTo__Label", resourceCulture);
            }
        }

        internal static string Search_AdvancedSearchPropertiesStatusType_None {
            get {
                return ResourceManager.GetString("Search_AdvancedSearchPropertiesStatusType_None", resourceCulture);
            }
        }

        internal static string Search_CustomMappings__HelpText {
            get {
                return ResourceManager.GetString("Search_CustomMappings__HelpText", resourceCulture);
            }
        }

        internal static string Search_CustomMappings__Label {
            get {
                return ResourceManager.GetString("Search_CustomMappings__Label", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByClass__ChildLabel {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByClass__ChildLabel", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByClass__HelpText {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByClass__HelpText", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByClass__Label {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByClass__Label", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByClass_Key__HelpText {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByClass_Key__HelpText", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByClass_Key__Label {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByClass_Key__Label", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByClass_Val__HelpText {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByClass_Val__HelpText", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByClass_Val__Label {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByClass_Val__Label", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByObjectType__ChildLabel {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByObjectType__ChildLabel", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByObjectType__HelpText {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByObjectType__HelpText", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByObjectType__Label {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByObjectType__Label", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByObjectType_Key__HelpText {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByObjectType_Key__HelpText", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByObjectType_Key__Label {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByObjectType_Key__Label", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByObjectType_Val__HelpText {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByObjectType_Val__HelpText", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_ByObjectType_Val__Label {
            get {
                return ResourceManager.GetString("Search_CustomMappings_ByObjectType_Val__Label", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Search_CustomMappings_Enabled__HelpText", resourceCulture);
            }
        }

        internal static string Search_CustomMappings_Enabled__Label {
            get {
                return ResourceManager.GetString("Search_CustomMappings_Enabled__Label", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The active combined index &quot;{0}&quot; does not index metadata and file data together..
        /// </summary>
        internal static string Search_Errors_InvalidActiveCombinedIndex {
            get {
                return ResourceManager.GetString("Search_Errors_InvalidActiveCombinedIndex", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The active combined index &quot;{0}&quot; does not exist..
        /// </summary>
        internal static string Search_Errors_InvalidActiveCombinedIndex_DoesNotExist {
            get {
                return ResourceManager.GetString("Search_Errors_InvalidActiveCombinedIndex_DoesNotExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The active file data index &quot;{0}&quot; does not index file data..
        /// </summary>
        internal static string Search_Errors_InvalidActiveFiledataIndex {
            get {
                return ResourceManager.GetString("Search_Errors_InvalidActiveFiledataIndex", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The active file data index &quot;{0}&quot; does not exist..
        /// </summary>
        internal static string Search_Errors_InvalidActiveFiledataIndex_DoesNotExist {
            get {
                return ResourceManager.GetString("Search_Errors_InvalidActiveFiledataIndex_DoesNotExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The active metadata index &quot;{0}&quot; does not index metadata..
        /// </summary>
        internal static string Search_Errors_InvalidActiveMetadataIndex {
            get {
                return ResourceManager.GetString("Search_Errors_InvalidActiveMetadataIndex", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The active metadata index &quot;{0}&quot; does not exist..
        /// </summary>
        internal static string Search_Errors_InvalidActiveMetadataIndex_DoesNotExist {
            get {
                return ResourceManager.GetString("Search_Errors_InvalidActiveMetadataIndex_DoesNotExist", resourceCulture);
            }
        }

        internal static string Search_ExcludedObjectTypes__HelpText {
            get {
                return ResourceManager.GetString("Search_ExcludedObjectTypes__HelpText", resourceCulture);
            }
        }

        internal static string Search_ExcludedObjectTypes__Label {
            get {
                return ResourceManager.GetString("Search_ExcludedObjectTypes__Label", resourceCulture);
            }
        }

        internal static string Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireFileDataSearch__ChildLabel {
            get {
                return ResourceManager.GetString("Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireFileDataSearch__ChildLabel", resourceCulture);
            }
        }

        internal static string Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireFileDataSearch__HelpText {
            get {
                return ResourceManager.GetString("Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireFileDataSearch__HelpText", resourceCulture);
            }
        }

        internal static string Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireFileDataSearch__Label {
            get {
                return ResourceManager.GetString("Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireFileDataSearch__Label", resourceCulture);
            }
        }

        internal static string Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireMetadataSearch__ChildLabel {
            get {
                return ResourceManager.GetString("Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireMetadataSearch__ChildLabel", resourceCulture);
            }
        }

        internal static string Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireMetadataSearch__HelpText {
            get {
                return ResourceManager.GetString("Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireMetadataSearch__HelpText", resourceCulture);
            }
        }

        internal static string Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireMetadataSearch__Label {
            get {
                return ResourceManager.GetString("Search_ExcludedObjectTypes_ExcludedObjectTypesInEntireMetadataSearch__Label", resourceCulture);
            }
        }

        internal static string Search_Facets__ChildLabel {
            get {
                return ResourceManager.GetString("Search_Facets__ChildLabel", resourceCulture);
            }
        }

        internal static string Search_Facets__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets__Label {
            get {
                return ResourceManager.GetString("Search_Facets__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_Alias__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_Alias__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_Alias__Label {
            get {
                return ResourceManager.GetString("Search_Facets_Alias__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_ExcludePseudoIDs__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_ExcludePseudoIDs__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_ExcludePseudoIDs__Label {
            get {
                return ResourceManager.GetString("Search_Facets_ExcludePseudoIDs__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_ExcludeValueIDs__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_ExcludeValueIDs__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_ExcludeValueIDs__Label {
            get {
                return ResourceManager.GetString("Search_Facets_ExcludeValueIDs__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_Id__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_Id__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_Id__Label {
            get {
                return ResourceManager.GetString("Search_Facets_Id__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_ObjectType__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_ObjectType__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_ObjectType__Label {
            get {
                return ResourceManager.GetString("Search_Facets_ObjectType__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_Ordinal__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_Ordinal__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_Ordinal__Label {
            get {
                return ResourceManager.GetString("Search_Facets_Ordinal__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_PropertyDefPD__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_PropertyDefPD__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_PropertyDefPD__Label {
            get {
                return ResourceManager.GetString("Search_Facets_PropertyDefPD__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_PropertyDefPV__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_PropertyDefPV__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_PropertyDefPV__Label {
            get {
                return ResourceManager.GetString("Search_Facets_PropertyDefPV__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_RangeFacet__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_RangeFacet__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_RangeFacet__Label {
            get {
                return ResourceManager.GetString("Search_Facets_RangeFacet__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_RangeType__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_RangeType__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_RangeType__Label {
            get {
                return ResourceManager.GetString("Search_Facets_RangeType__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_RangeType_Numeric__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_RangeType_Numeric__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_RangeType_Numeric__Label {
            get {
                return ResourceManager.GetString("Search_Facets_RangeType_Numeric__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_RangeType_PredefinedDatePast__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_RangeType_PredefinedDatePast__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_RangeType_PredefinedDatePast__Label {
            get {
                return ResourceManager.GetString("Search_Facets_RangeType_PredefinedDatePast__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_RangeValues__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_RangeValues__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_RangeValues__Label {
            get {
                return ResourceManager.GetString("Search_Facets_RangeValues__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_ShowMore__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_ShowMore__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_ShowMore__Label {
            get {
                return ResourceManager.GetString("Search_Facets_ShowMore__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SortField__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SortField__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SortField__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SortField__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SortField_Count__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SortField_Count__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SortField_Count__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SortField_Count__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SortField_Name__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SortField_Name__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SortField_Name__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SortField_Name__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SortField_Value__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SortField_Value__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SortField_Value__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SortField_Value__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SortMode__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SortMode__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SortMode__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SortMode__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SortMode_Asc__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SortMode_Asc__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SortMode_Asc__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SortMode_Asc__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SortMode_Desc__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SortMode_Desc__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SortMode_Desc__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SortMode_Desc__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType_FileExtension__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType_FileExtension__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType_FileExtension__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType_FileExtension__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType_ObjectType__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType_ObjectType__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType_ObjectType__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType_ObjectType__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType_PropertyDefinition__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType_PropertyDefinition__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType_PropertyDefinition__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType_PropertyDefinition__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType_PropertyValue__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType_PropertyValue__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType_PropertyValue__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType_PropertyValue__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType_ValueList__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType_ValueList__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType_ValueList__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType_ValueList__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType_ValueListOT__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType_ValueListOT__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_SourceType_ValueListOT__Label {
            get {
                return ResourceManager.GetString("Search_Facets_SourceType_ValueListOT__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_Transformation__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_Transformation__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_Transformation__Label {
            get {
                return ResourceManager.GetString("Search_Facets_Transformation__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_Transformation_Month__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_Transformation_Month__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_Transformation_Month__Label {
            get {
                return ResourceManager.GetString("Search_Facets_Transformation_Month__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_Transformation_None__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_Transformation_None__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_Transformation_None__Label {
            get {
                return ResourceManager.GetString("Search_Facets_Transformation_None__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_Transformation_Year__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_Transformation_Year__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_Transformation_Year__Label {
            get {
                return ResourceManager.GetString("Search_Facets_Transformation_Year__Label", resourceCulture);
            }
        }

        internal static string Search_Facets_ValueList__HelpText {
            get {
                return ResourceManager.GetString("Search_Facets_ValueList__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facets_ValueList__Label {
            get {
                return ResourceManager.GetString("Search_Facets_ValueList__Label", resourceCulture);
            }
        }

        internal static string Search_Facetss_SortField_Ordinal__HelpText {
            get {
                return ResourceManager.GetString("Search_Facetss_SortField_Ordinal__HelpText", resourceCulture);
            }
        }

        internal static string Search_Facetss_SortField_Ordinal__Label {
            get {
                return ResourceManager.GetString("Search_Facetss_SortField_Ordinal__Label", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch__HelpText", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch__Label", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_AdditionalLanguages__ChildLabel {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_AdditionalLanguages__ChildLabel", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_AdditionalLanguages__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_AdditionalLanguages__HelpText", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_AdditionalLanguages__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_AdditionalLanguages__Label", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_AutoStopLimit__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_AutoStopLimit__HelpText", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_AutoStopLimit__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_AutoStopLimit__Label", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_AutoTermWeightInFds__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_AutoTermWeightInFds__HelpText", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_AutoTermWeightInFds__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_AutoTermWeightInFds__Label", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_AutoTermWeightInMds__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_AutoTermWeightInMds__HelpText", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_AutoTermWeightInMds__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_AutoTermWeightInMds__Label", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_CallbackBasedFullTextSearches__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_CallbackBasedFullTextSearches__HelpText", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_CallbackBasedFullTextSearches__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_CallbackBasedFullTextSearches__Label", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_CompoundWordPartAnalysisEnabled__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_CompoundWordPartAnalysisEnabled__HelpText", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_CompoundWordPartAnalysisEnabled__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_CompoundWordPartAnalysisEnabled__Label", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_ExtensionsToIndex__ChildLabel {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_ExtensionsToIndex__ChildLabel", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_ExtensionsToIndex__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_ExtensionsToIndex__HelpText", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_ExtensionsToIndex__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_ExtensionsToIndex__Label", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_ExtensionsToIndexAsBinary__ChildLabel {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_ExtensionsToIndexAsBinary__ChildLabel", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_ExtensionsToIndexAsBinary__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_ExtensionsToIndexAsBinary__HelpText", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_ExtensionsToIndexAsBinary__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_ExtensionsToIndexAsBinary__Label", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_ExtensionsToNotIndex__ChildLabel {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_ExtensionsToNotIndex__ChildLabel", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_ExtensionsToNotIndex__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_ExtensionsToNotIndex__HelpText", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_ExtensionsToNotIndex__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_ExtensionsToNotIndex__Label", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_FieldFlags__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_FieldFlags__HelpText", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_FieldFlags__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_FieldFlags__Label", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_FieldFlags_GenerateMd5Hash__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_FieldFlags_GenerateMd5Hash__HelpText", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_FieldFlags_GenerateMd5Hash__Label {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_FieldFlags_GenerateMd5Hash__Label", resourceCulture);
            }
        }

        internal static string Search_FullTextSearch_FieldFlags_GenerateSha256Hash__HelpText {
            get {
                return ResourceManager.GetString("Search_FullTextSearch_FieldFlags_GenerateSha256Hash__HelpText", resourceCulture);
            }
        }
    }
}
