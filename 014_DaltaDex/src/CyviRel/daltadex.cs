/*
 * Defines message enums whose OriginalName attributes hold each member's schema name, which
 * Google.Protobuf's JSON formatting writes and parses instead of the C# name.
 */
using Google.Protobuf.Reflection;

namespace CyviRel
{
	/// <summary>
	/// Zero is what an unset field of this type reads as, so an absent action means
	/// ApplyPersonalSettings.
	/// </summary>
	public enum WorkspaceSettingsAction
	{
		[OriginalName("WORKSPACE_SETTINGS_ACTION_APPLY_PERSONAL_SETTINGS")]
		ApplyPersonalSettings = 0,
		[OriginalName("WORKSPACE_SETTINGS_ACTION_RESET_TO_DEFAULT")]
		ResetToDefault = 1,
		[OriginalName("WORKSPACE_SETTINGS_ACTION_SET_AS_DEFAULT_TO_ALL_USERS")]
		SetAsDefaultToAllUsers = 2,
		[OriginalName("WORKSPACE_SETTINGS_ACTION_SET_AS_DEFAULT_TO_ALL_USERS_OVERRIDE")]
		SetAsDefaultToAllUsersOverride = 3,
	}

	/// <summary>
	/// An unset token type reads as zero, that is, WopivaultUserSessionToken.
	/// </summary>
	public enum WOPITokenType
	{
		[OriginalName("WOPITOKEN_TYPE_WOPIVAULT_USER_SESSION_TOKEN")]
		WopivaultUserSessionToken = 0,
		[OriginalName("WOPITOKEN_TYPE_ONE_TIME_TOKEN")]
		OneTimeToken = 1,
		[OriginalName("WOPITOKEN_TYPE_WOPICONTAINER_TOKEN")]
		WopicontainerToken = 2,
	}

	public enum WebCompanionActionType
	{
		[OriginalName("WEB_COMPANION_ACTION_TYPE_VIEW")]
		View = 0,
		[OriginalName("WEB_COMPANION_ACTION_TYPE_EDIT")]
		Edit = 1,
		[OriginalName("WEB_COMPANION_ACTION_TYPE_CHECKIN")]
		Checkin = 2,
		[OriginalName("WEB_COMPANION_ACTION_TYPE_SAVE_FILE_EXTENSION")]
		SaveFileExtension = 3,
	}

	/// <summary>
	/// None takes zero so an unset day stays distinct from real days; Sunday is 7 here, unlike
	/// System.DayOfWeek where Sunday is 0.
	/// </summary>
	public enum Weekday
	{
		[OriginalName("WEEKDAY_NONE")]
		None = 0,
		[OriginalName("WEEKDAY_MONDAY")]
		Monday = 1,
		[OriginalName("WEEKDAY_TUESDAY")]
		Tuesday = 2,
		[OriginalName("WEEKDAY_WEDNESDAY")]
		Wednesday = 3,
		[OriginalName("WEEKDAY_THURSDAY")]
		Thursday = 4,
		[OriginalName("WEEKDAY_FRIDAY")]
		Friday = 5,
		[OriginalName("WEEKDAY_SATURDAY")]
		Saturday = 6,
		[OriginalName("WEEKDAY_SUNDAY")]
		Sunday = 7,
	}
}
