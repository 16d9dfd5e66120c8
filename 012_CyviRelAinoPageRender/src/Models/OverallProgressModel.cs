/*
 * Bar chart data: labelled counts for past days plus a separate entry for today.
 */
using System.Collections.Generic;

namespace CyviRel.Aino.PageRender.Models
{
	public class OverallProgressModel
	{
		public string LastUpdatedHumanized { get; set; }
		public List<(string Label, int Value)> RequestsPerDayExceptToday { get; set; }
		public (string Label, int Value) RequestsPerDayToday { get; set; }
	}
}
