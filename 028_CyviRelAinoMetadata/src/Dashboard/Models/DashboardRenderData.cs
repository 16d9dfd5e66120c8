using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.AinoMetadata.Dashboard.Models
{
	/// <summary>
	/// Values shown on the dashboard for one time range. The counts and the average are filled in
	/// by the code that builds this object.
	/// </summary>
	public class DashboardRenderData
	{
		/// <summary>
		/// M-Files application version.
		/// </summary>
		public string ApplicationVersion { get; set; }

		/// <summary>
		/// M-Files server version.
		/// </summary>
		public string ServerVersion { get; set; }

		/// <summary>
		/// GUID of the vault being displayed.
		/// </summary>
		public string VaultGuid { get; set; }

		/// <summary>
		/// Connection status to Aino Metadata service.
		/// </summary>
		public ConnectionStatus ConnectionStatus { get; set; }

		/// <summary>
		/// Aino endpoint region.
		/// </summary>
		public string EndpointRegion { get; set; }

		/// <summary>
		/// Count of requests in the time range.
		/// </summary>
		public int RequestCount { get; internal set; }

		/// <summary>
		/// Average request response time in milliseconds, excluding timeout times.
		/// </summary>
		public double AverageRequestTimeMs { get; internal set; }

		/// <summary>
		/// Maximum request time in seconds.
		/// </summary>
		public double ConfiguredRequestTimeoutInSeconds { get; internal set; }

		/// <summary>
		/// Configured metadata card properties.
		/// </summary>
		public IList<ConfiguredPropertyResults> Rows { get; internal set; }
	}

	/// <summary>
	/// One dashboard row for a configured property, with its request and suggestion counts for the
	/// time range.
	/// </summary>
	public class ConfiguredPropertyResults
	{
		/// <summary>
		/// Zero-based index of the row.
		/// </summary>
		public int Index { get; set; }

		/// <summary>
		/// Configured Aino property name.
		/// </summary>
		public string PropertyName { get; internal set; }

		/// <summary>
		/// Description from the property def.
		/// </summary>
		public string Description { get; internal set; }

		/// <summary>
		/// Class restrictions string table column.
		/// </summary>
		public IEnumerable<string> ClassRestrictions { get; internal set; }

		/// <summary>
		/// This throws when ClassRestrictions is null, so it must be set before display.
		/// </summary>
		public string ClassRestrictionsDisplay => string.Join(", ", this.ClassRestrictions);

		/// <summary>
		/// Test-only flag of the property.
		/// </summary>
		public bool IsTestOnly { get; internal set; }

		/// <summary>
		/// Test-only text displayed on card layout.
		/// </summary>
		public string IsTestOnlyDisplay => this.IsTestOnly ? "Test Users" : "All Users";

		/// <summary>
		/// Requests made during this specific time range.
		/// </summary>
		public int Requests { get; internal set; }

		/// <summary>
		/// Suggestions made during this specific time range.
		/// </summary>
		public int Suggestions { get; internal set; }

		/// <summary>
		/// Suggestion rate card value.
		/// </summary>
		public string SuggestionRateDisplay => $"{(Requests == 0 ? 0 : Math.Round(((double)Suggestions / Requests) * 100))}% " + $"({Suggestions}/{Requests})";
	}
}
