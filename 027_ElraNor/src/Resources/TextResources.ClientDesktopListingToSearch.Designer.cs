namespace ElraNor.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class TextResources {
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_MainObjectType__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_MainObjectType__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_ParentOfMainObjectType__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_ParentOfMainOb" +
                        "jectType__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_ParentOfMainObjectType__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_ParentOfMainOb" +
                        "jectType__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_ParentOfMainObjectType__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_ParentOfMainOb" +
                        "jectType__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_RuleName__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_RuleName__HelpT" +
                        "ext", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_RuleName__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_RuleName__Labe" +
                        "l", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_View__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_View__HelpText" +
                        "", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_View__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_HierarchicalTreeVisibility_View__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_CanShow__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_CanShow__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_CanShow__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_CanShow__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_Enabled__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_MainObjectType__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_MainObjectType__Child" +
                        "Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_MainObjectType__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_MainObjectType__HelpT" +
                        "ext", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_MainObjectType__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_MainObjectType__Label" +
                        "", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_ParentOfMainObjectType__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_ParentOfMainObjectType" +
                        "__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_ParentOfMainObjectType__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_ParentOfMainObjectType" +
                        "__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_ParentOfMainObjectType__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_ParentOfMainObjectType" +
                        "__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_RelatedObjectType__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_RelatedObjectType__Ch" +
                        "ildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_RelatedObjectType__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_RelatedObjectType__He" +
                        "lpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_RelatedObjectType__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_RelatedObjectType__La" +
                        "bel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_RuleName__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_RuleName__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_RuleName__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_RuleName__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_View__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_View__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_View__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Listing_RelatedObjectHierarchy_ObjectCreationLinks_View__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_AppendCurrentUserToMonitoredByList__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_AppendCurrentUserToMonitoredByList__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_AppendCurrentUserToMonitoredByList__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_AppendCurrentUserToMonitoredByList__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_CheckInOptions__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_CheckInOptions__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_CheckInOptions__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_CheckInOptions__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_CheckInOptions_MetadataCardCheckInOptions_CheckInImmediately__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_CheckInOptions_MetadataCardCheckInOptions_CheckInImmediately" +
                        "__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_CheckInOptions_MetadataCardCheckInOptions_Empty__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_CheckInOptions_MetadataCardCheckInOptions_Empty__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_CheckInOptions_MetadataCardCheckInOptions_OpenForEditing__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_CheckInOptions_MetadataCardCheckInOptions_OpenForEditing__La" +
                        "bel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForDocuments__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForDocuments__HelpTex" +
                        "t", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForDocuments__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForDocuments__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForDragnAndDropDocuments__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForDragnAndDropDocument" +
                        "s__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForDragnAndDropDocuments__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForDragnAndDropDocument" +
                        "s__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForMultiFileDocuments__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForMultiFileDocuments__" +
                        "HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForMultiFileDocuments__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_CheckInOptions_SuggestImmediateCheckInForMultiFileDocuments__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_DoNotShowMetadataInBottomPane__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_DoNotShowMetadataInBottomPane__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_DoNotShowMetadataInBottomPane__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_DoNotShowMetadataInBottomPane__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_EnableSingleMetadataPopupMode__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_EnableSingleMetadataPopupMode__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_EnableSingleMetadataPopupMode__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_EnableSingleMetadataPopupMode__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_HiddenProperties__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_HiddenProperties__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_HiddenProperties__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_HiddenProperties__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_HiddenProperties_AlwaysHiddenPropertyDefs__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_HiddenProperties_AlwaysHiddenPropertyDefs__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_HiddenProperties_AlwaysHiddenPropertyDefs__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_HiddenProperties_AlwaysHiddenPropertyDefs__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_HiddenProperties_AlwaysHiddenPropertyDefs__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_HiddenProperties_AlwaysHiddenPropertyDefs__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_HiddenProperties_AlwaysVisiblePropertyDefs__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_HiddenProperties_AlwaysVisiblePropertyDefs__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_HiddenProperties_AlwaysVisiblePropertyDefs__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_HiddenProperties_AlwaysVisiblePropertyDefs__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_HiddenProperties_AlwaysVisiblePropertyDefs__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_HiddenProperties_AlwaysVisiblePropertyDefs__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_HiddenProperties_MaximumAllowedValuesInMultiSelectLookup__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_HiddenProperties_MaximumAllowedValuesInMultiSelectLookup__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_HiddenProperties_MaximumAllowedValuesInMultiSelectLookup__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_HiddenProperties_MaximumAllowedValuesInMultiSelectLookup__La" +
                        "bel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_HideDefaultPropertyOfObjectType__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_HideDefaultPropertyOfObjectType__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_HideDefaultPropertyOfObjectType__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_HideDefaultPropertyOfObjectType__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_PropertyPrefilling__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_PropertyPrefilling__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_PropertyPrefilling__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_PropertyPrefilling__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs__ChildLabel {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs__ChildLabe" +
                        "l", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs__HelpText" +
                        "", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_PropertyPrefilling_PrefillingEnabledObjectTypeIDs__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_ShowRawAssignedToAndCompletedBy__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_ShowRawAssignedToAndCompletedBy__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_ShowRawAssignedToAndCompletedBy__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_ShowRawAssignedToAndCompletedBy__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_UseValueSuggestions__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_UseValueSuggestions__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_UseValueSuggestions__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_UseValueSuggestions__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_ValueListBasedProperties__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_ValueListBasedProperties__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_ValueListBasedProperties__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_ValueListBasedProperties__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_ValueListBasedProperties_CanShowFilteringIndicatorInLookupControl__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_ValueListBasedProperties_CanShowFilteringIndicatorInLookupCo" +
                        "ntrol__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_ValueListBasedProperties_CanShowFilteringIndicatorInLookupControl__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_ValueListBasedProperties_CanShowFilteringIndicatorInLookupCo" +
                        "ntrol__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_ValueListBasedProperties_MaxValueListItemsInLookupListing__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_ValueListBasedProperties_MaxValueListItemsInLookupListing__H" +
                        "elpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_ValueListBasedProperties_MaxValueListItemsInLookupListing__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_ValueListBasedProperties_MaxValueListItemsInLookupListing__L" +
                        "abel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_Warnings__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_Warnings__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_Warnings__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_Warnings__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_Warnings_LostObjectAccessWarningFlags_ChangePermissions__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_Warnings_LostObjectAccessWarningFlags_ChangePermissions__La" +
                        "bel", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_Warnings_LostObjectAccessWarningFlags_Edit__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_Warnings_LostObjectAccessWarningFlags_Edit__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_Warnings_LostObjectAccessWarningFlags_None__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_Warnings_LostObjectAccessWarningFlags_None__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_Warnings_LostObjectAccessWarningFlags_Read__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_Warnings_LostObjectAccessWarningFlags_Read__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_Warnings_ShowLosingIndividualAccessesWarning__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_Warnings_ShowLosingIndividualAccessesWarning__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_Warnings_ShowLosingIndividualAccessesWarning__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_Warnings_ShowLosingIndividualAccessesWarning__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_Warnings_ShowNoFullControlWarning__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_Warnings_ShowNoFullControlWarning__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_MetadataCard_Warnings_ShowNoFullControlWarning__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_MetadataCard_Warnings_ShowNoFullControlWarning__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_ObjectOperations__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_ObjectOperations__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_ObjectOperations__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_ObjectOperations__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_ObjectOperations_MaxNumberOfConcurrentCheckIns__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_ObjectOperations_MaxNumberOfConcurrentCheckIns__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_ObjectOperations_MaxNumberOfConcurrentCheckIns__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_ObjectOperations_MaxNumberOfConcurrentCheckIns__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_RecentTemplatesDialog__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_RecentTemplatesDialog__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_RecentTemplatesDialog__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_RecentTemplatesDialog__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_RecentTemplatesDialog_MaxCount__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_RecentTemplatesDialog_MaxCount__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_RecentTemplatesDialog_MaxCount__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_RecentTemplatesDialog_MaxCount__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_RecentTemplatesDialog_ObjectType__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_RecentTemplatesDialog_ObjectType__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_RecentTemplatesDialog_ObjectType__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_RecentTemplatesDialog_ObjectType__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_RecentTemplatesDialog_Templates__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_RecentTemplatesDialog_Templates__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_RecentTemplatesDialog_Templates__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_RecentTemplatesDialog_Templates__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Reports__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Reports__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Reports__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Reports__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Reports_ForceReportWindowResize__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Reports_ForceReportWindowResize__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Reports_ForceReportWindowResize__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Reports_ForceReportWindowResize__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Search__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Search__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_FacetSearchEnabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_FacetSearchEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_FacetSearchEnabled__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_FacetSearchEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_GettingSearchResultsCountMode__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_GettingSearchResultsCountMode__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_GettingSearchResultsCountMode__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_GettingSearchResultsCountMode__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_MultiPhaseSearchEnabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_MultiPhaseSearchEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_MultiPhaseSearchEnabled__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_MultiPhaseSearchEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_MultiVaultSearchEnabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_MultiVaultSearchEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_MultiVaultSearchEnabled__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_MultiVaultSearchEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_PagingSearchResultsEnabled__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_PagingSearchResultsEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_PagingSearchResultsEnabled__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_PagingSearchResultsEnabled__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_PersistentSearchScope__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_PersistentSearchScope__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_PersistentSearchScope__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_PersistentSearchScope__Label", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_RelatedObjectsSearch__HelpText {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_RelatedObjectsSearch__HelpText", resourceCulture);
            }
        }
        
        internal static string Client_Desktop_Search_RelatedObjectsSearch__Label {
            get {
                return ResourceManager.GetString("Client_Desktop_Search_RelatedObjectsSearch__Label", resourceCulture);
            }
        }
    }
}
