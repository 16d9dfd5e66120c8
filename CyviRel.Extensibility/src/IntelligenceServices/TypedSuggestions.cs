using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.Extensibility.IntelligenceServices
{
	public partial class MetadataResult
	{
		public MetadataResult()
		{
		}

		public MetadataResult(IEnumerable<MetadataSuggestion> suggestions)
		{
			Suggestions = suggestions.ToList();
		}
	}

	/// <summary>Suggestions of a result, gathered.</summary>
	[Serializable]
	public class MetadataSuggestionCollection : List<MetadataSuggestion>
	{
	}

	public abstract partial class MetadataSuggestion
	{
		/// <summary>What the suggestion's users attach to it (the property it is for, ...).</summary>
		public Dictionary<string, string> CustomData { get; set; }

		/// <summary>Whether the other suggestion is of the same type and value.</summary>
		public bool ValueEquals(MetadataSuggestion other) => SuggestionValueComparer.Equals(this, other);

		/// <summary>The suggested value as text (invariant: a date as 2025-05-31, a time as 14:30:00, a timestamp round-trip).</summary>
		public string ValueText => this.ValueKey;

		/// <summary>The suggested value as a typed value of the vault takes it.</summary>
		public abstract object GetValue();
	}

	public partial class TextValueMetadataSuggestion
	{
		public override object GetValue() => DisplayValue;
	}

	public partial class VaultReferenceMetadataSuggestion
	{
		public override object GetValue() => ObjId?.ID;
	}
}
