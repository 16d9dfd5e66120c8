/*
 * Stores boolean UI flags directly under UserSettings.{key} in the user's NVS JSON. GetUIData
 * reads NVS first and, when the flag is absent, reads it from the vault user's registry key and
 * passes it to Helper.SetUserSettings so NVS holds it afterwards. The static UpdateUISettings
 * overloads change a settings JObject in place and return it as indented JSON, one setting a plain
 * flag and the other recording promotion dismissals with a UTC timestamp.
 */
using System.Linq;
using MivaLia;
using System;
using CyviRel.Web.Service.Utils;
using PRIVITOR.Utils;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace CyviRel.Web.Service.Registry
{
    /// <summary>
    /// Stores boolean interface flags directly under UserSettings in NVS, using the per-user
    /// registry key under GartanoKey as a one-time fallback.
    /// </summary>
    public class UIDataForUserSetting
        : RegistryAccessBase
    {
        /// <summary>
        /// Built per access from the logged-in vault user, e.g. user ID 7 gives GartanoKey +
        /// "\Users\7", so a vault must be open.
        /// </summary>
        private string SiteUserKey
        {
            get
            {
                return GartanoKey + "\\Users\\" + LogicContext.Vault.GetUserID().ToString();
            }
        }


        public UIDataForUserSetting(LogicContext context)
            : base(context)
        { }

        public void WriteUIData(string key, bool state)
        {
            // Save the state to NVS.
            Helper.SetUserSettings(LogicContext, state, string.Empty, key, "");
        }

        public object GetUIData(string key, bool checkOnlyinNVS = false)
        {
            // Obtain data from NVS.
            object value = GetUserSettingsForUI(LogicContext, key);
            // With checkOnlyinNVS set, a flag missing from NVS returns null and the registry is
            // never opened.
            if (!checkOnlyinNVS && value == null)
            {
                // Obtain the state from the registry.
                using (var statesKey = CreateKey(SiteUserKey))
                {
                    value = statesKey.GetValue(key);
                    if (value == null)
                    {
                        // The retry passes false as the default value, and whatever comes back is
                        // passed on to NVS.
                        value = statesKey.GetValue(key, false);
                    }
                    // Save the state to NVS.
                    Helper.SetUserSettings(LogicContext, value, string.Empty, key, "");
                }
            }
            return value;
        }

        public static string UpdateUISettings(JObject jsonObj, string key, bool value)
        {
            // UserSettings must already exist in jsonObj; indexing into a missing object fails
            // here.
            jsonObj["UserSettings"][key] = value;
            string finalvalue = JsonConvert.SerializeObject(jsonObj, Formatting.Indented);
            return finalvalue;
        }

        private static object GetUserSettingsForUI(LogicContext context, string key)
        {
            var nvs = Helper.GetUserSettings(context);

            // A found value is returned as a JToken, not a bool, so callers receive the token
            // itself.
            object value = (object)nvs.SelectToken(String.Join(".", "UserSettings", key));
            return value;
        }

        public static string UpdateUISettings(JObject jsonObj, string key, bool value, string origin)
        {
            var element = (JObject)jsonObj.SelectToken(String.Join(".", "UserSettings"));
            string currentTime = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
            // Only these two origins change the JSON; any other origin returns the document
            // serialized unchanged.
            if (origin == "PromotionPromptSettings" || origin == "PromotionBannerSettings")
            {
                string updateValue = origin == "PromotionBannerSettings" ? "PromotionBannerSettings" : "PromotionPromptSettings";
                // When UserSettings itself is missing, a new object is created and attached to
                // jsonObj, so the dismissal is in the returned JSON.
                if ((element == null) || (element.SelectToken(updateValue) == null))
                {
                    if (element == null)
                    {
                        element = new JObject();
                        jsonObj["UserSettings"] = element;
                    }
                    element[updateValue] = new JObject();
                }
                element[updateValue]["lastDismissedDate"] = currentTime;
                // The flag is stored as the string "True" or "False", not as a JSON boolean.
                element[updateValue]["isNewWebSeen"] = value.ToString();
            }
            string finalvalue = JsonConvert.SerializeObject(jsonObj, Formatting.Indented);
            return finalvalue;
        }
    }
}
