using CyviRelAPI;
using Microsoft.Reporting.WebForms;
using System;
using System.Net;
using System.Security.Principal;
using System.Web;

namespace GARTANO.ReportAuthentication
{
    /// <summary>
    /// Supplies report server credentials from the vault's report access settings, per request,
    /// from the current logic context.
    /// </summary>
    [Serializable]
    public sealed class MFReportServerCredentials : IReportServerCredentials
    {
        // Use default identity if the login uses Windows
        public WindowsIdentity ImpersonationUser
        {
            get
            {
                WindowsIdentity agent = null;

                MivaLia.LogicContext logicContext = MivaLia.LogicContext.Acquire(HttpContext.Current);
                ReportAccessCredentials reportAccessCredential = logicContext.Vault.DataSetOperations.GetReportAccessCredentials();

                // P.1: Do not use impersonation user to prevent
                // "The default credentials are not valid. Specify a valid user name and password." runtime exception
                if (reportAccessCredential.ExtAccount)
                {
                    // Windows credentials are used only for report data source.
                    // Anyway empty name and password returned
                    // The server will retrieve User name and password
                    // If impersonation user to use, it must have rights to report

                    // For ExtAccount the password is [ValueNotRequired], just use empty return value
                    return null;
                }

                // [reportAccessCredential.UserName.Trim().Length > 0] - Credentials user but not external account
                if (reportAccessCredential.UserName.Trim().Length > 0)
                {
                    return null;
                }

                // Only a logged-on Windows user yields an identity, taken while impersonating that
                // user; other logins return null.
                if (logicContext.CurrentAuthenticationToken.GetMFAuthType() == MFAuthType.MFAuthTypeLoggedOnWindowsUser)
                {
                    logicContext.WithImpersonation(() =>
                    {
                        agent = WindowsIdentity.GetCurrent();
                    });
                }

                // Any condition above is false means we have windows account cannot be access report data.
                // Thus we need to decide if we either return null or return the windows account
                return agent;
            }
        }

        // Use MFiles user if the login uses MFiles
        public ICredentials NetworkCredentials
        {
            get
            {
                MivaLia.LogicContext logicContext = null;
                logicContext =
                    MivaLia.LogicContext.Acquire(HttpContext.Current);
                ReportAccessCredentials reportAccessCredential = logicContext.Vault.DataSetOperations.GetReportAccessCredentials();

                // P.1: User reportAccessCredential
                if (reportAccessCredential.ExtAccount)
                {
                    // If we have external account to access the report data source, use external account ...
                    // Win login (AD+Win) --> ext account/User name/Password/Domain
                    // MFiles login --> ext account/User name/Password
                    // We may need Win login (AD+Win) --> NetworkCredential()
                    return null;
                }

                // P.2: Use windows authentication
                if (reportAccessCredential.UserName.Length > 0)
                {
                    return new NetworkCredential(reportAccessCredential.UserName,
                        reportAccessCredential.Password, reportAccessCredential.Domain);
                }

                // P.3: R.649 Without report credentials, pass on the credentials of the current login
                // Reference: http://stackoverflow.com/a/700607

                if (reportAccessCredential.UserName.Trim().Length == 0 &&
                    logicContext.CurrentAuthenticationToken.GetMFAuthType() == MFAuthType.MFAuthTypeSpecificWindowsUser)
                {
                    string userName = logicContext.CurrentAuthenticationToken.GetUsername(logicContext.CurrentAuthenticationToken.GetMFAuthType());
                    string password = logicContext.CurrentAuthenticationToken.Password;
                    string domain = logicContext.CurrentAuthenticationToken.Domain;

                    // Not in the original example
                    return new NetworkCredential(userName, password, domain);
                }

                // P.4: Windows AD False If unable to get any credential, try the authentication token if .
                if (logicContext.CurrentAuthenticationToken.GetMFAuthType() == MFAuthType.MFAuthTypeSpecificWindowsUser)
                {
                    return null;
                }

                // P.5:  unable to get any credentials so just return null, ie use default credentials.
                return null;
            }
        }


        /// <summary>
        /// Returns true with the external account's credentials only when ExtAccount is set;
        /// otherwise all outputs are null and the result is false.
        /// </summary>
        public bool GetFormsCredentials(out Cookie authCookie, out string userName, out string password,
            out string authority)
        {
            ReportAccessCredentials
                reportAccessCredential = MivaLia.LogicContext.Acquire(HttpContext.Current).Vault.DataSetOperations.GetReportAccessCredentials();

            authCookie = null;
            if (reportAccessCredential.ExtAccount)
            {
                // What if not MF login? Need to recheck with the new LogicContext
                userName = reportAccessCredential.UserName;
                password = reportAccessCredential.Password;
                authority = reportAccessCredential.Domain;
                return true;
            }

            userName = null;
            password = null;
            authority = null;
            return false;
        }
    }
}
