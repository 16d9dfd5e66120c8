// Stand-in for the AI vault-app framework (see README): the logging commands of an instance's dashboard (the log
// cleared), analytics events (kept by the stand-in: the analytics sink can't be had), the well-known applications,
// and the configuration DTOs the applications bind.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRel.VAF.Configuration.Logging;

namespace CyviRel.AIVaultAppFramework.Dashboards.Logging.Commands
{
	/// <summary>The logging commands of an instance's node: "ActionClearLogCmd" empties the instance's log.</summary>
	public class LoggingDashboardCommandProvider<TConfiguration>
	{
		public const string ClearLogCommand = "ActionClearLogCmd";
		private readonly IService service;

		public LoggingDashboardCommandProvider(IService service)
		{
			this.service = service;
		}

		public IEnumerable<IConfigurationDomainCommand> GetCommands(string instanceId)
		{
			yield return new ConfigurationDomainCommand
			{
				ID = ClearLogCommand,
				DisplayName = "Clear log",
				ExtensionMethod = new MethodSourceDefinition(new ExtendedVaultExtensionMethodSource
				{
					Read = new ExtendedVaultExtensionMethodCall { Method = ClearLogCommand, Service = service.Guid.ToString(), Instance = instanceId }
				}),
				Locations = new List<ICommandLocation>()
			};
		}

		/// <summary>Runs the method where it is a logging command; false for other methods.</summary>
		public bool TryExecuteLoggingExtensionMethod(IOperationContext operationContext, string instanceId, string method, Dictionary<string, object> inputs, out string result)
		{
			result = null;
			if (method != ClearLogCommand)
				return false;
			LogManager.ClearEntries(instanceId);
			result = string.Empty;
			return true;
		}
	}
}

namespace CyviRel.AIVaultAppFramework.Analytics
{
	public static class AIAnalyticsCategories
	{
		public const string AinoMetadata = "AinoMetadata";
		public const string AinoMetadataBulk = "AinoMetadataBulk";
	}

	/// <summary>Sends the application's analytics events (to the stand-in's sink, <see cref="SentEvents"/>).</summary>
	public class AnalyticsService
	{
		private static readonly List<(string Category, string Name, Dictionary<string, double> Metrics, Dictionary<string, string> Properties)> sent =
			new List<(string, string, Dictionary<string, double>, Dictionary<string, string>)>();

		public AnalyticsService(IApplicationContext applicationContext, string category)
		{
			ApplicationContext = applicationContext;
			Category = category;
		}

		public IApplicationContext ApplicationContext { get; }
		public string Category { get; }

		/// <summary>The events sent in this process: category, name, metrics, properties.</summary>
		public static List<(string Category, string Name, Dictionary<string, double> Metrics, Dictionary<string, string> Properties)> SentEvents
		{
			get { lock (sent) return sent.ToList(); }
		}

		public AnalyticsEventBuilder CreateEvent(string name) => new AnalyticsEventBuilder(this, name);

		internal void Send(AnalyticsEventBuilder builder)
		{
			lock (sent)
				sent.Add((Category, builder.Name, builder.Metrics, builder.Properties));
		}
	}

	public class AnalyticsEventBuilder
	{
		private readonly AnalyticsService service;

		internal AnalyticsEventBuilder(AnalyticsService service, string name)
		{
			this.service = service;
			Name = name;
		}

		public string Name { get; }
		public Dictionary<string, double> Metrics { get; } = new Dictionary<string, double>();
		public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();

		public AnalyticsEventBuilder WithMetric(string name, double value)
		{
			Metrics[name] = value;
			return this;
		}

		public AnalyticsEventBuilder WithProperty(string name, string value)
		{
			Properties[name] = value;
			return this;
		}

		public void Send() => service.Send(this);
	}

	public static class AnalyticsExtensions
	{
		/// <summary>The seconds from the start to the end, as an analytics metric.</summary>
		public static double ToDurationMetric(this DateTime start, DateTime end) => (end - start).TotalSeconds;
	}
}

namespace CyviRel.AIVaultAppFramework.VaultApplications
{
	/// <summary>Placeholder: 031 imports the namespace; nothing of it is called.</summary>
	internal static class NamespacePlaceholder
	{
	}
}

namespace CyviRel.AIVaultAppFramework
{
	/// <summary>An application of the AI family, known by its GUID.</summary>
	public class WellKnownVaultApp
	{
		public WellKnownVaultApp(Guid guid, string name)
		{
			Guid = guid;
			Name = name;
		}

		public Guid Guid { get; }
		public string Name { get; }
	}

	public static class WellKnownVaultApps
	{
		/// <summary>The metadata-suggestions application (028), known by its intelligence service (AinoMetadataService.ServiceGuid).</summary>
		public static WellKnownVaultApp AinoMetadata { get; } = new WellKnownVaultApp(new Guid("497182E0-8E3C-4903-B22A-14F35E422AED"), "Aino Metadata");
	}
}

namespace CyviRel.AIVaultAppFramework.ExtensionMethods
{
	/// <summary>Placeholder: 031 imports the namespace; nothing of it is called.</summary>
	internal static class NamespacePlaceholder
	{
	}
}

namespace CyviRel.AIVaultAppFramework.Helpers
{
	public static class MFIdentifierExtensions
	{
		public static bool IsNullOrEmpty(this MFIdentifier identifier) => identifier == null || identifier.IsEmpty;
	}
}

namespace CyviRel.AIVaultAppFramework.Configuration.ObjectTypeDtos
{
	/// <summary>Placeholder: 031 imports the namespace; nothing of it is called.</summary>
	internal static class NamespacePlaceholder
	{
	}
}

namespace CyviRel.AIVaultAppFramework.Configuration.PropertyAndValueDtos
{
	/// <summary>A property and, optionally, a value of the value list it is based on.</summary>
	[DataContract]
	public class PropertyAndValueLookup
	{
		[DataMember(Name = "property", Order = 1)]
		[MFPropertyDef]
		[JsonConfEditor(Label = "Property")]
		public MFIdentifier PropertyIdentifier { get; set; }

		[DataMember(Name = "valueList", Order = 2)]
		[JsonConfEditor(Label = "Value list")]
		public MFIdentifier TargetValueList { get; set; }

		[DataMember(Name = "value", Order = 3)]
		[JsonConfEditor(Label = "Value")]
		public MFIdentifier Value { get; set; }
	}
}

namespace CyviRel.AIVaultAppFramework.Providers.IDSIngestionQueueProvider
{
	/// <summary>Placeholder: 031 imports the namespace; nothing of it is called.</summary>
	internal static class NamespacePlaceholder
	{
	}
}

namespace CyviRel.AIVaultAppFramework.Dashboards
{
	/// <summary>Placeholder: 031 imports the namespace; nothing of it is called.</summary>
	internal static class NamespacePlaceholder
	{
	}
}
