/*
 * Describes a view for the service and also stores one user's view state, the active view path and
 * a search flag, as strings. The constructor copies a view's identity, parent location, collection
 * flag and level count. UnserializeSearchInfos reads that state from the user settings JSON first,
 * falls back to a registry key, fills defaults and saves what it found; UpdateViewInfoSettings
 * writes the state into a settings JSON object and returns it as indented text.
 */
using System.Collections.Generic;
using System.ComponentModel;
using PRIVITOR.Utils;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyviRel.Web.Service.Structs
{

    [System.SerializableAttribute()]
    public class View: PRIVITOR.IName
    {
        public string Name { get { return name; } set { name = value; } }
		
		private string name;

        public int ID;

        public bool Common;

        public int Parent;

        [DefaultValue(false)]
        public bool ViewCollection;

        public int Depth;

        public ViewLocation ViewLocation;

        private string activeView;
        private string isSearch;
        public string SearchIn;
        #region ViewInfo settings

        /// <summary>
        /// The same name is the JSON key under UserSettings.ViewSettings and the last segment of
        /// the registry path built in FindViewInfoRegKey.
        /// </summary>
        public const string VIEWINFO                        = @"_ViewInfo";
        private const string IsSearchAsString               = @"IsSearch";
        private const string ActiveViewAsString             = @"ActiveView";

        public View(CyviRelAPI.View view)
        {
            this.ID = view.ID;
            // A null name from the API becomes an empty string, so Name is never null for views
            // built here.
            this.Name = view.Name ?? string.Empty;
            this.Common = view.Common;
            // Parent and ViewLocation are filled only for views with a parent; otherwise Parent
            // stays 0 and ViewLocation null.
            if (view.HasParent)
            {
                this.Parent = view.Parent;
                this.ViewLocation = new ViewLocation(view.ViewLocation);
            }
            this.ViewCollection = view.ViewType == CyviRelAPI.MFViewType.MFViewTypeCollection;
            // Depth is the number of entries in the view's Levels collection.
            this.Depth = view.Levels.Count;
        }

        public View()
        {
        }

        public static View[] ParseCollection(CyviRelAPI.Views views)
        {
            List<View> list = new List<View>();
            foreach (CyviRelAPI.View v in views)
            {
                list.Add(new View(v));
            }
            return list.ToArray();
        }

        public static View[] ParseCollection(IEnumerable<CyviRelAPI.View> views)
        {
            List<View> list = new List<View>();
            foreach (CyviRelAPI.View v in views)
            {
                list.Add(new View(v));
            }
            return list.ToArray();
        }


        #endregion

        public string ActiveView
        {
            get
            {
                return activeView;
            }

            set
            {
                activeView = value;
            }
        }

        public string IsSearch
        {
            get
            {
                return isSearch;
            }

            set
            {
                isSearch = value;
            }
        }
        /// <summary>
        /// The key path combines the server version, the vault GUID and the logged-in user's ID; it
        /// is opened read-only in the local machine hive, and the caller must close it.
        /// </summary>
        private static RegKey FindViewInfoRegKey(MivaLia.LogicContext context)
        {
            string vaultGuid = context.Vault.GetGUID();
            int userId = context.Vault.CurrentLoggedInUserID;

            string regKeyPath = @"SOFTWARE\Motive\M-Files\" + context.MFilesVersion + @"\Server\GARTANO\Data\" + vaultGuid + @"\ViewSettings\" + userId + @"\_ViewInfo";

            return RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, regKeyPath, RegistryHelper.RegSAM.Read);
        }

        public static View UnserializeSearchInfos(MivaLia.LogicContext context)
        {
            View viewInfo = new View();
            RegKey viewInfoRegKey= null;
            try
            {
                // Prefer reading from the database
                viewInfo = GetUserSettingsForViewInfo(context);

                // The registry key is opened even when settings were found in the database, so the
                // finally block must close it in both cases.
                viewInfoRegKey = FindViewInfoRegKey(context);

                // When the database holds no view info, values come from the registry or fall back
                // to the root path "/" and "false", and the result is saved so later calls find it
                // in the database.
                if (viewInfo == null)
                {
                    viewInfo = new View();

                    if (viewInfoRegKey != null)
                    {
                        if (viewInfoRegKey.GetValue(ActiveViewAsString) != null)
                        {
                            viewInfo.ActiveView = viewInfoRegKey.GetValue(ActiveViewAsString).ToString();
                        }
                        else
                        {
                            viewInfo.ActiveView = "/";
                        }
                        if (viewInfoRegKey.GetValue(IsSearchAsString) != null)
                        {
                            viewInfo.IsSearch = viewInfoRegKey.GetValue(IsSearchAsString).ToString();
                        }
                        else
                        {
                            viewInfo.IsSearch = "false";
                        }
                    }
                    else
                    {
                        viewInfo.ActiveView = "/";
                        viewInfo.IsSearch = "false";
                    }

                    // Update the settings in the database
                    Helper.SetUserSettings(context, viewInfo, string.Empty, VIEWINFO, "");
                }
                else
                {
                    // Stored settings with an empty or missing entry get the same defaults, but
                    // these are not written back.
                    if (string.IsNullOrEmpty(viewInfo.ActiveView))
                    {
                        viewInfo.ActiveView = "/";
                    }
                    if (string.IsNullOrEmpty(viewInfo.IsSearch))
                    {
                        viewInfo.IsSearch = "false";
                    }
                }
            }
            finally
            {
				// The key is closed even if reading settings or the registry throws.
				if (viewInfoRegKey != null)
                    viewInfoRegKey.Close();
                viewInfoRegKey = null;
            }
            return viewInfo;
        }

        public static void SerializeViewInfo(MivaLia.LogicContext context, View viewInfo)
        {
            Helper.SetUserSettings(context, viewInfo, string.Empty, VIEWINFO, "");
        }

        /// <summary>
        /// jsonObj must already hold a UserSettings object, since its ViewSettings entry is
        /// assigned through the indexer; a missing ViewSettings or _ViewInfo node is created empty
        /// first.
        /// </summary>
        public static string UpdateViewInfoSettings(JObject jsonObj, View viewInfo)
        {
            JObject       viewSettings = (JObject) jsonObj.SelectToken(string.Join(".", new string[] {"UserSettings", "ViewSettings"}));

            if (viewSettings == null || viewSettings.SelectToken(VIEWINFO) == null)
            {
                if (viewSettings == null)
                {
                    viewSettings = new JObject();
                }
                // empty settings
                viewSettings[VIEWINFO] = new JObject();
            }
            jsonObj["UserSettings"]["ViewSettings"] = viewSettings;

            viewSettings = (JObject) viewSettings[VIEWINFO];
            
            // Null state values are written as empty strings, which UnserializeSearchInfos later
            // turns back into its defaults.
            viewSettings[ActiveViewAsString] = viewInfo.ActiveView ?? string.Empty;
            viewSettings[IsSearchAsString] = viewInfo.IsSearch ?? string.Empty;
            jsonObj["UserSettings"]["ViewSettings"][VIEWINFO] = viewSettings;

            return JsonConvert.SerializeObject(jsonObj, Formatting.Indented);
        }

        /// <summary>
        /// Returns null only when the _ViewInfo node is absent, which lets the caller tell
        /// never-stored settings apart from stored but empty ones.
        /// </summary>
        private static View GetUserSettingsForViewInfo(MivaLia.LogicContext context)
        {
            JObject json = Helper.GetUserSettings(context);

            View viewInfo = new View();

            JObject viewSettings = (JObject)json.SelectToken(string.Join(".", new string[] { "UserSettings", "ViewSettings", VIEWINFO}));
            if (viewSettings != null)
            {
                viewInfo.ActiveView = (string)viewSettings.SelectToken(ActiveViewAsString);
                viewInfo.IsSearch = (string)viewSettings.SelectToken(IsSearchAsString);
                return viewInfo;
            }

            return null;
        }
    }
}
