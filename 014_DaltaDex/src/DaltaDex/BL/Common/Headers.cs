/*
 * Holds WOPI HTTP header names as constants, so callers share one spelling for lock and version
 * headers.
 */
namespace DaltaDex.BL.Common
{
    public class Headers
    {
        public const string Lock = "X-WOPI-Lock";
        public const string Override = "X-WOPI-Override";
        public const string OldLock = "X-WOPI-OldLock";
        public const string LockFailureReason = "X-WOPI-LockFailureReason";
        public const string ItemVersion = "X-WOPI-ItemVersion";
    }
}
