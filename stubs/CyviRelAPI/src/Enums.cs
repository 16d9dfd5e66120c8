// Stand-in for the vault server's COM API (see README): the enums the code calls. Member numbers follow the
// project's own wire enums where 002 has them (InternalEventType, Datatype, ConditionType).
namespace CyviRelAPI
{
	/// <summary>The vault events a vault application's handlers are registered for.</summary>
	public enum MFEventHandlerType
	{
		MFEventHandlerBeforeSetProperties = 1,
		MFEventHandlerAfterSetProperties = 2,
		MFEventHandlerAfterCreateNewObjectFinalize = 3,
		MFEventHandlerBeforeCheckInChanges = 4,
		MFEventHandlerAfterCheckInChanges = 5,
		MFEventHandlerBeforeCheckOut = 6,
		MFEventHandlerAfterCheckOut = 7,
		MFEventHandlerBeforeCreateNewObjectFinalize = 28,
		MFEventHandlerVaultExtensionMethod = 35,
		MFEventHandlerClientCustomActionOnObject = 100,
	}

	/// <summary>The data type of a typed value or property definition.</summary>
	public enum GalreNixType
	{
		MFDatatypeUninitialized = 0,
		MFDatatypeText = 1,
		MFDatatypeInteger = 2,
		MFDatatypeFloating = 3,
		MFDatatypeDate = 5,
		MFDatatypeTime = 6,
		MFDatatypeTimestamp = 7,
		MFDatatypeBoolean = 8,
		MFDatatypeLookup = 9,
		MFDatatypeMultiSelectLookup = 10,
		MFDatatypeInteger64 = 11,
		MFDatatypeFILETIME = 12,
		MFDatatypeMultiLineText = 13,
	}

	public enum MFConditionType
	{
		MFConditionTypeEqual = 1,
		MFConditionTypeNotEqual = 2,
		MFConditionTypeGreaterThan = 3,
		MFConditionTypeLessThan = 4,
		MFConditionTypeGreaterThanOrEqual = 5,
		MFConditionTypeLessThanOrEqual = 6,
		MFConditionTypeContains = 7,
		MFConditionTypeStartsWith = 9,
		MFConditionTypeNotContains = 8,
		MFConditionTypeNotStartsWith = 10,
		MFConditionTypeMatchesWildcardPattern = 11,
		MFConditionTypeNotMatchesWildcardPattern = 12,
	}

	/// <summary>What the left side of a search condition reads.</summary>
	public enum MFExpressionType
	{
		MFExpressionTypePropertyValue = 1,
		MFExpressionTypeStatusValue = 2,
		MFExpressionTypeStatus = MFExpressionTypeStatusValue,
		MFExpressionTypeTypedValue = 5,
		MFExpressionTypeAnyField = 6,
		MFExpressionTypeValueListItem = 8,
	}

	/// <summary>Object status values a condition can read.</summary>
	public enum MFStatusType
	{
		MFStatusTypeObjectTypeID = 1,
		MFStatusTypeObjectID = 2,
		MFStatusTypeDeleted = 3,
	}

	public enum MFParentChildBehavior
	{
		MFParentChildBehaviorNone = 0,
	}

	[System.Flags]
	public enum MFSearchFlags
	{
		MFSearchFlagNone = 0,
		MFSearchFlagDisableRelevancyRanking = 1,
		MFSearchFlagReturnOnlyObjectVersionsThatMatchCriteria = 2,
		MFSearchFlagGroupByObjectType = 4,
		MFSearchFlagIncludeObjectsNotInManagedViews = 8,
		MFSearchFlagReturnResultsFromEachRepository = 16,
	}

	/// <summary>The storage areas of named-value storage.</summary>
	public enum MFNamedValueType
	{
		MFConfiguration = 1,
		MFAdminConfiguration = 2,
		MFSystemAdminConfiguration = 3,
		MFSystemSessionConfiguration = 4,
		MFNamedValueTypeUtf8Json = 5,
		/// <summary>Also the shared settings' storage, which 028 and 031 name by its number (7).</summary>
		MFMetadataStructureElement = 7,
		MFConfigurationValue = 6,
		MFSystemValueTypeConfiguration = 8,
		MFSystemDomain = 9,
		MFGroundLinkNamesapceConnectorNamedValueType = 10,
		MFEncryptedNamedValueTypeVault = 11,
		MFAppDefNamedValueType = 12,
		/// <summary>The configurations of the intelligence services' instances.</summary>
		MFValueTypeIntelligenceService = 13,
		/// <summary>The advanced vault settings.</summary>
		MFNamedValueTypeAdvancedVaultSettings = 14,
		/// <summary>Values the nodes of a vault share (031's instance states).</summary>
		MFSharedNamedValue = 15,
		/// <summary>The server's own values (031's mock reads its answers there).</summary>
		MFSystem = 16,
	}

	[System.Flags]
	public enum MFUserAccountVaultRole
	{
		MFUserAccountVaultRoleNone = 0,
		MFUserAccountVaultRoleFullControl = 1,
	}

	[System.Flags]
	public enum MFLoginServerRole
	{
		MFLoginServerRoleNone = 0,
		MFLoginServerRoleSystemAdministrator = 1,
		MFLoginServerRoleLogIn = 2,
	}

	public enum MFBuiltInValueList
	{
		MFBuiltInValueListUsers = 16,
		MFBuiltInValueListClasses = 1,
		MFBuiltInValueListWorkflows = 7,
		MFBuiltInValueListStates = 8,
		MFBuiltInValueListStateTransitions = 17,
		MFBuiltInValueListUserGroups = 15,
		MFBuiltInValueListClassGroups = 2,
	}

	public enum MFBuiltInObjectType
	{
		MFBuiltInObjectTypeDocument = 0,
		MFBuiltInObjectTypeAssignment = 10,
	}
}
