/*
 * Reads and writes PDF viewer settings in the registry under a per-site, per-vault Configurations
 * key. All three public methods open keys through OpenVaultKey, then close them after use.
 * Annotation state is stored per logged-in user, in a subkey named by that user's ID.
 */
using MivaLia;
using PRIVITOR.Utils;
using Microsoft.Win32;
using System;

namespace CyviRel.Web.Service.Registry
{
    /// <summary>
    /// This class contains methods which are used by UIExtension class.
    /// </summary>
    public class UIDataForAnnotations
    {
        /// <summary>
        /// Unlike the RegistryAccessBase paths, this one includes the site identification and ends
        /// at the vault's Configurations node.
        /// </summary>
        private string vaultKey
        {
            get
            {
                return @"SOFTWARE\Motive\M-Files\" + LogicContext.MFilesVersion +
                       @"\Server\GARTANO\Sites\" + Helper.GetSiteIdentification() +
                       @"\Vaults\" + LogicContext.Vault.GetGUID() + @"\Configurations";
            }
        }

        public LogicContext LogicContext { get; private set; }

        public UIDataForAnnotations(LogicContext context)
        {
            this.LogicContext = context;
        }

        public void CreateKeyForAnnotationState(string key, string value)
        {
            // Holds the global session lock, so writes from concurrent sessions that share the
            // lock don't interleave.
            lock (PRIVITORSession.GlobalSessionLock)
            {
                using (var vaultKey = OpenVaultKey("PDFViewer\\AnnotationState"))
                {
                    //create key with Vault GUID for individual vaults, so that every user on that vault can have their node
                    RegistryKey annotUserId = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(vaultKey.KeyName.ToString() + "\\" + LogicContext.Connection.Vault.CurrentLoggedInUserID.ToString());
                    // Writes under ...\PDFViewer\AnnotationState\<userId>. GetAnnotationState
                    // reads this back only when key is "State".
                    annotUserId.SetValue(key, value, RegistryValueKind.String);
                    
                    if (vaultKey != null)
                        vaultKey.Close();

                }
            }
        }

        public object GetAnnotationState()
        {
            string vaultUserId = LogicContext.Connection.Vault.CurrentLoggedInUserID.ToString();
            // Opens the same per-user subkey that CreateKeyForAnnotationState writes to. Because
            // the key is opened through create, it exists even if nothing was saved before.
            var key = OpenVaultKey("PDFViewer\\AnnotationState\\" + vaultUserId);
            // Falls back to "Show" when no State value has been written for this user.
            var annotState = key.GetValue("State", "Show");

            if (key != null)
                key.Close();

            return annotState;
        }

        public object GetValue(string key)
        {
            RegKey vaultKey = OpenVaultKey("PDFViewer");
            // Reads directly under PDFViewer, not a per-user subkey. It returns the string "None"
            // when the value is absent.
            var vaultKeyCurrent = vaultKey.GetValue(key, "None");
         
            if (vaultKey != null)
                vaultKey.Close();

            return vaultKeyCurrent;
        }

        /// <summary>
        /// Opens the Vault key.
        /// </summary>
        /// <param name="pathSegment">Additional path</param>
        protected RegKey OpenVaultKey(params object[] pathSegment)
        {
            // For the segment "PDFViewer", the result is <vaultKey>\PDFViewer.
            var path = vaultKey + @"\" + String.Join(@"\", pathSegment);
            var regKey = RegistryHelper.CreateKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, path, RegistryHelper.RegSAM.AllAccess);
            return regKey;
        }
    }
}
