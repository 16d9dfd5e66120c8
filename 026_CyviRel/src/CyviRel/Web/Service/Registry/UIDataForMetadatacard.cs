/*
 * Stores per-user metadata card flags in the user-settings JSON under UserSettings.Metadatacard.
 * For keys not yet in the JSON, it falls back to the per-user registry key. GetUIData copies any
 * value it finds there into the user settings, so later reads are served from the JSON.
 */
using MivaLia;
using PRIVITOR.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyviRel.Web.Service.Registry
{
    /// <summary>
    /// This class contains methods which are used by UIExtension class.
    /// </summary>
    public class UIDataForMetadatacard : RegistryAccessBase
    {
        public UIDataForMetadatacard(LogicContext context)
            : base(context)
        {
        }

        public void WriteUIData(string key, bool state)
        {
            Helper.SetUserSettings(LogicContext, state, string.Empty, "Metadatacard", key);
        }

        public object GetUIData(string key)
        {
            // A null result means the JSON has no UserSettings.Metadatacard.<key> token.
            object result = GetUserSettingsForMD(LogicContext, key);

            if (result == null)
            {
                var vaultState = OpenVaultUserKey("Metadatacard");
                result = vaultState.GetValue(key);

                if (result == null)
                {
                    // When the registry has no value either, the default is true.
                    result = vaultState.GetValue(key, true);
                }

                // Caches the value found (or the default) in the user settings, so the registry is
                // read only on the first miss.
                Helper.SetUserSettings(LogicContext, result, string.Empty, "Metadatacard", key);
            }

            return result;
        }

        public static string UpdateMetadatacardSettings(JObject jsonObj, string key, bool value)
        {
            // Create a key
            JObject keyObj = (JObject)jsonObj.SelectToken(string.Join(".", "UserSettings", "Metadatacard"));

            if (keyObj == null)
                keyObj = new JObject();

            keyObj[key] = value;


            // UserSettings must already exist in jsonObj. Indexing a missing token returns null,
            // and assigning into it then throws.
            jsonObj["UserSettings"]["Metadatacard"] = keyObj;
            return JsonConvert.SerializeObject(jsonObj, Formatting.Indented);
        }

        private static object GetUserSettingsForMD(LogicContext context, string key)
        {
            var obj = Helper.GetUserSettings(context);
            // The key is placed in a dotted path, so a key containing dots reaches a deeper token.
            var val = obj.SelectToken(string.Join(".", "UserSettings", "Metadatacard", key));
            return val;
        }
    }
}
