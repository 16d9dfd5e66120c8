using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyviRel.Extensibility.Common.Analytics
{
	/// <summary>The categories the host's analytics events are sent under.</summary>
	public static class AnalyticsCategories
	{
		public const string ApplicationHost = "ApplicationHost";
		public const string ApplicationHostCustomExtensionMethod = "ApplicationHostCustomExtensionMethod";
		public const string IntelligenceServiceHost = "IntelligenceServiceHost";
	}

	/// <summary>An analytics event: named properties and metrics, sent as JSON.</summary>
	public class AnalyticsEvent
	{
		public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
		public Dictionary<string, double> Metrics { get; } = new Dictionary<string, double>();

		public void AddProperty(string name, object value) => this.Properties[name] = value?.ToString();

		public void AddMetric(string name, double value) => this.Metrics[name] = value;

		public string ToJson() => JsonConvert.SerializeObject(this);
	}
}
