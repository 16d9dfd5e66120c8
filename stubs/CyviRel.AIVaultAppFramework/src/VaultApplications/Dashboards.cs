// Stand-in for the AI vault-app framework (see README): analytics events of a category (sent through the connector
// host's relay), the well-known applications, and the configuration DTOs the applications bind.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRel.VAF.Configuration.Logging;

namespace CyviRel.AIVaultAppFramework.Analytics
{
	/// <summary>Sends the application's analytics events of a category through the connector host's analytics relay.</summary>
	public class AnalyticsService
	{
		private readonly IAnalyticsService sender;

		public AnalyticsService(IApplicationContext applicationContext, string category)
		{
			ApplicationContext = applicationContext;
			Category = category;
			sender = new ExternalConnectorHostAnalyticsService(applicationContext);
		}

		public IApplicationContext ApplicationContext { get; }
		public string Category { get; }

		public AnalyticsEventBuilder CreateEvent(string name) => AnalyticsEventBuilder.CreateBuilder(sender, name, Category, null);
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
