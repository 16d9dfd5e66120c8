/*
 * Holds the attributes shared by all related object rules (the View list, Enabled and CanShow) and
 * the helper that parses comma-separated id lists. Rule classes override ReadFromRegistry and
 * ReadFromNVS and call these base versions first, so View is read from either source.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;

namespace MivaLia.RelatedObjectsRules
{
    public class RelatedObjectsRule
    {
        private string ruleName;
        public string RuleName
        {
            get
            {
                return this.ruleName;
            }
            set
            {
                this.ruleName = value;
            }
        }

        /// <summary>
        /// Starts at 1, so a rule without an Enabled attribute is enabled.
        /// </summary>
        private int enabled = 1; // RO rules are enabled by default
        // Rule is enabled to be used
        public int Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }

        /// <summary>
        /// Holds a boxed int; stays 0 unless a subclass reader finds a CanShow attribute.
        /// </summary>
        private object canShow = 0; // CanShow default value depends on rule type and is specified in rule classes if set
        public object CanShow
        {
            get
            {
                return this.canShow;
            }
            set
            {
                this.canShow = value;
            }
        }

        private List<int> viewList;
        // List of view ids
        public List<int> ViewList
        {
            get
            {
                return this.viewList;
            }
            set
            {
                this.viewList = value;
            }
        }


        // Utility function for several variables, which are stored as comma-separated strings
        protected List<int> ReadNumbersFromString(string valueString)
        {
            // Entries that do not parse are dropped, so "3, 7,x,,12" yields [3, 7, 12]. An empty
            // string yields an empty list rather than null, so an empty attribute differs from an
            // absent one. The string must not be null.
            List<int> numbers = new List<int>();
            string[] commaSeparatedValues = valueString.Split(',');

            foreach (string commaSeparatedValue in commaSeparatedValues)
            {
                int intValue = 0;

                if (int.TryParse(commaSeparatedValue, out intValue))
                {
                    numbers.Add(intValue);
                }
            }

            return numbers;
        }

        public virtual void ReadFromRegistry(RegistryKey key)
        {
            // An absent View leaves ViewList null.
            if (key.GetValue("View") != null)
            {
                ViewList = ReadNumbersFromString(key.GetValue("View").ToString());
            }
        }

        public virtual void ReadFromNVS(JToken rule)
        {            
            if (rule["View"] != null)
            {
                ViewList = ReadNumbersFromString(rule["View"].ToString());
            }
        }
    }
}
