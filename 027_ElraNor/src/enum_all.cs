/*
 * Shared string constants and the enums that the vault-settings schema classes use for their
 * choice-type settings. Every enum member carries a JsonConfEditor attribute. In all but one enum
 * the Label is the shared ResourceSuffix.Label constant, paired in the same attribute with a
 * member-specific ResourceIdPrefix. MarkCompleteMode instead writes a complete "$$"-prefixed key
 * straight into Label. The namespaces follow the settings path each enum belongs to, which is why
 * identically named enums such as PreventDropAndPasteMode and PdfViewerMode can exist side by
 * side. Everything here is compile-time constant data, with no state and no required call order.
 */
using CyviRel.VAF.Configuration;
using System;

namespace ElraNor
{
	/// <summary>
	/// Label suffixes used as attribute arguments. Because they are const, their values are copied
	/// into every attribute that names them when the code is compiled.
	/// </summary>
	public static class ResourceSuffix
	{
		/// <summary>
		/// Almost every enum member below passes this value as its Label, so editing it changes the
		/// label of all of them at once.
		/// </summary>
		public const string Label = "$$$__Label";
		public const string ChildLabel = "$$$__ChildLabel";
		public const string HelpText = "$$$__HelpText";
	}
	
	/// <summary>
	/// Holds a JavaScript expression kept as a C# string; the C# code never evaluates it.
	/// </summary>
	public static class JsPath
	{
		/// <summary>
		/// The first test fails for every falsy value, so the next three tests let an empty string,
		/// false and 0 still count as present. For example, with a value of 0 the first test fails
		/// and the fourth succeeds, so the whole expression is true. With a value of "abc" the
		/// first test alone makes it true.
		/// </summary>
		public const string NotEmpty = "( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 )";
	}
}

