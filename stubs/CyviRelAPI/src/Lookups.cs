// Stand-in for the vault server's COM API (see README): lookups (references to value list items or objects),
// collections of identities, timestamps, and reading typed values as lookups, timestamps and text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace CyviRelAPI
{
	[System.Serializable]
	public class Lookup
	{
		public int Item { get; set; }
		public int ObjectType { get; set; }
		public int Version { get; set; } = -1;
		public string DisplayValue { get; set; }
		public string DisplayID { get; set; }
		public bool Deleted { get; set; }
		public bool Hidden { get; set; }
		public string ItemGUID { get; set; }
		public string ExternalRepositoryName { get; set; }
		public string ExternalRepositoryObjectID { get; set; }

		public string GetFormattedDisplayValue(bool includeDeleted, bool includeHidden, bool showID) =>
			(Deleted && !includeDeleted) || (Hidden && !includeHidden) ? "" : showID && string.IsNullOrEmpty(DisplayValue) ? Item.ToString() : DisplayValue ?? "";

		public override string ToString() => string.IsNullOrEmpty(DisplayValue) ? Item.ToString(CultureInfo.InvariantCulture) : DisplayValue;
	}

	[System.Serializable]
	public class LookupClass : Lookup
	{
	}

	public class Lookups : VaultCollection<Lookup>
	{
		public override string ToString() => string.Join("; ", items);
	}

	public class LookupsClass : Lookups
	{
	}

	public class ObjVers : VaultCollection<ObjVer>
	{
	}

	public class ObjVersClass : ObjVers
	{
	}

	public class ObjIDs : VaultCollection<ObjID>
	{
	}

	public class ObjIDsClass : ObjIDs
	{
	}

	public class IDs : VaultCollection<int>
	{
	}

	public class IDsClass : IDs
	{
	}

	[System.Serializable]
	public class TimestampClass : Timestamp
	{
	}

	public partial class TypedValue
	{
		public bool IsNULL() => Value == null || Value is DBNull;
		public bool IsUninitialized() => DataType == GalreNixType.MFDatatypeUninitialized;
		public bool IsEmpty() => IsNULL() || (Value is string text && text.Length == 0) || (LookupIDs(Value)?.Count == 0);
		public void SetValueToNULL(GalreNixType dataType) => SetValue(dataType, null);

		public Lookup GetValueAsLookup() => AsLookups().FirstOrDefault();

		public Lookups GetValueAsLookups()
		{
			var lookups = new LookupsClass();
			foreach (var lookup in AsLookups())
				lookups.Add(-1, lookup);
			return lookups;
		}

		/// <summary>The ID of the single lookup; -1 where the value is empty.</summary>
		public int GetLookupID() => GetValueAsLookup()?.Item ?? -1;

		public Timestamp GetValueAsTimestamp() => Value is DateTime time
			? new TimestampClass { Year = (uint)time.Year, Month = (uint)time.Month, Day = (uint)time.Day, Hour = (uint)time.Hour, Minute = (uint)time.Minute, Second = (uint)time.Second, Fraction = (uint)(time.Ticks % TimeSpan.TicksPerSecond * 100) }
			: throw new InvalidCastException($"The value of type {DataType} is not a timestamp.");

		public string GetValueAsUnlocalizedText() => Value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : Value?.ToString() ?? "";

		private IEnumerable<Lookup> AsLookups()
		{
			switch (Value)
			{
				case Lookup lookup: return new[] { lookup };
				case Lookups lookups: return lookups;
				default: return (LookupIDs(Value) ?? new List<int>()).Select(id => new LookupClass { Item = id });
			}
		}

		/// <summary>The item IDs a lookup value holds (a lookup, lookups, IDs or their text); null for another value.</summary>
		internal static List<int> LookupIDs(object value)
		{
			switch (value)
			{
				case Lookup lookup: return new List<int> { lookup.Item };
				case Lookups lookups: return lookups.Select(l => l.Item).ToList();
				case IEnumerable<int> ids: return ids.ToList();
				case string text when text.Length > 0 && text.Split(',').All(p => int.TryParse(p, out _)):
					return text.Split(',').Select(int.Parse).ToList();
				case IEnumerable values when !(value is string): return values.Cast<object>().Select(Convert.ToInt32).ToList();
				default: return null;
			}
		}
	}

	public partial class PropertyValues
	{
		/// <summary>The value of the property definition, or null.</summary>
		// Virtual, so that a call after '?.' (a direct call otherwise, which Mono makes without the proxy) reaches an object in another application domain.
		public virtual PropertyValue SearchForProperty(int propertyDef) => Find(propertyDef);

		/// <summary>The 1-based index of the property's value; -1 where there is none.</summary>
		public int IndexOf(int propertyDef)
		{
			int index = items.FindIndex(p => p.PropertyDef == propertyDef);
			return index < 0 ? -1 : index + 1;
		}
	}

}
