using System.Collections.Specialized;
using System.Reflection;
using System.Web;

namespace PRIVITOR.Utils
{
    public static class RequestHeaders
    {
        /// <summary>
        /// Lets the request's headers be added to and removed, as IIS's integrated pipeline does (other hosts, Mono's
        /// among them, keep them read-only and refuse each write).
        /// </summary>
        public static void AllowWrites(HttpRequest request) =>
            typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(request.Headers, false, null);
    }
}
