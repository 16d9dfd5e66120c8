/*
 * Computes inline CSS values and icon classes for the views: bar widths and heights for the daily
 * request chart, label placement, and colored status icons.
 */
using CyviRel.Aino.PageRender.Models;
using System;
using System.Globalization;
using System.Linq;

namespace CyviRel.Aino.PageRender.Helpers
{
	public static class HtmlStyleHelper
	{
		public static string GetWidthValue(OverallProgressModel model)
		{
			// There is one bar per past day plus one for today, e.g. 6 past days gives 100/7,
			// about 14.29%.
			return (100.0 / (model.RequestsPerDayExceptToday.Count + 1)).ToString(CultureInfo.InvariantCulture) + "%";
		}

		public static int GetMaxValue(OverallProgressModel model)
		{
			// Needs at least one past day, because Max throws on an empty list.
			return Math.Max(model.RequestsPerDayExceptToday.Max(entry => entry.Value), model.RequestsPerDayToday.Value);
		}

		public static string GetDivHeightValue(int value, int maxValue)
		{
			if (value == 0)
				return "4px";

			// Zero gets a fixed 4px stub; any other value gets at least 12%. For example, 3 of 50
			// gives 12% and 25 of 50 gives 50%.
			return Math.Max(12, maxValue == 0 ? 0 : 100 * (double)value / maxValue).ToString(CultureInfo.InvariantCulture) + "%";
		}

		public static string GetBarSpanStyle(int value)
		{
			// The label for a zero bar is lifted above the stub; on other bars it sits inside in
			// white.
			if (value == 0)
				return "font-size:11px;display:block;margin-top:-16px";
			else
				return "font-size:11px;display:block;margin-top:4px;color:#fff";
		}

		public static string GetConnectionIconClass(ConnectionStatus status)
		{
			switch (status)
			{
				case ConnectionStatus.Online:
					return "ui-icon circle-green";
				case ConnectionStatus.Offline:
					return "ui-icon circle-red";
				case ConnectionStatus.OnlineNotAuthenticated:
					return "ui-icon circle-yellow";
				default:
					return "ui-icon circle-grey";
			}
		}

		public static string GetEmbeddingIconClass(long? number)
		{
			// Null is grey, below 500 is green (negatives too), below 1000 is yellow, and the rest
			// are red.
			if (number == null)
				return "ui-icon circle-grey";
			else if (number < 500)
				return "ui-icon circle-green";
			else if (number < 1000)
				return "ui-icon circle-yellow";
			else
				return "ui-icon circle-red";
		}
	}
}
