using System;
using System.Collections.Generic;

namespace CyviRel.Common.Types
{
	/// <summary>Data types of property values. Text has the spellings its callers use.</summary>
	public enum DataType
	{
		Uninitialized = 0,
		Text = 1,
		String = Text,
		Unicode = Text,
		Integer = 2,
		Real = 3,
		Date = 5,
		Time = 6,
		Timestamp = 7,
		Boolean = 8,
		Lookup = 9,
		MultiSelectLookup = 10,
		MultiLineText = 13,
	}

	/// <summary>The value of a <see cref="TypedValue"/>, by kind.</summary>
	[Serializable]
	public class TypedValueData
	{
		public string Text { get; set; }
		public int Integer { get; set; }
		public double Real { get; set; }
		public bool Boolean { get; set; }
		public DateTime Timestamp { get; set; }
		public Lookup Lookup { get; set; }
	}

	/// <summary>A value with its data type.</summary>
	[Serializable]
	public class TypedValue
	{
		public TypedValue()
		{
		}

		/// <summary>A text, real, date, time, timestamp or lookup value of the given type (text types take a string, reals a double, dates, times and timestamps a DateTime, lookups a <see cref="Lookup"/>).</summary>
		public TypedValue(DataType dataType, object value)
		{
			this.DataType = dataType;
			switch (value)
			{
				case string text: this.Value.Text = text; break;
				case DateTime time: this.Value.Timestamp = time; break;
				case double real: this.Value.Real = real; break;
				case Lookup lookup: this.Value.Lookup = lookup; break;
				case null: break;
				default: throw new ArgumentException($"A {value.GetType().Name} is not a value of the type {dataType}.", nameof(value));
			}
		}

		public TypedValue(bool value)
		{
			this.DataType = DataType.Boolean;
			this.Value.Boolean = value;
		}

		public TypedValue(int value)
		{
			this.DataType = DataType.Integer;
			this.Value.Integer = value;
		}

		public static TypedValue Text(string text) => new TypedValue(DataType.Text, text);

		public DataType DataType { get; set; }
		public TypedValueData Value { get; set; } = new TypedValueData();
	}

	/// <summary>A reference to an item (object or value-list item) with its name.</summary>
	[Serializable]
	public class Lookup
	{
		public Lookup()
		{
		}

		/// <summary>A reference to a found item, at the given version.</summary>
		public Lookup(ItemInfo item, ObjVerVersion version)
		{
			this.ObjID = item.ObjID;
			this.Name = item.Name;
			this.Version = version;
		}

		public ObjID ObjID { get; set; } = new ObjID();
		public ObjVerVersion Version { get; set; } = ObjVerVersion.Latest();
		public string Name { get; set; }
		public string IconID { get; set; }
	}

	/// <summary>A value of a property definition.</summary>
	[Serializable]
	public class PropertyValue
	{
		public PropertyValue()
		{
		}

		public PropertyValue(int propertyDef, TypedValue value)
		{
			this.PropertyDef = propertyDef;
			this.Value = value;
		}

		public int PropertyDef { get; set; }
		public TypedValue Value { get; set; }

		/// <summary>Compares property values by their property definition only.</summary>
		public static IEqualityComparer<PropertyValue> PropertyDefEqualityComparer { get; } = new PropertyDefComparer();

		private class PropertyDefComparer : IEqualityComparer<PropertyValue>
		{
			public bool Equals(PropertyValue x, PropertyValue y) => ReferenceEquals(x, y) || x != null && y != null && x.PropertyDef == y.PropertyDef;

			public int GetHashCode(PropertyValue obj) => obj.PropertyDef;
		}
	}

	[Serializable]
	public class PropertyValueCollection : List<PropertyValue>
	{
		public PropertyValueCollection()
		{
		}

		public PropertyValueCollection(IEnumerable<PropertyValue> values) : base(values)
		{
		}
	}

	/// <summary>A named value.</summary>
	[Serializable]
	public class NamedValue
	{
		public NamedValue()
		{
		}

		public NamedValue(string name, TypedValue value)
		{
			this.Name = name;
			this.Value = value;
		}

		public string Name { get; set; }
		public TypedValue Value { get; set; }
	}
}
