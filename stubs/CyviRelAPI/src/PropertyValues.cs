// Stand-in for the vault server's COM API (see README): typed values and property values.
using System;
using System.Globalization;
using System.Linq;

namespace CyviRelAPI
{
	[System.Serializable]
	public partial class TypedValue
	{
		public GalreNixType DataType { get; private set; }
		public object Value { get; private set; }

		public void SetValue(GalreNixType dataType, object value)
		{
			DataType = dataType;
			Value = value;
		}

		public string DisplayValue => Value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : Value?.ToString() ?? "";

		/// <summary>Copies the value, so that a stored version does not change with the caller's object.</summary>
		public TypedValue Clone()
		{
			var copy = new TypedValue();
			copy.SetValue(DataType, Value);
			return copy;
		}
	}

	[System.Serializable]
	public partial class PropertyValue
	{
		public int PropertyDef { get; set; }
		public TypedValue TypedValue { get; set; } = new TypedValue();

		public PropertyValue Clone() => new PropertyValueClass { PropertyDef = PropertyDef, TypedValue = TypedValue.Clone() };
	}

	[System.Serializable]
	public class PropertyValueClass : PropertyValue
	{
	}

	public partial class PropertyValues : VaultCollection<PropertyValue>
	{
		/// <summary>The value of the given property definition, or null where the collection has none.</summary>
		public PropertyValue Find(int propertyDef) => items.FirstOrDefault(p => p.PropertyDef == propertyDef);

		/// <summary>Sets each given value, replacing the value of the same property definition.</summary>
		public void SetFrom(PropertyValues values)
		{
			foreach (var value in values)
			{
				items.RemoveAll(p => p.PropertyDef == value.PropertyDef);
				items.Add(value.Clone());
			}
		}

		public PropertyValues Clone()
		{
			var copy = new PropertyValuesClass();
			copy.SetFrom(this);
			return copy;
		}
	}

	public class PropertyValuesClass : PropertyValues
	{
	}
}

namespace CyviRelAPI
{
	public partial class PropertyValue
	{
		/// <summary>The typed value (its other name).</summary>
		public TypedValue Value => TypedValue;
	}
}