namespace ElraNor.Schema.VaultSettings
{
	/// <summary>
	/// A three-way choice in which Default, at 0, is also the value of default(UseOption). An unset
	/// field of this type therefore reads as Default rather than as Use or DoNotUse.
	/// </summary>
	public enum UseOption
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "VaultSettings_UseOption_Default")]
		Default = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "VaultSettings_UseOption_Use")]
		Use = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "VaultSettings_UseOption_DoNotUse")]
		DoNotUse = 2
	}
}
namespace ElraNor.Schema.VaultSettings.Client.Desktop.Assignments
{
	/// <summary>
	/// This is the one enum whose Label holds a full resource key instead of ResourceSuffix.Label
	/// plus a ResourceIdPrefix. Some of those keys differ from the member names: for example,
	/// OnlyFromTaskPane uses a TaskPaneOnly key.
	/// </summary>
	public enum MarkCompleteMode
	{
		/// <summary>
		/// Renaming a member leaves its Label key unchanged, because the key is a literal string
		/// and is not derived from the member name.
		/// </summary>
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$Client_Desktop_Assignments_MarkCompleteMode_Never__Label")]
		Never = 0,
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$Client_Desktop_Assignments_MarkCompleteMode_Always__Label")]
		Always = 1,
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$Client_Desktop_Assignments_MarkCompleteMode_TaskPaneOnly__Label")]
		OnlyFromTaskPane = 2,
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$Client_Desktop_Assignments_MarkCompleteMode_MdcOnly__Label")]
		OnlyFromMetadataCard = 3
	}
}

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Workflows
{
	/// <summary>
	/// Has the same member names and the same numbers 0 to 3 as MarkCompleteMode, but uses the
	/// suffix-and-prefix label style. The two enums are separate types, so converting between them
	/// requires a cast.
	/// </summary>
	public enum ChangeStateMode
	{
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_Workflows_ChangeStateMode_Disabled")]
		Disabled = 0,
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_Workflows_ChangeStateMode_Always")]
		Always = 1,
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_Workflows_ChangeStateMode_OnlyFromTaskPane")]
		OnlyFromTaskPane = 2,
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_Workflows_ChangeStateMode_OnlyFromMetadataCard")]
		OnlyFromMetadataCard = 3
	}
}
namespace ElraNor.Schema.VaultSettings.Client.Desktop.FileOperations
{
	public enum PropertiesUpdatePromptMode
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_FileOperations_PropertiesUpdatePromptMode_Disabled")]
		Disabled = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_FileOperations_PropertiesUpdatePromptMode_Prompt")]
		Prompt = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_FileOperations_PropertiesUpdatePromptMode_Update")]
		Update = 2
	}
}
namespace ElraNor.Schema.VaultSettings.Client.Desktop.TraditionalFolders
{
	/// <summary>
	/// The values rise with how much is hidden: 1 hides only the create-new commands, and 2 also
	/// hides existing folders.
	/// </summary>
	public enum HideTraditionalFoldersMode
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_TraditionalFolders_HideTraditionalFoldersMode_Disabled")]
		Disabled = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_TraditionalFolders_HideTraditionalFoldersMode_HideCreateNewCommands")]
		HideCreateNewCommands = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_TraditionalFolders_HideTraditionalFoldersMode_HideCreateNewCommandsAndExistingFolders")]
		HideCreateNewCommandsAndExistingFolders = 2
	}
}
namespace ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.CheckInOptions
{
	/// <summary>
	/// Empty at 0 is the value an unset field takes.
	/// </summary>
	public enum MetadataCardCheckInOptions
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_MetadataCard_CheckInOptions_MetadataCardCheckInOptions_Empty")]
		Empty = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_MetadataCard_CheckInOptions_MetadataCardCheckInOptions_CheckInImmediately")]
		CheckInImmediately = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_MetadataCard_CheckInOptions_MetadataCardCheckInOptions_OpenForEditing")]
		OpenForEditing = 2
	}
	/// <summary>
	/// A reduced copy of MetadataCardCheckInOptions with the same numbers and the same resource
	/// prefixes for Empty and CheckInImmediately, but without OpenForEditing. Casting the value 2
	/// to this type gives an undeclared value.
	/// </summary>
	public enum MetadataCardCheckInOptionsForMultiFile
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_MetadataCard_CheckInOptions_MetadataCardCheckInOptions_Empty")]
		Empty = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_MetadataCard_CheckInOptions_MetadataCardCheckInOptions_CheckInImmediately")]
		CheckInImmediately = 1
	}
}
namespace ElraNor.Schema.VaultSettings.Client.Desktop.MetadataCard.Warnings
{
	/// <summary>
	/// A bit-flag enum whose JSON form is handled by JsonConfFlagConverter rather than the default
	/// enum handling. New members must use powers of two that are not yet taken; the next free bit
	/// is 8.
	/// </summary>
	[Flags, Newtonsoft.Json.JsonConverter(typeof(CyviRel.VAF.Configuration.JsonConfFlagConverter))]
	public enum LostObjectAccessWarningFlags
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_MetadataCard_Warnings_LostObjectAccessWarningFlags_None")]
		None = 0,
		/// <summary>
		/// Read, Edit and ChangePermissions set DefaultValue = true and None does not. Combinations
		/// add up bit by bit: Read | Edit is 3, and all three flags together are 7.
		/// </summary>
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_MetadataCard_Warnings_LostObjectAccessWarningFlags_Read", DefaultValue = true)]
		Read = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_MetadataCard_Warnings_LostObjectAccessWarningFlags_Edit", DefaultValue = true)]
		Edit = 2,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_MetadataCard_Warnings_LostObjectAccessWarningFlags_ChangePermissions", DefaultValue = true)]
		ChangePermissions = 4
	}
}
namespace ElraNor.Schema.VaultSettings.Client.Desktop.DragandDropOperations.Restrictions
{
	/// <summary>
	/// This desktop-client variant differs from the one under Client.Web.Desktop only in namespace
	/// and resource prefixes. Any reference to it must resolve to the intended namespace.
	/// </summary>
	public enum PreventDropAndPasteMode
	{
		[JsonConfEditor(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_DragAndDrop_Restrictions_PreventDropAndPasteMode_NoPrevention")]
		NoPrevention = 0,
		[JsonConfEditor(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_DragAndDrop_Restrictions_PreventDropAndPasteMode_PreventNonDocuments")]
		PreventNonDocuments = 1,
		[JsonConfEditor(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_DragAndDrop_Restrictions_PreventDropAndPasteMode_PreventAll")]
		PreventAll = 2
	}
}

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Search
{
	/// <summary>
	/// Undefined at 0 is hidden and has no label. An unset field therefore holds a value that the
	/// editor does not show as a choice, and the visible choices start at 1.
	/// </summary>
	public enum SearchResultsCountMode
	{
		[JsonConfEditorAttribute(Hidden = true)]
		Undefined = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_Search_SearchResultsCountMode_Disabled")]
		Disabled = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_Search_SearchResultsCountMode_Automatic")]
		Automatic = 2,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_Search_SearchResultsCountMode_Explicit")]
		Explicit = 3
	}

	/// <summary>
	/// ShowMoreOnly at 0 is the value an unset field holds.
	/// </summary>
	public enum SearchResultsUiMode
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_Search_SearchResultsUiMode_ShowMoreOnly")]
		ShowMoreOnly = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_Search_SearchResultsUiMode_PagingAfterShowMore")]
		PagingAfterShowMore = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_Search_SearchResultsUiMode_PagingOnly")]
		PagingOnly = 2,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Desktop_Search_SearchResultsUiMode_NoPaging")]
		NoPaging = 3
	}
}
namespace ElraNor.Schema.VaultSettings.ExternalConnections
{
	/// <summary>
	/// None at 0 has a label but is hidden. The selectable options are Quick, Full and DoNotForce,
	/// numbered 1 to 3.
	/// </summary>
	public enum ForcedRefreshMode
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "ExternalConnections_ForcedRefreshMode_None", Hidden = true)]
		None = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "ExternalConnections_ForcedRefreshMode_Quick")]
		Quick = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "ExternalConnections_ForcedRefreshMode_Full")]
		Full = 2,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "ExternalConnections_ForcedRefreshMode_DoNotForce")]
		DoNotForce = 3
	}
}
namespace ElraNor.Schema.VaultSettings.AddInSettings
{
	/// <summary>
	/// In the member names, SharePointAndMsTeams, SalesForce and ArcGis differ in casing from their
	/// resource prefixes. The prefixes are literal strings and do not follow the member names.
	/// </summary>
	public enum AddInType
	{
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = ResourceSuffix.Label, ResourceIdPrefix = "AddInSettings_AddInType_SharePointAndMSTeams")]
		SharePointAndMsTeams = 0,
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = ResourceSuffix.Label, ResourceIdPrefix = "AddInSettings_AddInType_Salesforce")]
		SalesForce = 1,
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = ResourceSuffix.Label, ResourceIdPrefix = "AddInSettings_AddInType_ArcGIS")]
		ArcGis = 2,
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = ResourceSuffix.Label, ResourceIdPrefix = "AddInSettings_AddInType_Outlook")]
		Outlook = 3
	}
}
namespace ElraNor.Schema.VaultSettings.Client.ClassicWeb
{
	/// <summary>
	/// The values are not contiguous (0, 2, 3, 6, 7, 8). Code must not infer members from a numeric
	/// range or assume the count matches the highest value; for example, casting 4 gives a value
	/// with no member.
	/// </summary>
	public enum LayoutMode
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_LayoutMode_Default")]
		DefaultLayout = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_LayoutMode_No_Java_Applet")]
		NoJavaApplet = 2,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_LayoutMode_No_Java_Applet_With_Shortcuts")]
		NoJavaAppletWithShortcuts = 3,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_LayoutMode_Listing_And_Properties_Only")]
		ListingAndPropertiesOnly = 6,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_LayoutMode_Listing_Only")]
		ListingOnly = 7,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_LayoutMode_Default_With_Navigation_Pane")]
		DefaultWithNavigationPane = 8,
	}
}
namespace ElraNor.Schema.VaultSettings.Client.ClassicWeb.PdfViewer
{
	/// <summary>
	/// The classic web variant: it adds PdfTronViewOnly at 2, which the Client.Web.PdfViewer enum
	/// of the same name does not have.
	/// </summary>
	public enum PdfViewerMode
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_PdfViewer_PdfViewerMode_PdfTron")]
		PdfTron = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_PdfViewer_PdfViewerMode_BrowserDefault")]
		BrowserDefault = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_PdfViewer_PdfViewerMode_PdfTronViewOnly")]
		PdfTronViewOnly = 2
	}
}
namespace ElraNor.Schema.VaultSettings.Client.ClassicWeb.Search
{
	/// <summary>
	/// SearchInBoth at 0 is what an unset field of this type holds.
	/// </summary>
	public enum DefaultSearchSettingMode
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_Search_DefaultSearchSettingMode_SearchInBoth")]
		SearchInBoth = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_Search_DefaultSearchSettingMode_SearchInMetadata")]
		SearchInMetadata = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_Search_DefaultSearchSettingMode_SearchInFileContents")]
		SearchInFileContents = 2
	}
	/// <summary>
	/// The numbering starts at 1, so default(DefaultSearchSortOrderMode), which is 0, matches
	/// neither Ascending nor Descending.
	/// </summary>
	public enum DefaultSearchSortOrderMode
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_Search_DefaultSearchSortOrderMode_Ascending")]
		Ascending = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_ClassicWeb_Search_DefaultSearchSortOrderMode_Descending")]
		Descending = 2
	}
}
namespace ElraNor.Schema.VaultSettings.Client.Common.MetadataCard
{
	/// <summary>
	/// The resource prefixes contain an AutomaticPropertyFilling segment that the namespace lacks.
	/// The two are independent strings.
	/// </summary>
	public enum EvaluationOrder
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling_EvaluationOrder_AfterMetadataCardConfiguration")]
		AfterMetadataCardConfiguration = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Common_MetadataCard_AutomaticPropertyFilling_EvaluationOrder_BeforeMetadataCardConfiguration")]
		BeforeMetadataCardConfiguration = 1
	}
}
namespace ElraNor.Schema.VaultSettings.Client.Web.CustomBanner
{
	/// <summary>
	/// The member is chosen by number: 0 is plain text, 1 a link and 2 bold text.
	/// </summary>
	public enum ContentType
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_CustomBanner_Content_Type_Text")]
		Text = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_CustomBanner_Content_Type_Link")]
		Link = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_CustomBanner_Content_Type_TextBold")]
		TextBold = 2
	}
	/// <summary>
	/// The numbers follow declaration order from 0. The resource prefixes spell the formats in
	/// upper case, while the member names do not.
	/// </summary>
	public enum FontType
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_CustomBanner_FontType_WOFF")]
		Woff = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_CustomBanner_FontType_WOFF2")]
		Woff2 = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_CustomBanner_FontType_TTF")]
		Ttf = 2,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_CustomBanner_FontType_OTF")]
		Otf = 3,
	}
}
namespace ElraNor.Schema.VaultSettings.Client.Web.Desktop
{
	/// <summary>
	/// NewDesktop is listed first but is numbered 7, and ClassicDesktop is 1. No member has 0, so
	/// default(DesktopExperienceMode) matches neither.
	/// </summary>
	public enum DesktopExperienceMode
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_Desktop_DesktopExperience_NewDesktop")]
		NewDesktop = 7,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_Desktop_DesktopExperience_ClassicDesktop")]
		ClassicDesktop = 1
	}
}
namespace ElraNor.Schema.VaultSettings.Client.Web.Desktop.DragAndDropOperations.Restrictions
{
	/// <summary>
	/// The web-client counterpart of the desktop PreventDropAndPasteMode, with the same numbers 0
	/// to 2 but its own resource prefixes.
	/// </summary>
	public enum PreventDropAndPasteMode
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_Desktop_DragAndDrop_Restrictions_PreventDropAndPasteMode_NoPrevention")]
		NoPrevention = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_Desktop_DragAndDrop_Restrictions_PreventDropAndPasteMode_PreventNonDocuments")]
		PreventNonDocuments = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_Desktop_DragAndDrop_Restrictions_PreventDropAndPasteMode_PreventAll")]
		PreventAll = 2
	}
}
namespace ElraNor.Schema.VaultSettings.Client.Web.PdfViewer
{
	/// <summary>
	/// Has only PdfTron and BrowserDefault, numbered 0 and 1, which agree with the first two
	/// members of the ClassicWeb PdfViewerMode.
	/// </summary>
	public enum PdfViewerMode
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_PdfViewer_PdfViewerMode_PdfTron")]
		PdfTron = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Client_Web_PdfViewer_PdfViewerMode_BrowserDefault")]
		BrowserDefault = 1
	}
}
namespace ElraNor.Schema.VaultSettings.Database.Optimization
{
	/// <summary>
	/// Default is numbered 4, not 0, so an unset field of this type reads as None. Default is just
	/// another choice, not the zero value.
	/// </summary>
	public enum DefragmentIndexesMode
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_Optimization_DefragmentIndexesMode_None")]
		None = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_Optimization_DefragmentIndexesMode_Reorganize")]
		Reorganize = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_Optimization_DefragmentIndexesMode_Rebuild")]
		Rebuild = 2,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_Optimization_DefragmentIndexesMode_Automatic")]
		Automatic = 3,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_Optimization_DefragmentIndexesMode_Default")]
		Default = 4
	}

	/// <summary>
	/// Detailed at 0 is the value of an unset field.
	/// </summary>
	public enum IndexScanMode
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_Optimization_IndexScanMode_Detailed")]
		Detailed = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_Optimization_IndexScanMode_Sampled")]
		Sampled = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_Optimization_IndexScanMode_Limited")]
		Limited = 2
	}

	/// <summary>
	/// As in DefragmentIndexesMode, Default is not the zero value: an unset field reads as Online,
	/// and Default is 2.
	/// </summary>
	public enum RebuildIndexesOnline
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_Optimization_RebuildIndexesOnline_Online")]
		Online = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_Optimization_RebuildIndexesOnline_Offline")]
		Offline = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_Optimization_RebuildIndexesOnline_Default")]
		Default = 2
	}
}
namespace ElraNor.Schema.VaultSettings.Database.RetryBehavior
{
	/// <summary>
	/// The numbers rise with how much is logged: 0 logs nothing, 1 logs connection pool switches,
	/// and 2 logs every retry.
	/// </summary>
	public enum RetryLoggingLevel
	{
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_RetryBehavior_RetryLogginLevel_NoLogging")]
		NoLogging = 0,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_RetryBehavior_RetryLogginLevel_LogConnectionPoolSwitches")]
		LogConnectionPoolSwitches = 1,
		[JsonConfEditorAttribute(Label = ResourceSuffix.Label, ResourceIdPrefix = "Database_RetryBehavior_RetryLogginLevel_LogAllRetries")]
		LogAllRetries = 2
	}
}
