/*
 * Turns a past DateTime into localized "N units ago" text. Units are checked from largest to
 * smallest, and the first one whose threshold the elapsed time exceeds is used. The count is
 * rounded down, then raised by one when the remainder exceeds that unit's threshold.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.UIDashboards
{
	public static class FuzzyTime
	{
		private class UnitDef
		{
			public string NameSingular { get; }
			public string NamePlural { get; }
			public int ValueInSeconds { get; }

			public double MinSizeSeconds { get; }

			public UnitDef(string nameSingular, string namePlural, int valueInSeconds, double minSizeRatio)
			{
				this.NameSingular = nameSingular;
				this.NamePlural = namePlural;
				this.ValueInSeconds = valueInSeconds;
				// Example: a day is 86,400 s with ratio 0.75, which gives a threshold of 64,800 s,
				// or 18 hours.
				this.MinSizeSeconds = Math.Floor(valueInSeconds * minSizeRatio);
			}
		}

		private static List<UnitDef> units = new List<UnitDef>
		{
			new UnitDef( Strings.FuzzyTime_Year,   Strings.FuzzyTime_Years,    60 * 60 * 24 * 365, 355f / 365f ),
			new UnitDef( Strings.FuzzyTime_Month,  Strings.FuzzyTime_Months,   60 * 60 * 24 * 30,  28f / 30f ),
			new UnitDef( Strings.FuzzyTime_Week,   Strings.FuzzyTime_Weeks,    60 * 60 * 24 * 7,   5f / 7f ),
			new UnitDef( Strings.FuzzyTime_Day,    Strings.FuzzyTime_Days,     60 * 60 * 24,       3.0 / 4.0 ),
			new UnitDef( Strings.FuzzyTime_Hour,   Strings.FuzzyTime_Hours,    60 * 60,            5f / 6f ),
			new UnitDef( Strings.FuzzyTime_Minute, Strings.FuzzyTime_Minutes,  60,                 5f / 6f ),
			new UnitDef( Strings.FuzzyTime_Second, Strings.FuzzyTime_Seconds,  1,                  1.0 )
		};

		public static string GetFuzzyTimeAgo(this DateTime dateTime)
		{
			var utcTime = dateTime.ToUniversalTime();
			// The time is converted to UTC before the comparison, so local and UTC inputs are
			// compared on the same basis.
			if (utcTime > DateTime.UtcNow)
				throw new ArgumentOutOfRangeException("dateTime", "Must be in the past.");

			var totalSeconds = (DateTime.UtcNow - utcTime).TotalSeconds;

			// The seconds unit has a threshold of 1, so an elapsed time of one second or less
			// finds no unit and gives the just-now text.
			var unit = units.FirstOrDefault(u => totalSeconds > u.MinSizeSeconds);
			if (unit == null)
				return Strings.FuzzyTime_JustNow;

			double value = Math.Floor(totalSeconds / unit.ValueInSeconds);
			// Example: 20 h = 72,000 s selects days; the floor gives 0, and 72,000 > 64,800 raises
			// it to 1, giving "1 day".
			if (totalSeconds > (value * unit.ValueInSeconds) + unit.MinSizeSeconds)
				value++;

			// The singular name is used only when the value is exactly 1.
			return string.Format(Strings.FuzzyTime_FormatAgo, value, (value == 1d) ? unit.NameSingular : unit.NamePlural);
		}
	}
}
