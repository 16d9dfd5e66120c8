/*
 * Loads and saves a user's search preferences and saved search keywords for the current vault.
 * Loading reads the _SearchInfo section of the JSON user settings first; if that section is absent
 * it reads the per-user registry key instead, fills defaults, and stores the result in user
 * settings. Saving merges a new keyword into the existing comma-separated list, taken from user
 * settings or, failing that, from the registry's newline-separated value. UpdateSearchInfoSettings
 * writes the values into a JSON settings object and returns it as indented text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MivaLia;
using PRIVITOR.Utils;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyviRel.Web.Service.Structs
{
    [Serializable()]
    public class SearchInfo
    {
        public string SearchIn = null;
        public string SearchObjectType = null;
        public string LookWord = null;
        public string AdvancedSearch = null;
        public string Property1 = null;
        public string Condition1 = null;
        public string Value1 =null;
        public string Property2 = null;
        public string Condition2 = null;
        public string Value2 = null;
        public string WithinFolder = "false";
        public string SearchKeywords = null;
        /// <summary>
        /// Keywords split out of SearchKeywords without empty entries. Several paths set it to null
        /// instead of an empty list, and UpdateSearchInfoSettings does not write it.
        /// </summary>
        public List<string> RegistryWords = new List<string>();

        #region Constants
        /// <summary>
        /// Used both as the last registry subkey name and as the JSON key under
        /// UserSettings.ViewSettings.
        /// </summary>
        public const string SEARCHSETTING = "_SearchInfo";

        /// <summary>
        /// Property names used to save search info
        /// </summary>
        private const string SearchInAsString = "SearchIn";
        /// <summary>
        /// These names serve both as registry value names in the per-user key and as JSON keys in
        /// user settings.
        /// </summary>
        private const string SearchObjectTypeAsString = "SearchObjectType";
        private const string LookWordAsString = "LookWord";
        private const string WithinFolderAsString = "WithinFolder";
        private const string SearchKeywordsAsString = "SearchKeywords";

        #endregion //Constants


        #region Static Methods


        /// <summary>
        /// Retrieves the "_SearchInfo" regystry key
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private static RegKey FindSearchInfoRegKey(LogicContext context)
        {
            // The key path is per vault GUID and per logged-in user ID under HKEY_LOCAL_MACHINE,
            // and it is opened for reading only.
            string guid = context.Vault.GetGUID();
            int vaultUserId = context.Vault.CurrentLoggedInUserID;
            // Prepare the registry key path.
            string key = "SOFTWARE\\Motive\\CyviRel\\" + context.MFilesVersion + "\\Server\\GARTANO\\Data\\" + guid
                            + "\\ViewSettings\\" + vaultUserId + "\\" + SEARCHSETTING;

            // Attempt to open the key.
            return RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, key,
                RegistryHelper.RegSAM.Read);
        }

        /// <summary>
        /// Retrieves the saved search infos from the registry.
        /// </summary>
        /// <param name="context">
        /// The PRIVITOR logic context.
        /// </param>
        /// <returns>
        /// The search info saved in the registry.
        /// </returns>
        public static SearchInfo UnserializeSearchInfos(LogicContext context)
        {
            SearchInfo info = new SearchInfo();

            RegKey rk = null;
            try
            {
                // User settings take priority; the registry is read only when
                // GetUserSettingsForSearchInfo returns null because the _SearchInfo section is
                // missing.
                info = GetUserSettingsForSearchInfo(context);

                if (info != null)
                {
                    //Make sure that no field is empty

                    if (String.IsNullOrEmpty(info.SearchIn))
                        info.SearchIn = "SearchInBoth";
                    if (String.IsNullOrEmpty(info.LookWord))
                        info.LookWord = "AllWords";
                    if (String.IsNullOrEmpty(info.SearchObjectType))
                        info.SearchObjectType = "-1";
                    if (String.IsNullOrEmpty(info.WithinFolder))
                        info.WithinFolder = "False";

                    if (!String.IsNullOrEmpty(info.SearchKeywords))
                    {
                        // The list is comma-separated and empty entries are dropped, e.g. "a,,b"
                        // gives RegistryWords [a, b] while SearchKeywords stays "a,,b".
                        string[] r = info.SearchKeywords.Split(',');
                        if (r.Length > 0)
                        {
                            for (int x = 0; x < r.Length; x++)
                            {
                                if (r[x] != "")
                                    info.RegistryWords.Add(r[x]);
                            }
                        }
                        else
                        {
                            info.SearchKeywords = "";
                            info.RegistryWords = null;

                        }
                    }
                    else
                    {
                        // Both null and empty keywords end up as an empty string.
                        info.SearchKeywords = String.Empty;
                    }
                }
                else
                {
                    //Try to load legacy search info
                    info = new SearchInfo();

                    // If the registry key cannot be opened, every field gets its default and
                    // RegistryWords becomes null.
                    rk = FindSearchInfoRegKey(context);
                    if (rk != null)
                    {
                        // Read the values.
                        if (rk.GetValue(SearchInAsString) != null)
                            info.SearchIn = rk.GetValue(SearchInAsString).ToString();
                        else
                            info.SearchIn = "SearchInBoth";

                        // Each missing registry value falls back to the same default the
                        // user-settings path uses.
                        if (rk.GetValue(LookWordAsString) != null)
                            info.LookWord = rk.GetValue(LookWordAsString, 0x10).ToString();
                        else
                            info.LookWord = "AllWords";

                        if (rk.GetValue(SearchObjectTypeAsString) != null)
                            info.SearchObjectType = rk.GetValue(SearchObjectTypeAsString, 0x78).ToString();
                        else
                            info.SearchObjectType = "-1";

                        if (rk.GetValue(WithinFolderAsString) != null)
                            info.WithinFolder = rk.GetValue(WithinFolderAsString, 0x78).ToString();
                        else
                            info.WithinFolder = "False";


                        // Saved keywords are read only when the SaveSearchTerms setting is on;
                        // otherwise RegistryWords stays empty. The registry stores one keyword per
                        // line.
                        if ((context.Settings.controls.SaveSearchTerms ? rk.GetValue(SearchKeywordsAsString) : null) is object)
                        {
                            // Example: "foo\r\nbar\r\n" loses its carriage returns, splits into
                            // foo, bar and an empty entry, and the non-empty ones are joined to
                            // "foo,bar".
                            string[] r = rk.GetValue(SearchKeywordsAsString).ToString().Replace("\r", "").Split('\n');
                            if (r.Length > 0)
                            {
                                for (int x = 0; x < r.Length; x++)
                                {
                                    if (r[x] != "")
                                        info.RegistryWords.Add(r[x]);
                                }
                                info.SearchKeywords = String.Join(",", info.RegistryWords);
                            }
                            else
                            {
                                info.SearchKeywords = "";
                                info.RegistryWords = null;
                            }
                        }
                        else
                        {
                            info.SearchKeywords = String.Empty;
                        }
                    }
                    else
                    {
                        info.SearchIn = "SearchInBoth";
                        info.LookWord = "AllWords";
                        info.SearchObjectType = "-1";
                        info.WithinFolder = "False";
                        info.SearchKeywords = "";
                        info.RegistryWords = null;
                    }
                    // Stores the values read from the registry, or the defaults, in user settings
                    // under the _SearchInfo name.
                    Helper.SetUserSettings(context, info, string.Empty, SEARCHSETTING, "");

                }
            }
            finally
            {
                if (rk != null)
                    rk.Close();
                rk = null;
            }

            // Never returns null: both branches end with a populated SearchInfo.
            return info;
        }


        /// <summary>
        /// Serializes the given search info into the registry.
        /// </summary>
        /// <param name="context">
        /// The PRIVITOR logic context.
        /// </param>
        /// <param name="searchInfo">
        /// The search info.
        /// </param>
        public static void SerializeSearchInfos(LogicContext context, SearchInfo searchInfo)
        {
            RegKey rk = null;
            try
            {
                // Merging happens only for a non-empty keyword with SaveSearchTerms on; otherwise
                // the given info is saved as is, with RegistryWords cleared when the keywords are
                // an empty string.
                if (!String.IsNullOrEmpty(searchInfo.SearchKeywords) && context.Settings.controls.SaveSearchTerms)
                {

                    // Read before the registry key is opened; whether it holds keywords decides
                    // which source and which separator the old list uses.
                    SearchInfo currentSearchInfo = GetUserSettingsForSearchInfo(context);

                    rk = FindSearchInfoRegKey(context);
                    string oldValue = String.Empty;

                    // The old list comes from user settings when they hold keywords, else from the
                    // registry value; oldValue stays empty if the key cannot be opened and becomes
                    // null if the value is missing, which skips the merge.
                    if (currentSearchInfo == null || currentSearchInfo.SearchKeywords == null)
                    {
                        // check if there is an existing value.
                        if (rk != null)
                        {
                            oldValue = rk.GetValue(SearchKeywordsAsString)?.ToString();
                        }
                    }
                    else
                    {
                        oldValue = currentSearchInfo.SearchKeywords;
                    }

                    if (oldValue != null)
                    {
                        string[] r;

                        //Add the searchword unless it is already in the list.
                        if (currentSearchInfo != null && currentSearchInfo.SearchKeywords != null)
                        {
                            // Settings hold a comma list; the registry value is newline-separated
                            // and is converted to a comma list here so the appended result uses
                            // commas.
                            r = oldValue.Split(new char[] { ',' }); // new format 
                        }
                        else
                        {
                            r = oldValue.Replace("\r","").Split(new char[] { '\n' }); // old format;
                            oldValue = String.Join(",", r);
                        }

                        //Look for duplicates
                        bool contains = false;   

                        // Each old word is copied into RegistryWords until a match is found; the
                        // loop stops there, so words after a match are not copied. Only words of
                        // equal length are compared, after turning each whitespace character into
                        // a space, so "a\tb" matches "a b".
                        for (int x = 0; x < r.Length; x++)
                        {
                            searchInfo.RegistryWords.Add(r[x]);
                            if (r[x].Length == searchInfo.SearchKeywords.Length)
                            {
                                string w = Regex.Replace(r[x], @"\s", " ");
                                string c = Regex.Replace(searchInfo.SearchKeywords, @"\s", " ");

                                if (w == c)
                                {
                                    contains = true;
                                    break;
                                }

                            }
                        }

                        // Example: old "a,b" and new "c" give SearchKeywords "a,b,c" and
                        // RegistryWords [a, b, c]; new "b" keeps "a,b". With an empty old list the
                        // new keyword is saved alone and not added to RegistryWords.
                        if (!contains)
                        {
                            if (oldValue.ToString() != "")
                            {
                                searchInfo.RegistryWords.Add(searchInfo.SearchKeywords);

                                //appends the keyword to the end of the list.
                                searchInfo.SearchKeywords = oldValue.ToString() + "," + searchInfo.SearchKeywords;
                            }
                        }
                        else
                        {
                            //if the value is already contained, keep the existing keyword list.
                            searchInfo.SearchKeywords = oldValue.ToString();
                        }
                    }
                }
                else
                {
                    if (searchInfo.SearchKeywords == "")
                        searchInfo.RegistryWords = null;
                }

                // Saving runs in every case, merged or not.
                Helper.SetUserSettings(context, searchInfo, string.Empty, SEARCHSETTING, "");
            }
            finally
            {
                if (rk != null)
                    rk.Close();

                rk = null;
            }
        }


        /// <summary>
        /// DESCRIPTION: Gets SearchInfo values stored in the usersettings.json file
        /// </summary>
        /// <param name="context">Logic context</param>
        /// <returns>SearchInfo values stored in usersettings.json file</returns>
        private static SearchInfo GetUserSettingsForSearchInfo(LogicContext context)
        {
            JObject jsonObj = Helper.GetUserSettings(context);

            SearchInfo sInfo = new SearchInfo();

            // Returns null when UserSettings.ViewSettings._SearchInfo is absent; keys missing
            // inside a present section come back as null strings.
            JObject j = (JObject)jsonObj.SelectToken(string.Join(".", "UserSettings", "ViewSettings", SEARCHSETTING));
            if (j != null)
            {
                sInfo.SearchIn = (string)j.SelectToken(SearchInAsString);
                sInfo.LookWord = (string)j.SelectToken(LookWordAsString);
                sInfo.SearchObjectType = (string)j.SelectToken(SearchObjectTypeAsString);
                sInfo.WithinFolder = (string)j.SelectToken(WithinFolderAsString);
                sInfo.SearchKeywords = (string)j.SelectToken(SearchKeywordsAsString);

                return sInfo;
            }
            return null;
        }


        /// <summary>
        /// DESCRIPTION: Method to update Search info settings in Use Settings objects 
        /// </summary>
        /// <param name="jsonObj">JSON object to be update</param>
        /// <param name="searchInfo">Search Info value</param>
        /// <returns>JSON string with updates Search info values</returns>
        public static string UpdateSearchInfoSettings(JObject jsonObj, SearchInfo searchInfo)
        {
            // jsonObj must already contain a UserSettings object, since it is indexed directly
            // below; only ViewSettings and the _SearchInfo section are created when missing.
            JObject j = (JObject)jsonObj.SelectToken(string.Join(".", "UserSettings", "ViewSettings"));
            if (j == null || j.SelectToken(SEARCHSETTING) == null)
            {
                if (j == null)
                {
                    j = new JObject();
                }
                j[SEARCHSETTING] = new JObject();
            }
            // Reattaching j matters when it was newly created; for an existing ViewSettings object
            // it is the same instance.
            jsonObj["UserSettings"]["ViewSettings"] = j;

            j = (JObject)j[SEARCHSETTING];

            // Null fields are written as empty strings, which the load path later replaces with
            // defaults.
            j[SearchInAsString] = searchInfo.SearchIn ?? string.Empty;
            j[LookWordAsString] = searchInfo.LookWord ?? string.Empty;
            j[SearchObjectTypeAsString] = searchInfo.SearchObjectType ?? string.Empty;
            j[WithinFolderAsString] = searchInfo.WithinFolder ?? string.Empty;

            // A null SearchKeywords leaves any stored keyword list untouched instead of clearing
            // it.
            if (searchInfo.SearchKeywords != null)
            {
                j[SearchKeywordsAsString] = searchInfo.SearchKeywords;
            }

            jsonObj["UserSettings"]["ViewSettings"][SEARCHSETTING] = j;

            return JsonConvert.SerializeObject(jsonObj, Formatting.Indented);
        }
    }
    #endregion //Methods
}
