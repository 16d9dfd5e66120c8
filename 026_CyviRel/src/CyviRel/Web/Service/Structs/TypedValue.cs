/*
 * Wraps a typed value from the API into a serializable shape carrying the raw value, a display
 * string, a sorting key and a URL-encoded serialized form, and can build an API value back from
 * it. The main constructor picks its formatting from the data type and, for grouped results, from
 * the grouping function passed with it. Lookups fill Lookup or Lookups, numbers and dates get
 * absolute or tick-based sorting keys, and month or letter groupings get readable labels. ToMFType
 * goes the other way using DataType and either Value, Lookup or Lookups, so both directions must
 * agree on which property holds the data for each type.
 */
using System;
using System.ComponentModel;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// A value with an explicit data type.
    /// </summary>
    public class TypedValue
    {
        /// <summary>
        /// Constructor to make a struct TypedValue from a TypedValue instance
        /// </summary>
        /// <param name="value">MFiles TypedValue</param>
        /// <param name="datafunc">DataFunction MFiles type for group by</param>
        public TypedValue(CyviRelAPI.TypedValue value, CyviRelAPI.GalreNixFunction datafunc)
        {
            // DataType is copied first because every later branch, and ToMFType, switches on it
            // even when the value itself is empty.
            DataType = value.DataType;

            // If DisplayValue throws, the empty string stays unless a later branch overwrites it;
            // the multiselect branch never does.
            try
            {
                DisplayValue = value.DisplayValue;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                //when other value is assigned for multiselect lookup, getting this properyt throws exception. Workaround is catching the exception. 
                DisplayValue = "";
            }
            // These defaults are what an empty value keeps, because the empty check below returns
            // before any branch can change them.
            SortingKey =  "";
            IsNumberSorting = false;
            // An empty, null or uninitialized value returns here, so HasValue stays false and
            // SerializedValue is never set.
            if (value.IsNULL() || value.IsEmpty() || value.IsUninitialized())
            {
                Value = null;
                return;
            }
            HasValue = true;

            // Lookup values go only into Lookup or Lookups; Value stays null for both, so ToMFType
            // reads these properties instead.
            if (DataType == CyviRelAPI.GalreNixType.MFDatatypeLookup)
            {
                Lookup = new Lookup(value.GetValueAsLookup());
            }
            else if (DataType == CyviRelAPI.GalreNixType.MFDatatypeMultiSelectLookup)
            {
                Lookups = Lookup.ParseCollection(value.GetValueAsLookups());
            }
            else if (DataType == CyviRelAPI.GalreNixType.MFDatatypeFloating)
            {
                // The display text uses the UI culture, while the sorting key below uses the
                // thread's current culture through the parameterless ToString.
                System.Globalization.CultureInfo MyCultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;
                double val = (double)value.Value;
				Value = value.Value;
                // The general format shows the value as entered, so 0.1 displays as 0.1.
                DisplayValue = val.ToString(MyCultureInfo);
                // The sorting key drops the sign, so -2.5 and 2.5 both get the key "2.5";
                // IsNumberSorting marks the key as numeric for whoever sorts.
                if (val < 0)
                {
                    val *= -1;
                }
                SortingKey = val.ToString();
                IsNumberSorting = true;
            }
            else
            {
                // For every non-floating, non-lookup type the raw value is stored first, and the
                // grouping function then decides how the display text and key are derived.
                Value = value.Value;
                if (datafunc == CyviRelAPI.GalreNixFunction.GalreNixFunctionMonth)
                {
                    if (DataType == CyviRelAPI.GalreNixType.MFDatatypeDate)
                    {
                        // With month grouping the value is a month number; for example "3" gives
                        // index 2 in MonthNames, the third month's name in the current culture,
                        // and the key stays "3".
                        int month = int.Parse(Value.ToString());
                        DisplayValue = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.MonthNames[month - 1];
                        SortingKey = Value.ToString();
                    }
                }
                else if (datafunc == CyviRelAPI.GalreNixFunction.GalreNixFunctionYearAndMonth)
                {
                    if (DataType == CyviRelAPI.GalreNixType.MFDatatypeDate)
                    {
                        // With year-and-month grouping the value is expected as two dash-separated
                        // numbers, year first; any other shape leaves DisplayValue as the API gave
                        // it and SortingKey empty.
                        string[] parts = Value.ToString().Split('-');
                        if (parts.Length == 2)
                        {
                            int year = int.Parse(parts[0]);
                            int month = int.Parse(parts[1]);
                            // The day is fixed at 1 only to build a DateTime that YearMonthPattern
                            // can format; the key keeps the original text.
                            System.DateTime dt = new System.DateTime(year, month, 1);
                            DisplayValue = dt.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.YearMonthPattern);
                            SortingKey = Value.ToString();
                        }
                    }
                }
                else if (datafunc == CyviRelAPI.GalreNixFunction.GalreNixFunctionFirstAlphabet || datafunc == CyviRelAPI.GalreNixFunction.GalreNixFunctionTitleFirstAlphabet)
                {
                    // Letter groupings arrive here as values that must parse as integers; the key
                    // is the absolute value, so "-7" keys as "7", while the display shows the
                    // value unchanged.
                    int val = Convert.ToInt32(Value.ToString());
                    if (val < 0)
                    {
                        val *= -1;
                    }
                    SortingKey = val.ToString();
                    DisplayValue = value.Value.ToString();
                    IsNumberSorting = true;
                }
                else if (datafunc == CyviRelAPI.GalreNixFunction.GalreNixFunctionMultiAlphabets)
                {
                    // The value is upper-cased before the table lookup, so "a - d" and "A - D"
                    // match the same entry.
                    DisplayValue = value.Value.ToString().ToUpper();
                    // Each letter range maps to itself as its key, while "0 - 9" and "OTHER" map
                    // to fixed one-character keys; a label not in the table keys as itself.
                    System.Collections.Hashtable dictionary = new System.Collections.Hashtable();
                    dictionary.Add("A - D", "A - D");
                    dictionary.Add("E - H", "E - H");
                    dictionary.Add("I - L", "I - L");
                    dictionary.Add("M - P", "M - P");
                    dictionary.Add("Q - T", "Q - T");
                    dictionary.Add("U - Z", "U - Z");
                    dictionary.Add("0 - 9", "²");
                    dictionary.Add("OTHER", "■");
                    if (dictionary.ContainsKey(DisplayValue))
                    {
                        SortingKey = dictionary[DisplayValue].ToString();
                    }
                    else
                    {
                        SortingKey = DisplayValue;
                    }
                    // OTHER is re-cased for display only after its key is chosen, so the key still
                    // comes from the upper-case match.
                    if (DisplayValue.Equals("OTHER"))
                    {
                        DisplayValue = "Other";
                    }
                }
                else if (datafunc == CyviRelAPI.GalreNixFunction.GalreNixFunctionFirstLetter)
                {
                    // First-letter grouping uses the upper-cased value as both label and key.
                    SortingKey = DisplayValue = value.Value.ToString().ToUpper();
                }
                else
                {
                    // Without a grouping function, date and time types get a tick-count key and a
                    // short, culture-formatted display string.
                    if (DataType == CyviRelAPI.GalreNixType.MFDatatypeDate || DataType == CyviRelAPI.GalreNixType.MFDatatypeTimestamp || DataType == CyviRelAPI.GalreNixType.MFDatatypeTime)
                    {
                        if (Value is DateTime)
                        {
                            // Make this explicitly UTC timezone
                            DateTime v = (DateTime)Value;
                            // The clock value is kept and only its kind is set to UTC, so 10:00 of
                            // unspecified kind stays 10:00 and ToUniversalTime in ToMFType later
                            // leaves it unchanged.
                            v = new DateTime(v.Ticks, DateTimeKind.Utc);
                            Value = v;
                        }
                        // The key and display come from the API value rather than the re-kinded
                        // copy; both hold the same ticks, so the key is the same either way.
                        System.DateTime val = (System.DateTime)value.Value;
                        SortingKey = val.Ticks.ToString();
                        if (DataType == CyviRelAPI.GalreNixType.MFDatatypeDate)
                        {
                            DisplayValue = val.ToShortDateString();
                        }
                        if (DataType == CyviRelAPI.GalreNixType.MFDatatypeTime)
                        {
                            DisplayValue = val.ToShortTimeString();
                        }
                        if (DataType == CyviRelAPI.GalreNixType.MFDatatypeTimestamp)
                        {

                            // The client offset in minutes from the X-Timezone header shifts only
                            // the display text; Value and SortingKey keep the stored time. For
                            // example, "120" shows 10:00 as 12:00, and a missing or non-integer
                            // header leaves it unshifted.
                            string sTimezone = PRIVITOR.Utils.Helper.GetRequestHeaderValue(System.Web.HttpContext.Current.Request.Headers, "X-Timezone");
                            int tzoffset;
                            if (!string.IsNullOrEmpty(sTimezone) && int.TryParse(sTimezone, out tzoffset))
                            {
                                // tzoffset is client timezone offset in minutes. Negative = west, positive = east, 0 = utc
                                val = val.AddMinutes(tzoffset);
                            }
                            
                            DisplayValue = val.ToShortDateString() + " " + val.ToShortTimeString();
                        }
                    }
                    // Integers get the same absolute-value key as floats, so -5 and 5 both key as
                    // "5", with IsNumberSorting set.
                    if (DataType == CyviRelAPI.GalreNixType.MFDatatypeInteger || DataType == CyviRelAPI.GalreNixType.MFDatatypeInteger64)
                    {
                        DisplayValue = value.Value.ToString();
                        long val = Convert.ToInt64(Value.ToString());
                        if (val < 0)
                        {
                            val *= -1;
                        }
                        SortingKey = val.ToString();
                        IsNumberSorting = true;
                    }
                }
            }
            // The serialized form is built from the original API value, so the display and key
            // changes above do not affect it.
            SerializedValue = PRIVITOR.Utils.Helper.EncodeURIPart(PRIVITOR.TypedValueConverter.ToString(value));
        }

        /// <summary>
        /// Same as the main constructor with no grouping function, so only the data-type formatting
        /// applies.
        /// </summary>
        public TypedValue(CyviRelAPI.TypedValue value) : this(value, CyviRelAPI.GalreNixFunction.GalreNixFunctionNoFunction)
        {
        }

        /// <summary>
        /// Leaves every property at its default, with HasValue and IsNumberSorting false, for
        /// callers that fill the properties themselves.
        /// </summary>
        public TypedValue()
        {
        }

        /// <summary>
        /// Convert this to an MFiles ready TypedValue
        /// </summary>
        public CyviRelAPI.TypedValue ToMFType()
        {
            // The switch picks val from whichever property DataType uses, and the final step
            // either sets it on ret or marks ret NULL with the same type.
            CyviRelAPI.TypedValue ret = new CyviRelAPI.TypedValue();
            object val;

            switch (this.DataType)
            {
                case CyviRelAPI.GalreNixType.MFDatatypeFloating:
                    val = this.Value;
                    // A floating value that is not already a double, such as the string "2.5", is
                    // parsed with the invariant culture; text that does not parse, like "abc",
                    // becomes a FormatException with a user-facing message and the original as
                    // inner exception.
                    if (val != null && !(val is double))
                    {
                        string doubleStr = val.ToString();
                        // Always use the invariant culture because MFilesAPI.TypedValue expects invariant format.
                        System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                        try
                        {
                            val = double.Parse(doubleStr, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch (FormatException ex)
                        {
                            throw new FormatException("Please enter a valid real number", ex);
                        }
                    }
                    break;

                // Handle standard types
                case CyviRelAPI.GalreNixType.MFDatatypeText:
                case CyviRelAPI.GalreNixType.MFDatatypeInteger:
                case CyviRelAPI.GalreNixType.MFDatatypeBoolean:
                case CyviRelAPI.GalreNixType.MFDatatypeInteger64:
                case CyviRelAPI.GalreNixType.MFDatatypeMultiLineText:
                    // These types pass Value through unconverted, so it must already hold
                    // something SetValue accepts for DataType.
                    val = this.Value;
                    break;

                case CyviRelAPI.GalreNixType.MFDatatypeLookup:
                    // A lookup type with no Lookup set becomes a NULL value of that type rather
                    // than an error.
                    if (this.Lookup != null)
                    {
                        val = this.Lookup.ToMFType();
                    }
                    else
                    {
                        val = null;
                    }

                    break;

                case CyviRelAPI.GalreNixType.MFDatatypeMultiSelectLookup:

                    if (this.Lookups != null)
                    {
                        // The array is converted back through the Lookup.ParseCollection overload
                        // that takes Lookup objects.
                        val = Lookup.ParseCollection(this.Lookups);
                    }
                    else
                    {
                        val = null;
                    }

                    break;

                case CyviRelAPI.GalreNixType.MFDatatypeDate:
                case CyviRelAPI.GalreNixType.MFDatatypeTime:
                    // Date and time accept a DateTime or a string; a string without an offset is
                    // read as UTC, and ToUniversalTime then yields that UTC instant, so a value
                    // the constructor marked UTC passes through unchanged.
                    if (this.Value != null)
                    {
                        DateTime dtVal = DateTime.Now;
                        if (this.Value is DateTime)
                        {
                            dtVal = (DateTime)this.Value;
                        }
                        else
                        {
                            dtVal = DateTime.Parse((string)this.Value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal);
                        }
                        dtVal = dtVal.ToUniversalTime();
                        val = dtVal;
                    }
                    else
                    {
                        val = null;
                    }
                    break;

                case CyviRelAPI.GalreNixType.MFDatatypeTimestamp:
                    if (this.Value != null)
                    {
                        DateTime dt = DateTime.Now;
                        // Timestamps are cast straight to DateTime with no parsing or UTC
                        // conversion, so Value must already be a DateTime here.
                        dt = (DateTime)this.Value;

                        val = dt;
                    }
                    else
                    {
                        val = null;
                    }
                    break;

                default:
                    // Any data type not listed above throws, naming the type in the message.
                    throw new NotImplementedException(string.Format("Datatype {0} not implemented", this.DataType));
            }

            // A null from any branch is sent as a typed NULL, so the result still carries its data
            // type.
            if (val != null)
            {
                ret.SetValue(this.DataType, val);
            }
            else
            {
                ret.SetValueToNULL(this.DataType);
            }

            return ret;
        }

        /// <summary>
        /// Value object, defined accordingly to the DataType definition. May be a string, integer, double, DateTime.
        /// </summary>        
        public object Value { get; set; }

        /// <summary>
        /// Associates the data of this object with a lookup
        /// </summary>
        public Lookup Lookup { get; set; }

        /// <summary>
        /// Filled only for multiselect lookups; ToMFType reads it for that type, and a null array
        /// becomes a NULL value.
        /// </summary>
        public Lookup[] Lookups { get; set; }

        /// <summary>
        /// If value is associated to this item, it is true
        /// </summary>
        [DefaultValue(false)]
        public bool HasValue { get; set; }

        /// <summary>
        /// Contains the display value
        /// </summary>
        public string DisplayValue { get; set; }

        /// <summary>
        /// Serialized string version of the value, URL encoded
        /// </summary>
        public string SerializedValue { get; set; }

        /// <summary>
        /// Type which is enumerated and defined in the GalreNixType
        /// </summary>
        public CyviRelAPI.GalreNixType DataType { get; set; }

        /// <summary>
        /// Contains the sorting key
        /// </summary>
        public string SortingKey { get; set; }

        /// <summary>
        /// Determines the sorting between numbers and other values. Numbers < others
        /// </summary>
        [DefaultValue(false)]
        public bool IsNumberSorting { get; set; }

        public bool HasAutomaticPermission { get; set; }
    }
}
