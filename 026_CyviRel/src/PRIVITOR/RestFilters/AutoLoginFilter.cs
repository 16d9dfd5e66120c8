using System.IO;
using System.Web;
using CyviRel.Web.Service.Structs.Input;
using MivaLia;
using PRIVITOR.Utils;

namespace PRIVITOR.RestFilters
{
    /// <summary>
    /// Logs a caller who is not logged in in as the site's automatic-login account (Options: AutoLoginEnabled,
    /// Username, Domain, Vault; the password from the system-level settings) before a method that needs a login.
    /// </summary>
    public class AutoLoginFilter : IRestFilter
    {
        public void Filter(RestMethodInfo methodInfo, HttpContext httpContext, LogicContext logicContext, ref Stream inputStream)
        {
            if (methodInfo.Security != MethodSecurity.None && !logicContext.IsLoggedOnToVault)
                TryPerformAutoLogin(methodInfo.Security, logicContext);
        }

        /// <summary>Whether the caller is logged in after the attempt.</summary>
        public static bool TryPerformAutoLogin(MethodSecurity security, LogicContext logicContext)
        {
            var options = logicContext.Options;
            if (!options.IsAutoLoginEnabled || string.IsNullOrEmpty(options.AutoLoginUsername))
                return false;
            var settings = logicContext.Settings.SystemLevel;
            var auth = new Authentication
            {
                Username = options.AutoLoginUsername,
                Password = settings.EncryptedPassword.Length > 0 ? Security.Decrypt(settings.EncryptedPassword) : settings.Password,
                Domain = options.AutoLoginDomain,
                VaultGuid = options.AutoLoginVault,
                authenticationType = options.AutoLoginWindowsUser ? Authentication.AuthType.Windows : Authentication.AuthType.MFiles,
            };
            try
            {
                logicContext.LogIn(auth);
                if (!string.IsNullOrEmpty(auth.VaultGuid))
                    logicContext.LogInToVault(auth.VaultGuid);
            }
            catch (System.Exception)
            {
                return false;
            }
            return security == MethodSecurity.Application ? logicContext.IsLoggedOnToApplication : logicContext.IsLoggedOnToVault;
        }
    }
}
