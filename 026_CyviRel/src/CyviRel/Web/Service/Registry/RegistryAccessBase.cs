/*
 * Builds registry paths under HKEY_LOCAL_MACHINE from the context's version, vault GUID and
 * current user ID, and opens keys there for subclasses. Each path property extends the one before
 * it, so the user key sits under the vault key, which sits under GartanoKey.
 */
using System;
using System.Linq;
using MivaLia;
using PRIVITOR.Utils;
using CyviRel.Web.Service.Utils;

namespace CyviRel.Web.Service.Registry
{
    public abstract class RegistryAccessBase
    {
        public RegistryAccessBase(LogicContext context)
        {
            this.LogicContext = context;
        }

        public LogicContext LogicContext { get; private set; }
        protected string GartanoKey
        {
            get
            {
                // Rebuilt on every read, so the path always follows the current LogicContext.
                return @"SOFTWARE\Motive\M-Files\" + 
                    LogicContext.MFilesVersion +
                    @"\Server\GARTANO\Data";
            }
        }


        private string VaultKey
        {
            get
            {
                return GartanoKey +
                    @"\" + LogicContext.Vault.GetGUID();
            }
        }

        private string VaultUserKey
        {
            get
            {
                return VaultKey +
                   @"\Users\" + LogicContext.Vault.GetUserID();
            }
        }



        /// <summary>
        /// Opens the Vault user key 
        /// </summary>
        /// <param name="pathSegment">Additional path</param>
        protected RegKey OpenVaultUserKey(params object[] pathSegment)
        {
            // Segments follow the user key, joined by backslashes: segments "A" and 1 give
            // ...\Users\<id>\A\1. With no segments the path ends in a backslash.
            var path = VaultUserKey + @"\" + String.Join(@"\", pathSegment);
            return CreateKey(path);
        }

   
        protected RegKey CreateKey(string key)
        {
            // Requests all-access rights in the native registry view. The key is returned to the
            // caller, who must close it.
            var regkey = RegistryHelper.CreateKey(RegistryHelper.HKEY_LOCAL_MACHINE,
                RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative,
                key, RegistryHelper.RegSAM.AllAccess);
            return regkey;
        }

    
    }
}
