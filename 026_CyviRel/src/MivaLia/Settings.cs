using System;
using System.Reflection;
using System.Web;
using PRIVITOR.Utils;

namespace MivaLia
{
    /// <summary>
    /// The web app's settings: the system level from the site's registry key (then the global key), the vault
    /// level from the vault's key under it ("Vaults\{guid}"). Each setting is the registry value of its name (the
    /// lines of a multi-string value joined by NUL characters); a setting with no value keeps its default.
    /// </summary>
    [Serializable]
    public class Settings
    {
        public Settings()
        {
            SystemLevel.Load(null, null);
        }

        public Settings(LogicContext context, string vaultGuid, bool load) : this()
        {
            if (load)
                VaultLevel.Load(context, vaultGuid);
        }

        public SystemLevelSettings SystemLevel { get; } = new SystemLevelSettings();
        public VaultLevelSettings VaultLevel { get; } = new VaultLevelSettings();
        public ControlSettings controls { get; } = new ControlSettings();
        public PDFViewerSettings PDFViewer { get; } = new PDFViewerSettings();
        public TaskPaneSettings TaskPane { get; } = new TaskPaneSettings();
        /// <summary>The vault language the user chose, or -1.</summary>
        public int UpdatedVaultLanguage { get; set; } = -1;

        /// <summary>Whether the site's settings let users reach the vault (a vault key's "Accessible", true by default).</summary>
        public static bool IsVaultAccessible(LogicContext context, string vaultGuid)
        {
            var settings = new VaultLevelSettings();
            settings.Load(context, vaultGuid);
            return settings.Accessible;
        }

        /// <summary>Whether printing (and so the PDF a preview shows) is prevented: by the site, or as the vault's configuration says.</summary>
        public enum PrintSetting
        {
            Disabled = 0,
            Enabled = 1,
            VaultConfiguration = 2,
        }

        /// <summary>A group of settings read from one registry key (and the global key after it).</summary>
        [Serializable]
        public abstract class RegistrySettings
        {
            private string keyPath;

            public void SetKeyPath(string keyPath) => this.keyPath = keyPath;

            /// <summary>Reads each setting of the group that the key holds.</summary>
            public void Load(LogicContext context, string vaultGuid)
            {
                var httpContext = HttpContext.Current;
                string version = LogicContext.GetMFilesVersion(httpContext.Application);
                string path = keyPath ?? Helper.GetSiteSpecificKey(version, httpContext.Request);
                if (vaultGuid != null)
                    path += "\\Vaults\\" + vaultGuid;
                foreach (string key in new[] { path, vaultGuid == null ? Helper.GetGlobalKey(version) : null })
                {
                    using (var regKey = key == null ? null : RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, key, RegistryHelper.RegSAM.Read))
                    {
                        if (regKey == null)
                            continue;
                        foreach (var property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                        {
                            object value = regKey.GetValue(property.Name);
                            if (value is string[] lines)
                                value = string.Join("\0", lines);
                            if (value != null && property.CanWrite)
                                property.SetValue(this, property.PropertyType.IsEnum ? Enum.ToObject(property.PropertyType, Convert.ToInt32(value))
                                    : property.PropertyType == typeof(bool) ? value.ToString() != "0" && !value.ToString().Equals("false", StringComparison.OrdinalIgnoreCase)
                                    : Convert.ChangeType(value, property.PropertyType), null);
                        }
                    }
                }
            }
        }

        [Serializable]
        public class SystemLevelSettings : RegistrySettings
        {
            public string Language { get; set; } = "auto";
            public string UserName { get; set; } = "";
            public string Password { get; set; } = "";
            public string EncryptedPassword { get; set; } = "";
            public bool ForceMFilesUserLogin { get; set; }
            public bool LoginMode { get; set; }
            public string TempPath { get; set; } = System.IO.Path.GetTempPath();
            public bool UseStickySessions { get; set; }
            public string WindowsSSO { get; set; } = "";
            public string WOPISrcDomain { get; set; } = "";
            public string VaultDNSConfig { get; set; } = "";
            public string IpRange { get; set; } = "";
            public PrintSetting PreventPrint { get; set; }
            public bool MultiServerModeEnabled { get; set; }
            public bool CanShowCookiePolicy { get; set; }
            /// <summary>Whether the vault list offers only the vaults the user can log in to.</summary>
            public bool CheckVaultAccess { get; set; }
        }

        [Serializable]
        public class VaultLevelSettings : RegistrySettings
        {
            public bool Accessible { get; set; } = true;
            public int SessionTimeout { get; set; }
            public int ExportViewMaxLimit { get; set; }
            public bool ShowFileInBrowser { get; set; }
            public PrintSetting PreventPrint { get; set; }
            public bool WOPIEnabled { get; set; }
            /// <summary>Whether the vault's administrators may open the site's configuration page.</summary>
            public bool EnableVaultAccess { get; set; }
            public string WOPIDiscoveryURI { get; set; } = "";
            public bool UseUTCDateTime { get; set; }
            public bool ShowTopMenu { get; set; } = true;
            public bool ShowNewWebNotification { get; set; }
            public bool ShowBreadCrumb { get; set; } = true;
            public int LayOut { get; set; }
            public bool HasNewWebMarkedAsDefaultClient { get; set; }
            public bool EnableShare { get; set; }
            public int DefaultShareExpireIn { get; set; }
            public bool CookieConsentEnabled { get; set; }
            public bool AllowSharingLatest { get; set; }
        }

        [Serializable]
        public class ControlSettings
        {
            public bool SaveSearchTerms { get; set; } = true;
            public bool CanSaveViewSettings { get; set; } = true;
            public bool ShowContextMenu { get; set; } = true;
        }

        [Serializable]
        public class TaskPaneSettings
        {
            public bool ShowLogout { get; set; } = true;
        }

        [Serializable]
        public class PDFViewerSettings
        {
            public string Type { get; set; } = "";
        }
    }
}
