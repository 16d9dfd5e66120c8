/*
 * Typed suggestions for whole and real numbers, dates, times of day, points in time and yes-or-no
 * values. Each keeps its value read-only and derives a culture-invariant text key, which the base
 * comparer uses to decide whether two suggestions of one term carry the same value. GetValue
 * returns the value boxed.
 */
using System;
using System.Globalization;

namespace CyviRel.Extensibility.IntelligenceServices
{
	/// <summary>A suggested whole number.</summary>
	[Serializable]
	public class IntValueMetadataSuggestion : MetadataSuggestion
	{
		public IntValueMetadataSuggestion(string propertyTermName, int value, double confidence, bool isFact, string detectionMethod)
			: base(propertyTermName, confidence, isFact, detectionMethod)
		{
			this.Value = value;
		}

		public int Value { get; }

		/// <summary>
		/// Invariant culture keeps the key the same whatever the thread's culture, so -5 gives
		/// "-5".
		/// </summary>
		protected override string ValueKey => this.Value.ToString(CultureInfo.InvariantCulture);

		public override object GetValue() => this.Value;
	}

	/// <summary>A suggested real number.</summary>
	[Serializable]
	public class DoubleValueMetadataSuggestion : MetadataSuggestion
	{
		public DoubleValueMetadataSuggestion(string propertyTermName, double value, double confidence, bool isFact, string detectionMethod)
			: base(propertyTermName, confidence, isFact, detectionMethod)
		{
			this.Value = value;
		}

		public double Value { get; }

		/// <summary>
		/// The round-trip format keeps enough digits to tell apart values that default formatting
		/// could print alike, so nearly equal doubles don't compare as the same value.
		/// </summary>
		protected override string ValueKey => this.Value.ToString("R", CultureInfo.InvariantCulture);

		public override object GetValue() => this.Value;
	}

	/// <summary>A suggested date.</summary>
	[Serializable]
	public class DateValueMetadataSuggestion : MetadataSuggestion
	{
		public DateValueMetadataSuggestion(string propertyTermName, ushort year, ushort month, ushort day, double confidence, bool isFact, string detectionMethod)
			: base(propertyTermName, confidence, isFact, detectionMethod)
		{
			this.Year = year;
			this.Month = month;
			this.Day = day;
		}

		public ushort Year { get; }
		public ushort Month { get; }
		public ushort Day { get; }

		/// <summary>
		/// Zero-padded to widths 4, 2 and 2, so year 7, month 3, day 9 gives 0007-03-09. The key is
		/// built even for a combination that DateTime would reject.
		/// </summary>
		protected override string ValueKey => $"{this.Year:D4}-{this.Month:D2}-{this.Day:D2}";

		/// <summary>
		/// The DateTime constructor throws ArgumentOutOfRangeException for year 0, a month of 0 or
		/// 13, or a day past the month's end.
		/// </summary>
		public override object GetValue() => new DateTime(this.Year, this.Month, this.Day);
	}

	/// <summary>A suggested time of day.</summary>
	[Serializable]
	public class TimeValueMetadataSuggestion : MetadataSuggestion
	{
		public TimeValueMetadataSuggestion(string propertyTermName, ushort hour, ushort minute, ushort second, double confidence, bool isFact, string detectionMethod)
			: base(propertyTermName, confidence, isFact, detectionMethod)
		{
			this.Hour = hour;
			this.Minute = minute;
			this.Second = second;
		}

		public ushort Hour { get; }
		public ushort Minute { get; }
		public ushort Second { get; }

		protected override string ValueKey => $"{this.Hour:D2}:{this.Minute:D2}:{this.Second:D2}";

		/// <summary>
		/// TimeSpan takes out-of-range parts without throwing: hour 25 gives a span of one day and
		/// one hour, while the key reads 25:00:00.
		/// </summary>
		public override object GetValue() => new TimeSpan(this.Hour, this.Minute, this.Second);
	}

	/// <summary>A suggested point in time (UTC).</summary>
	[Serializable]
	public class DateTimeValueMetadataSuggestion : MetadataSuggestion
	{
		public DateTimeValueMetadataSuggestion(string propertyTermName, DateTime value, double confidence, bool isFact, string detectionMethod)
			: base(propertyTermName, confidence, isFact, detectionMethod)
		{
			this.Value = value;
		}

		public DateTime Value { get; }

		/// <summary>
		/// The O format marks the DateTime's kind, with Z for UTC and no suffix for an unspecified
		/// kind. The same clock reading in two kinds therefore gives different keys, and the
		/// suggestions are not equal.
		/// </summary>
		protected override string ValueKey => this.Value.ToString("O", CultureInfo.InvariantCulture);

		public override object GetValue() => this.Value;
	}

	/// <summary>A suggested yes or no.</summary>
	[Serializable]
	public class BooleanValueMetadataSuggestion : MetadataSuggestion
	{
		public BooleanValueMetadataSuggestion(string propertyTermName, bool value, double confidence, bool isFact, string detectionMethod)
			: base(propertyTermName, confidence, isFact, detectionMethod)
		{
			this.Value = value;
		}

		public bool Value { get; }

		/// <summary>
		/// Fixed lowercase strings keep the key independent of bool.ToString, which gives True and
		/// False.
		/// </summary>
		protected override string ValueKey => this.Value ? "true" : "false";

		public override object GetValue() => this.Value;
	}
}
