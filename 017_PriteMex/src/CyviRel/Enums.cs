/*
 * Protobuf-style enums whose OriginalName attributes tie each C# member to its name in the proto
 * schema, so reflection and JSON formatting use those names.
 */
using Google.Protobuf.Reflection;

namespace CyviRel
{
    /// <summary>
    /// The numbers are wire values, so renumbering breaks messages exchanged with the other side.
    /// Zero is the proto3 default, so an unset field reads as the first member of each of these
    /// enums.
    /// </summary>
    public enum ACLEnforcingMode
    {
        [OriginalName("ACLENFORCING_MODE_USE_PREVIOUS")] UsePrevious = 0,
        [OriginalName("ACLENFORCING_MODE_USE_PROVIDED")] UseProvided = 1,
        [OriginalName("ACLENFORCING_MODE_RESET_TO_DEFAULT")] ResetToDefault = 2,
        [OriginalName("ACLENFORCING_MODE_DISALLOW_CHANGES")] DisallowChanges = 3,
    }

    public enum ACLMode
    {
        [OriginalName("ACLMODE_SIMPLE")] Simple = 0,
        [OriginalName("ACLMODE_COMPONENT_BASED")] ComponentBased = 1,
    }

    public enum AccessControlSubjectType
    {
        [OriginalName("ACCESS_CONTROL_SUBJECT_TYPE_UNKNOWN")] Unknown = 0,
        [OriginalName("ACCESS_CONTROL_SUBJECT_TYPE_USER")] User = 1,
        [OriginalName("ACCESS_CONTROL_SUBJECT_TYPE_USER_GROUP")] UserGroup = 2,
        [OriginalName("ACCESS_CONTROL_SUBJECT_TYPE_PSEUDO_USER")] PseudoUser = 3,
    }

    public enum AccountType
    {
        [OriginalName("ACCOUNT_TYPE_UNINITIALIZED")] Uninitialized = 0,
        [OriginalName("ACCOUNT_TYPE_CYVIREL")] Cyvirel = 1,
        [OriginalName("ACCOUNT_TYPE_WINDOWS")] Windows = 2,
    }

    public enum ActionOnFileClose
    {
        [OriginalName("ACTION_ON_FILE_CLOSE_DEFAULT")] Default = 0,
        [OriginalName("ACTION_ON_FILE_CLOSE_CHECK_IN")] CheckIn = 1,
        [OriginalName("ACTION_ON_FILE_CLOSE_PROMPT")] Prompt = 2,
        [OriginalName("ACTION_ON_FILE_CLOSE_NONE")] None = 3,
    }
}
