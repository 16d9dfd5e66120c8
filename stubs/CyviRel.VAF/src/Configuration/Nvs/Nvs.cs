// Stand-in for the vault application framework (see README): places and keys in named-value storage, and a set
// of values to store at several keys at once.
using CyviRelAPI;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.VAF.Configuration.Nvs
{
	/// <summary>A namespace of a named-value storage area.</summary>
	public class NvsLocation
	{
		public MFNamedValueType Type { get; }
		public string Namespace { get; }

		public NvsLocation(MFNamedValueType type, string ns)
		{
			Type = type;
			Namespace = ns;
		}

		public override bool Equals(object obj) => obj is NvsLocation l && l.Type == Type && l.Namespace == Namespace;

		public override int GetHashCode() => Type.GetHashCode() ^ (Namespace?.GetHashCode() ?? 0);
	}

	/// <summary>A named value in a namespace.</summary>
	public class NvsKey
	{
		public NvsLocation Location { get; }
		public string Name { get; }
		public MFNamedValueType Type => Location.Type;
		public string Namespace => Location.Namespace;

		public NvsKey(NvsLocation location, string name)
		{
			Location = location;
			Name = name;
		}

		public NvsKey(MFNamedValueType type, string ns, string name) : this(new NvsLocation(type, ns), name)
		{
		}

		/// <summary>Whether the values hold this key's name.</summary>
		public bool IsSet(NamedValues values) => values.Contains(Name);

		/// <summary>This key's value in the values, as text; null where it is not set.</summary>
		public string Read(NamedValues values) => values[Name] as string;
	}

	/// <summary>Values to store, by key.</summary>
	public class NvsValues
	{
		private readonly Dictionary<NvsKey, object> values = new Dictionary<NvsKey, object>();

		public object this[NvsKey key]
		{
			get => values.TryGetValue(key, out var value) ? value : null;
			set => values[key] = value;
		}

		/// <summary>The values grouped into named values per namespace.</summary>
		public IEnumerable<KeyValuePair<NvsLocation, NamedValues>> GetNamedValuesByLocation() =>
			values.Keys.Select(k => k.Location).Distinct().Select(l => new KeyValuePair<NvsLocation, NamedValues>(l, GetNamedValuesForLocation(l))).ToList();

		public NamedValues GetNamedValuesForLocation(NvsLocation location)
		{
			var namedValues = new NamedValuesClass();
			foreach (var pair in values.Where(p => p.Key.Location.Equals(location)))
				namedValues[pair.Key.Name] = pair.Value;
			return namedValues;
		}
	}
}
