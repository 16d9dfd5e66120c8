using System.IO;
using System.Web;
using MivaLia;

namespace PRIVITOR.RestFilters
{
    /// <summary>
    /// Refuses a call whose caller is not logged in as the method's <see cref="MethodSecurity"/> asks:
    /// to the server for Application, to a vault for the rest (None asks nothing).
    /// </summary>
    public class SecurityFilter : IRestFilter
    {
        public void Filter(RestMethodInfo methodInfo, HttpContext httpContext, LogicContext logicContext, ref Stream inputStream)
        {
            if (methodInfo.Security == MethodSecurity.None)
                return;
            bool loggedIn = methodInfo.Security == MethodSecurity.Application ? logicContext.IsLoggedOnToApplication : logicContext.IsLoggedOnToVault;
            if (!loggedIn)
                throw new AuthenticationFailedException();
        }
    }
}
