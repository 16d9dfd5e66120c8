/*
 * Saves and loads a view's display settings for the current user: view mode, grouping, the
 * right-pane metadata flag and the group limit. Each Serialize method stores one value as a string
 * under the view settings ID. UnserializeViewMode reads those strings; when some are missing, it
 * fills them from a per-user or default registry key and passes the merged object back to the
 * settings helper. UpdateColumnSettings edits the settings JSON directly, and the name constants
 * keep registry value names and JSON keys the same.
 */
using PRIVITOR.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using static PRIVITOR.Utils.RegistryHelper;

namespace CyviRel.Web.Service.Structs
{
    [Serializable]
    public class ViewModeInfo
    {
        /// <summary>
        /// UnserializeViewMode defaults ViewMode and MetadataAtRightPane to 1 and DisplayMode to 0,
        /// and it never fills GroupLimit.
        /// </summary>
        public int ViewMode;
        public GroupingInfo DisplayMode;
        public string GroupLimit;
        public int MetadataAtRightPane;

        private const string ViewModeAsString = "ViewMode";
        private const string GroupingInfoAsString = "GroupingInfo";
        private const string MetadataAtRightPaneAsString = "MetadataAtRightPane";

        public static void SerializeViewMode(MivaLia.LogicContext context, string viewSettingsID, int viewMode)
        {
            PRIVITOR.Utils.Helper.SetUserSettings(context, null, viewMode.ToString(), ViewModeAsString, viewSettingsID);
        }

        public static void SerializeGroupLimit(MivaLia.LogicContext context, string viewSettingsID, string GroupLimit)
        {
            // The key "ObjectsPerGroupLimit" is not read anywhere in this class.
            PRIVITOR.Utils.Helper.SetUserSettings(context, null, GroupLimit, "ObjectsPerGroupLimit", viewSettingsID);
        }

        public static void SerializeMetadataAtRightPane(MivaLia.LogicContext context, string viewSettingsID, int metadataAtRightPane)
        {
            PRIVITOR.Utils.Helper.SetUserSettings(context, null, metadataAtRightPane.ToString(), MetadataAtRightPaneAsString, viewSettingsID);
        }

        /// <summary>
        /// Stores the enum's integer value, so a reader casts the parsed int back to GroupingInfo.
        /// </summary>
        public static void SerializeGroupInfo(MivaLia.LogicContext context, string viewSettingsID, GroupingInfo groupValue)
        {
            PRIVITOR.Utils.Helper.SetUserSettings(context, null, ((int)groupValue).ToString(), GroupingInfoAsString, viewSettingsID);
        }

        /// <summary>
        /// Returns null when the JSON holds no entry for this view and no registry key exists.
        /// </summary>
        public static ViewModeInfo UnserializeViewMode(MivaLia.LogicContext context, string viewSettingsID)
        {
            ViewModeInfo viewModeInfo = new ViewModeInfo();
            List<string> userSettings = GetUserSettingsForColumn(context, viewSettingsID);
            int userSettingsFound = userSettings.Count;
            using (RegKey key = FindColumnInfoRegKey(context, viewSettingsID)) 
            {
                // The registry merge runs only when a key exists and the JSON entry is missing or
                // partly null; empty strings are not null, so ["2","",""] skips the merge and
                // takes defaults rather than registry values.
                if (key != null && (userSettingsFound == 0 || userSettings.IndexOf(null) != -1))
                {
                    // Each value uses the JSON string when it is non-empty, otherwise the registry
                    // value, which itself defaults to 1, 0 and 1; JSON ["2",null,null] gives
                    // ViewMode 2 with the other two taken from the key. int.Parse throws on a
                    // non-numeric value.
                    viewModeInfo.ViewMode = userSettingsFound == 0 || String.IsNullOrEmpty(userSettings[0]) ? int.Parse(key.GetValue(ViewModeAsString, 1).ToString()) : int.Parse(userSettings[0]);
                    viewModeInfo.DisplayMode = (GroupingInfo)(userSettingsFound == 0 || String.IsNullOrEmpty(userSettings[1]) ? int.Parse(key.GetValue(GroupingInfoAsString, 0).ToString()) : int.Parse(userSettings[1]));
                    viewModeInfo.MetadataAtRightPane = userSettingsFound == 0 || String.IsNullOrEmpty(userSettings[2]) ? int.Parse(key.GetValue(MetadataAtRightPaneAsString, 1).ToString()) : int.Parse(userSettings[2]);
                    // Passes the merged object to the settings helper under "ViewModeInfo" for
                    // this view.
                    PRIVITOR.Utils.Helper.SetUserSettings(context, viewModeInfo, string.Empty, "ViewModeInfo", viewSettingsID);
                    key.Close();
                }
                else if (userSettingsFound == 3)
                {
                    viewModeInfo.ViewMode = String.IsNullOrEmpty(userSettings[0]) ? 1 : int.Parse(userSettings[0]);
                    viewModeInfo.DisplayMode = (GroupingInfo)(String.IsNullOrEmpty(userSettings[1]) ? 0 : int.Parse(userSettings[1]));
                    viewModeInfo.MetadataAtRightPane = (String.IsNullOrEmpty(userSettings[2]) ? 1 : int.Parse(userSettings[2]));
                }
                else
                    viewModeInfo = null;

            }
            return viewModeInfo;
        }

