/*
 * Orders property value collections by the typed value of one property definition. Two values of
 * the same comparable type, strings aside, use their own ordering. Mixed types and strings compare
 * as current-culture text, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using CyviRelAPI;

namespace PRIVITOR.Comparers
{
    /// <summary>Orders property values by the value of one property: missing values first, numbers and dates by value, text by culture.</summary>
    public class PropertyValuesComparer : IComparer<PropertyValues>
    {
        private readonly int propertyDef;

        public PropertyValuesComparer(int propertyDef)
        {
            this.propertyDef = propertyDef;
        }

        public int Compare(PropertyValues x, PropertyValues y)
        {
            object left = x?.SearchForProperty(propertyDef)?.TypedValue.Value;
            object right = y?.SearchForProperty(propertyDef)?.TypedValue.Value;
            if (left == null || right == null)
                return (left == null ? 0 : 1) - (right == null ? 0 : 1);
            if (left is IComparable comparable && left.GetType() == right.GetType() && !(left is string))
                return comparable.CompareTo(right);
            return string.Compare(Convert.ToString(left, CultureInfo.CurrentCulture), Convert.ToString(right, CultureInfo.CurrentCulture), StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
