// Stand-in for the vault application framework (see README): reading a property value's typed value.
using System;
using System.Globalization;
using CyviRelAPI;

namespace CyviRel.VAF.Common
{
	public static class PropertyValueExtensions
	{
		/// <summary>The value converted to <typeparamref name="T"/>; the default where it is empty.</summary>
		public static T GetValue<T>(this PropertyValue propertyValue)
		{
			var value = propertyValue.TypedValue.Value;
			if (value == null || value is DBNull)
				return default;
			if (value is T typed)
				return typed;
			return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
		}

		/// <summary>The value as text in the invariant culture.</summary>
		public static string GetValueAsUnlocalizedText(this PropertyValue propertyValue) => propertyValue.TypedValue.GetValueAsUnlocalizedText();
	}
}