        /// <summary>
        /// Opens a read-only key under HKEY_LOCAL_MACHINE whose path is built from the version,
        /// vault GUID, logged-in user ID and view settings ID; if that key is absent, it tries the
        /// default subkey for the same view. Returns null when neither exists, and the caller must
        /// dispose the key.
        /// </summary>
        public static RegKey FindColumnInfoRegKey(MivaLia.LogicContext context, string viewSettingsID)
        {
            var guid = context.Vault.GetGUID();
            var LoginID = context.Vault.CurrentLoggedInUserID;

            var sSubKey = @"SOFTWARE\Motive\M-Files\" + context.MFilesVersion + @"\Server\GARTANO\Data\" + guid + @"\ViewSettings\" + LoginID + @"\" + viewSettingsID;

            RegKey regKey = PRIVITOR.Utils.RegistryHelper.OpenKey(PRIVITOR.Utils.RegistryHelper.HKEY_LOCAL_MACHINE, enumRegistryAccessFlags.eregaccessSystemNative, sSubKey, PRIVITOR.Utils.RegistryHelper.RegSAM.Read);

            // Default
            if (regKey == null)
            {
                sSubKey = @"SOFTWARE\Motive\M-Files\" + context.MFilesVersion + @"\Server\GARTANO\Data\" + guid + @"\ViewSettings\default\" + viewSettingsID;

                regKey = PRIVITOR.Utils.RegistryHelper.OpenKey(PRIVITOR.Utils.RegistryHelper.HKEY_LOCAL_MACHINE, enumRegistryAccessFlags.eregaccessSystemNative, sSubKey, PRIVITOR.Utils.RegistryHelper.RegSAM.Read);
            }
            return regKey;
        }


        /// <summary>
        /// Ensures UserSettings.ViewSettings and an object under innerPath exist. It then writes
        /// the three view mode values as strings, or, when viewModeInfo is null, writes value under
        /// path, turning a null value into an empty string. jsonObj must already hold a
        /// UserSettings object, because the assignment below indexes into it. Returns the whole
        /// object as indented JSON.
        /// </summary>
        public static string UpdateColumnSettings(JObject jsonObj, string value, ViewModeInfo viewModeInfo, string path, string innerPath)
        {
            var userSettings = (JObject)jsonObj.SelectToken(string.Join(".", new string[] { "UserSettings", "ViewSettings" }));
            if (userSettings == null || userSettings.SelectToken(innerPath) == null)
            {
                if (userSettings == null)
                {
                    userSettings = new JObject();
                }

                userSettings[innerPath] = new JObject();
            }

            jsonObj["UserSettings"]["ViewSettings"] = userSettings;
            userSettings = (JObject)userSettings[innerPath];

            if (viewModeInfo != null)
            {
                userSettings[ViewModeAsString] = viewModeInfo.ViewMode.ToString();
                userSettings[MetadataAtRightPaneAsString] = viewModeInfo.MetadataAtRightPane.ToString();
                userSettings[GroupingInfoAsString] = ((int)viewModeInfo.DisplayMode).ToString();
            }
            else
            {
                userSettings[path] = value ?? string.Empty;
            }

            jsonObj["UserSettings"]["ViewSettings"][innerPath] = userSettings;

            return JsonConvert.SerializeObject(jsonObj, Formatting.Indented);
        }

        /// <summary>
        /// Gives an empty list when the user has no entry for this view; otherwise gives exactly
        /// three possibly null strings in the order ViewMode, GroupingInfo, MetadataAtRightPane,
        /// which UnserializeViewMode reads by index.
        /// </summary>
        private static List<string> GetUserSettingsForColumn(MivaLia.LogicContext context, string viewSettingsID)
        {
            var privitorSettingsJson = PRIVITOR.Utils.Helper.GetUserSettings(context);
            var result = new List<string>();

            var userSettings = (JObject)privitorSettingsJson.SelectToken(string.Join(".", "UserSettings", "ViewSettings", viewSettingsID));
            if (userSettings != null)
            {
                result.Add((string)userSettings.SelectToken(ViewModeAsString));
                result.Add((string)userSettings.SelectToken(GroupingInfoAsString));
                result.Add((string)userSettings.SelectToken(MetadataAtRightPaneAsString));
            }
            return result;
        }
    }
}
