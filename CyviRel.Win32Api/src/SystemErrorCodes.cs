/*
 * Names the Win32 system error codes and Windows Sockets codes that mean a network failure, and
 * tells whether a given code is one of them by looking it up in a fixed array of all these
 * constants.
 */
using System.Linq;

namespace CyviRel.Win32Api
{
    /// <summary>
    /// Win32 system error codes of network failures.
    /// </summary>
    public static class SystemErrorCodes
    {
        /// <summary>
        /// The values below 10000 are system error codes and the WSAE ones from 10050 on are
        /// Windows Sockets codes; the lookup below treats both alike as plain ints.
        /// </summary>
        public const int ERROR_REM_NOT_LIST = 51;
        public const int ERROR_BAD_NETPATH = 53;
        public const int ERROR_NETWORK_BUSY = 54;
        public const int ERROR_DEV_NOT_EXIST = 55;
        public const int ERROR_UNEXP_NET_ERR = 59;
        public const int ERROR_NETNAME_DELETED = 64;
        public const int ERROR_SEM_TIMEOUT = 121;
        public const int ERROR_CONNECTION_REFUSED = 1225;
        public const int ERROR_NETWORK_UNREACHABLE = 1231;
        public const int ERROR_HOST_UNREACHABLE = 1232;
        public const int ERROR_CONNECTION_ABORTED = 1236;
        public const int WSAENETDOWN = 10050;
        public const int WSAENETUNREACH = 10051;
        public const int WSAENETRESET = 10052;
        public const int WSAECONNABORTED = 10053;
        public const int WSAECONNRESET = 10054;
        public const int WSAETIMEDOUT = 10060;
        public const int WSAECONNREFUSED = 10061;
        public const int WSAEHOSTUNREACH = 10065;

        /// <summary>
        /// Lists all 19 constants of the class, each once, so a constant added above counts as
        /// transient only when it is also added here; IsLikelyTransientNetworkError searches it
        /// with LINQ's Contains, so any code not listed, 0 included, gives false.
        /// </summary>
        private static readonly int[] TransientNetworkErrors =
        {
            ERROR_REM_NOT_LIST, ERROR_BAD_NETPATH, ERROR_NETWORK_BUSY, ERROR_DEV_NOT_EXIST, ERROR_UNEXP_NET_ERR,
            ERROR_NETNAME_DELETED, ERROR_SEM_TIMEOUT, ERROR_CONNECTION_REFUSED, ERROR_NETWORK_UNREACHABLE,
            ERROR_HOST_UNREACHABLE, ERROR_CONNECTION_ABORTED, WSAENETDOWN, WSAENETUNREACH, WSAENETRESET,
            WSAECONNABORTED, WSAECONNRESET, WSAETIMEDOUT, WSAECONNREFUSED, WSAEHOSTUNREACH
        };

        /// <summary>
        /// Is the error one of a network that may come back, so that the operation may be tried again?
        /// </summary>
        public static bool IsLikelyTransientNetworkError(int win32ErrorCode) => TransientNetworkErrors.Contains(win32ErrorCode);
    }
}
