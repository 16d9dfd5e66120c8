using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using PRIVITOR.Utils;
using MivaLia;


namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// Describes one admin-configured search condition read from a vault's registry configuration,
    /// with its label localized for the current UI culture.
    /// </summary>
    public class SearchConditionInfo
    {
        #region Constants
        private const String SEARCHPATH = @"\Search";
        private const String ADMINFILTERSPATH = @"\Admin_Filters";

        private const String OBJECTTYPE = @"ObjectType";
        #endregion
        
        #region Properties
        /// <summary>
        /// "Condition" value in CyviRel registry
        /// </summary>
        public int Condition { get; set; }

        /// <summary>
        /// Expression of the condition.
        /// </summary>
        public string Expression { get; set; }

        /// <summary>
        /// Visible flag. Set to 1 for the conditions read from the search configuration.
        /// </summary>
        public int Visible { get; set; }

        /// <summary>
        /// Label information for the condition resource. This can be translated and also format as for labels. Check LocalizationHelper
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// "ExpressionType" value in CyviRel registry
        /// </summary>
        public int ExpressionType { get; set; }
        /// <summary>
        /// "PropertyDef" value in CyviRel registry
        /// </summary>
        public int PropertyDef { get; set; }

        /// <summary>
        /// "ValueList" value in CyviRel registry
        /// </summary>
        public int ValueList { get; set; }
        /// <summary>
        /// "DefaultValue" value in CyviRel registry. This value can be an ID or a set of delimited ID's
        /// </summary>
        public string[] DefaultValues { get; set; }

        /// <summary>
        /// Object type the search is limited to, or -1.
        /// </summary>
        public int ObjectType { get; set; }

        /// <summary>
        /// Checkbox valus list for search screen.
        /// </summary>
        public List<CheckboxValue> CheckboxValues { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Method tht gets the list of property-conditions based on the search conditions for a particular vault.
        /// </summary>
        /// <param name="context">
        /// The logic context we have available.
        /// </param>
        /// <param name="guid">
        /// GUID of the vault.
        /// </param>
        /// <returns>
        /// Search criteria values list read from the registry.
        /// </returns>
        public static List<SearchConditionInfo> GetSearchCriteriaValues(LogicContext context, string guid)
        {
            // Create the registry path.
            String szKey =				
                    Helper.GetSiteSpecificKey(context.MFilesVersion, context.HttpContext.Request) +
                    @"\Vaults\" + guid +
                    @"\Configurations";

            // Entries from the Search key come first and are marked visible; Admin_Filters entries
            // are appended after them, so list order follows this sequence.
            String szTemp = szKey + SEARCHPATH;

            List<SearchConditionInfo> array = UnserializeSearchCondition( szTemp, true );

            szTemp = szKey + ADMINFILTERSPATH;
            // Admin filters are read with isVisibleProperties false, so Visible stays 0 and
            // ObjectType may be read for them.
            array.AddRange(UnserializeSearchCondition(szTemp, false)); //append additional sesarch criteria's to the out list array

            return array;

        }

        /// <summary>
        /// Unserializes the CyviRel registry values into a collection of conditions.
        /// </summary>
        /// <param name="szKey">
        /// The registry key
        /// </param>
        /// <returns>
        /// The list of search conditions
        /// </returns>
        private static List<SearchConditionInfo> UnserializeSearchCondition(String szKey, bool isVisibleProperties)
        {
            // Prepare array.
            List<SearchConditionInfo> array = new List<SearchConditionInfo>();

            // Open registry key.
            PRIVITOR.Utils.RegKey rk = null;
            try
            {
                // A missing key gives null and an empty list, not an error; any subkey value that
                // is not an integer makes Int32.Parse throw, which ends the whole read.
                rk = RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE,RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, szKey, RegistryHelper.RegSAM.Read);
                if (rk != null)
                {
                    // Fill array from value names.
                    foreach (String szSubKey in rk.GetSubKeyNames())
                    {
                        // Open subkey.
                        RegKey rkValue = null;
                        try
                        {
                            rkValue = rk.OpenSubKey(szSubKey, RegistryHelper.RegSAM.Read);

                            // Add to array list.
                            if (rkValue != null)
                            {
                                // Numeric values absent from the subkey keep the default 0, so 0
                                // cannot be told apart from "not configured".
                                SearchConditionInfo sci = new SearchConditionInfo();

                                if (rkValue.GetValue("ExpressionType") != null)
                                {
                                    sci.ExpressionType = Int32.Parse(rkValue.GetValue("ExpressionType").ToString());
                                }

                                if (rkValue.GetValue("PropertyDef") != null)
                                {
                                    sci.PropertyDef = Int32.Parse(rkValue.GetValue("PropertyDef").ToString());
                                }

                                if (rkValue.GetValue("ValueList") != null)
                                {
                                    sci.ValueList = Int32.Parse(rkValue.GetValue("ValueList").ToString());
                                }

                                if (rkValue.GetValue("Condition") != null)
                                {
                                    sci.Condition = Int32.Parse(rkValue.GetValue("Condition").ToString());
                                }

                                // -1 means the condition is not limited to an object type; only
                                // admin filters can override it.
                                sci.ObjectType = -1;

                                if (isVisibleProperties)
                                {
                                    sci.Visible = 1;
                                }
                                else
                                {
                                    /*If ObjectType value is defined, then target search is limited in some specific object type.*/
                                    if (rkValue.GetValue(OBJECTTYPE) != null)
                                    {
                                        sci.ObjectType = Int32.Parse(rkValue.GetValue(OBJECTTYPE).ToString());
                                    }
                                }

                                // Non-translated resources do have a Label value in the registry
                                sci.Label = RetrieveLabelValue(rkValue);
                                
                                if (rkValue.GetValue("DefaultValue") != null)
                                {
                                    string defaultValue = rkValue.GetValue("DefaultValue").ToString();

                                    if (String.IsNullOrEmpty(defaultValue) == false)
                                    {
                                        // A multi-string registry value is joined with null
                                        // characters, so splitting on '\0' gives one ID per entry.
                                        sci.DefaultValues = defaultValue.Split('\0');
                                    }
                                }

                                sci.CheckboxValues = RetriveCheckboxValues(rkValue);

                                // This second read overwrites DefaultValues set above, so an empty
                                // string now yields a one-element array holding an empty string
                                // instead of staying null.
                                if (rkValue.GetValue("DefaultValue") != null)
                                {
                                    string defaultValue = rkValue.GetValue("DefaultValue").ToString();
                                    sci.DefaultValues = defaultValue.Split('\0');
                                }
                                array.Add(sci);
                            }
                        }
                        finally
                        {
                            // Each subkey handle is closed in finally so a parse failure in one
                            // entry does not leak it.
                            if (rkValue != null)
                                rkValue.Close();
                        }
                    }

                }
            }
            finally
            {
                if (rk != null)
                    rk.Close();
            }

            return array;
        }//UnserializeSearchCondition


        /// <summary>
        /// Processes the RC subsection of the given key and returns the list of checkbox values.
        /// </summary>
        /// <param name="rk">The RK key</param>
        /// <returns>The list of checkbox values</returns>
        private static List<CheckboxValue> RetriveCheckboxValues(RegKey rk)
        {
            // Check SubKey numbers, because some key(s) doesn't have a subkey and CheckBox can't be retrieved correctly.
            IList<String> subKeyNames = rk.GetSubKeyNames();
            // A key with no subkeys returns null rather than an empty list.
            if (subKeyNames.Count != 0)
            {
                // Create a list that will contain all checkbox values.
                List<CheckboxValue> aCheckboxValues = new List<CheckboxValue>();

                // add a CheckboxValues object for each key found in 'rk'.
                foreach (String subKey in subKeyNames)
                {
                    RegKey rkValue = null;
                    try
                    {
                        rkValue = rk.OpenSubKey(subKey, RegistryHelper.RegSAM.Read);
                        if (rkValue != null)
                        {
                            object value = rkValue.GetValue("Value");
                            if (value != null)
                            {
                                // The value is only accepted if it's all-numeric
                                string checkboxValue = value.ToString();

                                // Accepts an optional sign then digits, e.g. "-3" or "42"; the
                                // class also admits '|' as a sign character, so "|5" passes too.
                                if (Regex.IsMatch(checkboxValue, "^[+|-]?[0-9]+$"))
                                {
                                    int checkboxDefaultValue = 0;
                                    if (rkValue.GetValue("DefaultValue") != null)
                                    {
                                        // Any stored default other than 1 becomes 0; a non-numeric
                                        // default makes int.Parse throw.
                                        checkboxDefaultValue = (int.Parse(rkValue.GetValue("DefaultValue").ToString()) == 1) ? 1 : 0;
                                    }

                                    CheckboxValue aCheckboxValue = new CheckboxValue()
                                    {
                                        Value = checkboxValue,

                                        // Non-translated resources do have a Label value in the registry
                                        Label = RetrieveLabelValue(rkValue),

                                        DefaultValue = checkboxDefaultValue
                                    };

                                    aCheckboxValues.Add(aCheckboxValue);
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (rkValue != null)
                            rkValue.Close();

                    }
                }

                // We don't want to return a list with zero values, because create an issue in Client display.
                if (aCheckboxValues.Count != 0)
                {
                    // An empty list is turned into null so callers see the same result as when no
                    // subkeys exist.
                    return aCheckboxValues;
                }
                else return null;
            }
            else return null;               
        }


        /// <summary>
        /// Processes the registry to return an un-Hungarianised version of the given label, according to the current culture.
        /// </summary>
        /// <param name="rk">The registry key holding the label.</param>
        private static string RetrieveLabelValue(RegKey rk)
        {
            String labelValue = null;

            if (rk.GetValue("Label") != null)
            {
                labelValue = rk.GetValue("Label").ToString();
                // A label with no null separators is returned whole; with several sections each
                // one has the form "culture=text".
                String[] translatedLabelSections = labelValue.Split('\0');

                if (translatedLabelSections.Length > 1)
                {
                    // There are several languages available in the registry.

                    // choose the current user language or the first one on to the array
                    string cultureInfo = CultureInfo.CurrentUICulture.Name;
                    bool foundLabel = false;

                    // search for the translation in the registry
                    foreach (string translationLabel in translatedLabelSections.Where(translationLabel => translationLabel.StartsWith(cultureInfo + "=", StringComparison.OrdinalIgnoreCase)))
                    {
                        // Skips the culture name plus the '=' sign, e.g. "fi-FI=Haku" with culture
                        // "fi-FI" gives "Haku".
                        labelValue = translationLabel.Substring(( cultureInfo ).Length + 1);
                        foundLabel = true;
                    }

                    // if we didn't find any translation, we choose the first one
                    if (!foundLabel && translatedLabelSections.Length > 0)
                    {
                        // With no culture match the first section is used, and the text after its
                        // first '=' is taken when one is present.
                        labelValue = translatedLabelSections[0];
                        string[] sectionSplit = labelValue.Split('=');
                        if (sectionSplit.Length > 1)
                        {
                            labelValue = sectionSplit[1];
                        }
                    }
                }
            }

            return labelValue;
        }

        #endregion

        #region Structs
        public class CheckboxValue
        {
            /// <summary>
            /// The technical value, returned to the server from the client for this particular checkbox
            /// </summary>
            public string Value { get; set; }

            /// <summary>
            /// The displayed string in the Client for this particular checkbox
            /// </summary>
            public string Label { get; set; }

            public int DefaultValue { get; set; }
        }
        #endregion
    }
}
