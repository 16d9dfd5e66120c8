// Stand-in for the vault server's COM API (see README): enums of the web app's calls. Numbers follow 002's wire
// enums where it has them (DataFunction, ConditionType); the rest are this stand-in's own.
using System;

namespace CyviRelAPI
{
	public enum GalreNixFunction
	{
		GalreNixFunctionNoOp = 0,
		GalreNixFunctionNoFunction = GalreNixFunctionNoOp,
		GalreNixFunctionMonth = 2,
		GalreNixFunctionYearAndMonth = 3,
		GalreNixFunctionFirstLetter = 8,
		GalreNixFunctionFirstAlphabet = 9,
		GalreNixFunctionMultiAlphabets = 10,
		GalreNixFunctionTitleFirstAlphabet = 11,
	}

	public enum MFAuthType
	{
		MFAuthTypeUnknown = 0,
		MFAuthTypeLoggedOnWindowsUser = 1,
		MFAuthTypeSpecificWindowsUser = 2,
		MFAuthTypeSpecificMFilesUser = 3,
	}

	public enum MFLoginAccountType
	{
		MFLoginAccountTypeWindows = 1,
		MFLoginAccountTypeMFiles = 2,
	}

	public enum MFVaultAccess
	{
		MFVaultAccessNone = 0,
		MFVaultAccessDestroyObjects = 1,
	}

	public enum MFLicenseType
	{
		MFLicenseTypeNone = 0,
		MFLicenseTypeNamedUserLicense = 1,
		MFLicenseTypeReadOnlyLicense = 2,
	}

	public enum MFACLMode
	{
		MFACLModeSimple = 0,
		MFACLModeAutomaticPermissionsWithComponents = 1,
	}

	public enum MFClientType
	{
		MFClient_web = 4,
	}

	[Flags]
	public enum MFClientSettingFlags
	{
		MFClientSettingFlagWebAccess = 1,
	}

	public enum MFWOPIActionType
	{
		MFWOPIActionTypeView = 0,
		MFWOPIActionTypeEdit = 1,
	}

	public enum MFFileInformationType
	{
		MFFileInformationOnServer = 0,
		MFFileInformationOnServerWithTemporaryFlag = 1,
		MFFileInformationTypeFile = 0,
		MFFileInformationTypeRawData = 2,
	}

	public enum MFExternalDBRefreshType
	{
		MFExternalDBRefreshTypeNone = 0,
		MFExternalDBRefreshTypeFull = 1,
		MFExternalDBRefreshTypeQuick = 2,
	}

	/// <summary>What of a value list item a search condition reads.</summary>
	public enum MFValueListItemPropertyDef
	{
		MFValueListItemPropertyDefName = 1,
		MFValueListItemPropertyDefOwner = 2,
		MFValueListItemPropertyDefParent = 3,
		MFValueListItemPropertyDefDisabled = 4,
		MFValueListItemPropertyDefExtID = 5,
		MFValueListItemPropertyDefExternalID = MFValueListItemPropertyDefExtID,
	}

	public enum MFValueListSortingType
	{
		MFValueListSortingTypeByName = 0,
		MFValueListSortingTypeByDisplayID = 1,
	}

	/// <summary>Flags of a quick (full-text) search: what it reads and how the words match.</summary>
	[Flags]
	public enum MFFullTextSearchFlags
	{
		MFFullTextSearch_None = 0,
		MFFullTextSearch_AnyWord = 1,
		MFFullTextSearch_AllWords = 2,
		MFFullTextSearch_PropertyMask = 0x10,
		MFFullTextSearch_Containers = 0x20,
		MFFullTextSearch_Relationships = 0x40,
		MFFullTextSearch_MetadataMask = 0x100,
		MFFullTextSearch_IncludeDeleted = 0x1000,
	}

	public enum MFBuiltInPropertyDef
	{
		MFBuiltInPropertyDefNameOrTitle = 0,
		MFBuiltInPropertyDefClass = 100,
		MFBuiltInPropertyDefLastModified = 21,
		/// <summary>23 as 031 names it ("Last modified by").</summary>
		MFBuiltInPropertyDefLastModifiedBy = 23,
		MFBuiltInPropertyDefCreatedBy = 25,
		MFBuiltInPropertyDefWorkflow = 38,
	}

	public enum MFBuiltInView
	{
		MFBuiltInViewCheckedOut = 5,
		MFBuiltInViewOffline = 7,
		MFBuiltInViewRecents = 9,
		MFBuiltInViewReferences = 14,
		MFBuiltInViewFavorite = 15,
	}

	public enum MFViewCategory
	{
		MFViewCategoryView = 0,
	}

	public enum MFViewType
	{
		MFViewTypeSearch = 0,
		MFViewTypeCollection = 1,
	}

	public enum MFFolderDefType
	{
		MFFolderDefTypeViewFolder = 1,
		MFFolderDefTypeSearchFolder = 2,
		MFFolderDefTypePropertyFolder = 3,
		MFFolderDefTypeSFD = 11,
	}

	public enum MFFolderContentItemType
	{
		MFFolderContentItemTypeViewFolder = 1,
		MFFolderContentItemTypePropertyFolder = 2,
		MFFolderContentItemTypeTraditionalFolder = 3,
		MFFolderContentItemTypeObjectVersion = 4,
		MFFolderContentItemTypeExternalViewFolder = 5,
		MFFolderContentItemTypeUnknown = 0,
		MFFolderContentItemTypeExternalView = 5,
	}

	public enum MFFolderUIStateLocationType
	{
		MFFolderUIStateLocationTypeUnmanagedFolder = 1,
	}

	public enum MFPredefinedSearchFilterType
	{
		MFPredefinedSearchFilterTypeNone = 0,
		MFPredefinedSearchFilterTypeCheckedOutToMe = 1,
	}

	public enum MFObjectOperationFlags
	{
		MFObjectOperationFlagsNone = 0,
		MFObjectOperationFlagsUseOriginalDisplayNameAsTitle = 1,
	}

	public enum MFACLEnforcingMode
	{
		MFACLEnforcingModeUseDefaults = 0,
	}

	[Flags]
	public enum MFPermission
	{
		MFPermissionNone = 0,
		MFPermissionRead = 1,
		MFPermissionEdit = 2,
		MFPermissionDelete = 4,
		MFPermissionChangePermissions = 8,
	}

	public enum MFAutomaticValueType { MFAutomaticValueTypeNone = 0 }
	public enum MFObjectVersionFlag { MFObjectVersionFlagNone = 0 }
	public enum MFFolderListingColumnFlags { MFFolderListingColumnFlagsNone = 0 }
	public enum MFFolderListingViewMode { MFFolderListingViewModeDetails = 0 }
	public enum MFFolderListingItemGroupingMode { MFFolderListingItemGroupingModeNone = 0 }
	public enum MFFolderColumnId { MFFolderColumnIdName = 0 }
	public enum MFAssignmentType { MFAssignmentTypeAny = 0 }
	public enum MFSpecialObjectFlag { MFSpecialObjectFlagNone = 0 }
	public enum MFObjectCapabilityFlag { MFObjectCapabilityFlagNone = 0 }
	public enum MFObjVerVersionType { MFObjVerVersionTypeSpecific = 0, MFObjVerVersionTypeLatest = 1 }
}
