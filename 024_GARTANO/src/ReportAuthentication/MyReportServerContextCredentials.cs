/*
 * Supplies report server credentials taken from the current request's context. ImpersonationUser
 * returns the Windows identity current on the calling thread. NetworkCredentials builds a
 * NetworkCredential from the user name, password and domain of the authentication token in the
 * LogicContext acquired for HttpContext.Current. Forms credentials are always declined.
 */
using System;
using System.Net;
using System.Security.Principal;
using System.Web;
using Microsoft.Reporting.WebForms;

namespace GARTANO.ReportAuthentication
{
    // Currently NOT in USE;;
    [Serializable]
    public sealed class MyReportServerContextCredentials : IReportServerCredentials
    {
        #region IReportServerCredentials Members

        public WindowsIdentity ImpersonationUser
        {
            // Use default identity.
            get { return WindowsIdentity.GetCurrent(); }
        }

        public ICredentials NetworkCredentials
        {
            get
            {
                MivaLia.LogicContext logicContext = null;
                logicContext = MivaLia.LogicContext.Acquire(HttpContext.Current);

                // The user name is looked up using the token's own auth type.
                string userName = logicContext.AuthenticationToken.GetUsername(logicContext.AuthenticationToken.GetMFAuthType());
                string password = logicContext.AuthenticationToken.Password;
                string domain = logicContext.AuthenticationToken.Domain;

                return new NetworkCredential(userName, password, domain);
            }
        }

        public bool GetFormsCredentials(out Cookie authCookie, out string userName,
            out string password, out string authority)
        {
            authCookie = null;
            userName = null;
            password = null;
            authority = null;
            // Returning false with every out value null tells the report viewer that forms
            // authentication is not used.
            return false;
        }

        #endregion
    }
}
