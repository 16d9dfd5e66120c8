using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CyviRelAPI;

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
		protected MetadataSuggestion()
		{
		}

		/// <param name="type">The term (content type) the suggestion is of.</param>
		/// <param name="isFact">Whether the value was read from the content (not inferred).</param>
		protected MetadataSuggestion(string type, double confidence, bool isFact, string reasoning)
		{
			Type = type;
			Confidence = (float)confidence;
			IsFact = isFact;
			Reasoning = reasoning;
		}

		public bool IsFact { get; set; }
		public string Reasoning { get; set; }
		/// <summary>What the suggestion's users attach to it (the property it is for, ...).</summary>
		public Dictionary<string, string> CustomData { get; set; }

		/// <summary>The suggested value as a typed value of the vault takes it.</summary>
		public abstract object GetValue();

		/// <summary>Whether the other suggestion is of the same type and value.</summary>
		public bool ValueEquals(MetadataSuggestion other) => SuggestionValueComparer.Equals(this, other);
	}

	public partial class TextValueMetadataSuggestion
	{
		public TextValueMetadataSuggestion()
		{
		}

		public TextValueMetadataSuggestion(string type, string value, double confidence, bool isFact, string reasoning)
			: base(type, confidence, isFact, reasoning)
		{
			DisplayValue = value;
		}

		public override object GetValue() => DisplayValue;
	}

	public partial class VaultReferenceMetadataSuggestion
	{
		public VaultReferenceMetadataSuggestion()
		{
		}

		/// <param name="objId">The object or value-list item (its ID; the type may be left 0 where the property's list tells it).</param>
		public VaultReferenceMetadataSuggestion(string type, ObjID objId, double confidence, bool isFact, string reasoning)
			: base(type, confidence, isFact, reasoning)
		{
			ObjId = new CyviRel.Common.Types.ObjID { Type = objId.Type, ID = objId.ID };
		}

		public override object GetValue() => ObjId?.ID;
	}

	[Serializable]
	public class IntValueMetadataSuggestion : MetadataSuggestion
	{
		public IntValueMetadataSuggestion(string type, int value, double confidence, bool isFact, string reasoning) : base(type, confidence, isFact, reasoning)
		{
			Value = value;
		}

		public int Value { get; set; }
		protected override string ValueKey => Value.ToString(CultureInfo.InvariantCulture);
		public override object GetValue() => Value;
	}

	[Serializable]
	public class DoubleValueMetadataSuggestion : MetadataSuggestion
	{
		public DoubleValueMetadataSuggestion(string type, double value, double confidence, bool isFact, string reasoning) : base(type, confidence, isFact, reasoning)
		{
			Value = value;
		}

		public double Value { get; set; }
		protected override string ValueKey => Value.ToString("R", CultureInfo.InvariantCulture);
		public override object GetValue() => Value;
	}

	[Serializable]
	public class BooleanValueMetadataSuggestion : MetadataSuggestion
	{
		public BooleanValueMetadataSuggestion(string type, bool value, double confidence, bool isFact, string reasoning) : base(type, confidence, isFact, reasoning)
		{
			Value = value;
		}

		public bool Value { get; set; }
		protected override string ValueKey => Value ? "true" : "false";
		public override object GetValue() => Value;
	}

	[Serializable]
	public class DateValueMetadataSuggestion : MetadataSuggestion
	{
		public DateValueMetadataSuggestion(string type, ushort year, ushort month, ushort day, double confidence, bool isFact, string reasoning) : base(type, confidence, isFact, reasoning)
		{
			Value = new DateTime(year, month, day);
		}

		public DateTime Value { get; set; }
		protected override string ValueKey => Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		public override object GetValue() => Value;
	}

	[Serializable]
	public class TimeValueMetadataSuggestion : MetadataSuggestion
	{
		public TimeValueMetadataSuggestion(string type, ushort hour, ushort minute, ushort second, double confidence, bool isFact, string reasoning) : base(type, confidence, isFact, reasoning)
		{
			Value = new TimeSpan(hour, minute, second);
		}

		public TimeSpan Value { get; set; }
		protected override string ValueKey => Value.ToString("c", CultureInfo.InvariantCulture);
		public override object GetValue() => Value;
	}

	[Serializable]
	public class DateTimeValueMetadataSuggestion : MetadataSuggestion
	{
		public DateTimeValueMetadataSuggestion(string type, DateTime value, double confidence, bool isFact, string reasoning) : base(type, confidence, isFact, reasoning)
		{
			Value = value;
		}

		public DateTime Value { get; set; }
		protected override string ValueKey => Value.ToString("o", CultureInfo.InvariantCulture);
		public override object GetValue() => Value;
	}
}
