// Stand-in for the AI vault-app framework's analytics (see README): the members its callers use only. An event is
// built with properties and metrics and handed as JSON to an analytics service.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace CyviRel.AIVaultAppFramework.Analytics
{
	/// <summary>Where events go.</summary>
	public interface IAnalyticsService
	{
		void SendEvent(string eventName, string category, string jsonEvent);
	}

	public static class AIAnalyticsCategories
	{
		public const string AinoMetadata = "VA_AinoMetadata";
		public const string AinoMetadataBulk = "VA_AinoMetadataBulk";
	}

	public static class AIAnalyticsProperties
	{
		public const string UserId = "UserId";
		public const string LoginAccountUserDomain = "LoginAccountUserDomain";
		public const string LoginAccountUserName = "LoginAccountUserName";
		public const string LoginAccountLicenseType = "LoginAccountLicenseType";
	}

	/// <summary>Builds an event and sends it; a failure to send goes to the error handler, not to the caller.</summary>
	public class AnalyticsEventBuilder
	{
		private readonly IAnalyticsService service;
		private readonly string eventName;
		private readonly string category;
		private readonly Action<string, Exception> onError;
		private readonly Dictionary<string, string> properties = new Dictionary<string, string>();
		private readonly Dictionary<string, double> metrics = new Dictionary<string, double>();

		private AnalyticsEventBuilder(IAnalyticsService service, string eventName, string category, Action<string, Exception> onError)
		{
			this.service = service;
			this.eventName = eventName;
			this.category = category;
			this.onError = onError;
		}

		public static AnalyticsEventBuilder CreateBuilder(IAnalyticsService service, string eventName, string category, Action<string, Exception> onError) =>
			new AnalyticsEventBuilder(service, eventName, category, onError);

		public AnalyticsEventBuilder WithProperty(string name, string value)
		{
			this.properties[name] = value;
			return this;
		}

		public AnalyticsEventBuilder WithMetric(string name, double value)
		{
			this.metrics[name] = value;
			return this;
		}

		public void Send()
		{
			try
			{
				string Quote(string text) => Newtonsoft.Json.JsonConvert.ToString(text);
				var json = "{\"Properties\":{" + string.Join(",", properties.Select(p => Quote(p.Key) + ":" + Quote(p.Value))) + "}," +
					"\"Metrics\":{" + string.Join(",", metrics.Select(m => Quote(m.Key) + ":" + m.Value.ToString("R", CultureInfo.InvariantCulture))) + "}}";
				this.service.SendEvent(this.eventName, this.category, json);
			}
			catch (Exception e)
			{
				this.onError?.Invoke(nameof(Send), e);
			}
		}
	}
}
