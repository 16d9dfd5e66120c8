/*
 * Holds lock-related WOPI operation names as string constants, so callers compare against one
 * shared spelling.
 */
namespace DaltaDex.BL.Common
{
    public class LockTypes
    {
        public const string LOCK = "LOCK";
        public const string GET_LOCK = "GET_LOCK";
        public const string REFRESH_LOCK = "REFRESH_LOCK";
        public const string UNLOCK = "UNLOCK";
        public const string PUT_RELATIVE = "PUT_RELATIVE";
    }
}
