/*
 * Builds the status dashboard for the metadata service. CreateInstanceDashboard shows an
 * introductory panel when there is no provider, and otherwise shows the provider's rendered
 * contents followed by the logging dashboard output. RenderDashboard gathers version, connection
 * and timing figures from the data store, adds one row per configured property, and renders them
 * through the embedded "Dashboard" Razor template. It uses a single static engine that caches
 * compiled templates in memory.
 */
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Framework.Applications;
using CyviRel.VAF.Configuration.Domain.Dashboards;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.AIVaultAppFramework.Dashboards.Logging;
using CyviRel.AinoMetadata.Configuration;
using CyviRel.AinoMetadata.Dashboard;
using CyviRel.AinoMetadata.Dashboard.Models;
using RazorLight;
using CyviRel.Extensibility.Framework.IntelligenceServices;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace CyviRel.AinoMetadata
{
	internal static class AinoMetadataDashboardGenerator
	{
		/// <summary>
		/// Built once when the class is first used; the engine is shared by every render, so a
		/// template compiled under a name is reused from the memory cache.
		/// </summary>
		private static readonly RazorLightEngine Engine = AinoMetadataDashboardGenerator.CreateRazorEngine();

		internal static StatusDashboard CreateInstanceDashboard(IApplicationContext applicationContext, AinoMetadataProvider? provider)
		{
			var dashboard = new StatusDashboard() { RefreshInterval = 10 };

			if (provider is null)
			{
				// Not initialized
				StatusDashboardContentExtensionMethods.AddContent(dashboard,
					new DashboardPanel
					{
						Title = "Contoso Aino Metadata",
						InnerContent = new DashboardCustomContent("<p>Aino Metadata suggests metadata based on document content analysis with large language models.</p>" +
							"<p>Navigate to the \"Configuration\" tab to get started.</p>")
					}
					);
			}
			else
			{

				var loggingDashboardRenderer = new LoggingDashboardRenderer();
				// A null logging result becomes an empty string, so the panel then holds only the
				// provider's contents.
				var loggingDashboardOutput = loggingDashboardRenderer.GetDashboardContentAsString(applicationContext, provider.CustomConfiguration.LoggingConfiguration) ?? "";

				StatusDashboardContentExtensionMethods.AddContent(dashboard,
					new DashboardPanel
					{
						Title = null,
						InnerContent = new DashboardCustomContent(provider.RenderDashboardContents() + loggingDashboardOutput)
					}
					);
			}

			return dashboard;
		}

		internal static string RenderDashboard(
			DashboardDataStore dataStore,
			IntelligenceServiceConfiguration<AinoMetadataConfiguration> configuration,
			ResolvedConfiguration resolvedConfiguration,
			PropertyConfigurationHasher hasher)
		{
			// A missing data store renders nothing instead of an empty template.
			if (dataStore is null) return string.Empty;

			var model = new DashboardRenderData
			{
				ApplicationVersion = dataStore.ApplicationVersion,
				ServerVersion = dataStore.ServerVersion,
				VaultGuid = dataStore.VaultGuid,
				ConnectionStatus = dataStore.ConnectionStatus,
				EndpointRegion = resolvedConfiguration.Region,
				RequestCount = dataStore.RequestHistory.Count,
				AverageRequestTimeMs = GetAverageRequestTime(dataStore),
				ConfiguredRequestTimeoutInSeconds = configuration.Declaration.TimeoutInSeconds,
				Rows = GetDashboardRows(dataStore, configuration.CustomConfiguration, hasher),
			};

			return RenderSection("Dashboard", Properties.Resources.Dashboard, model);
		}

		/// <summary>
		/// Returns 0 for an empty history, because Average throws on an empty sequence; request
		/// times of 100 and 300 ms give 200.
		/// </summary>
		private static double GetAverageRequestTime(DashboardDataStore dataStore)
		{
			return dataStore.RequestHistory.Any()
				? dataStore.RequestHistory.Average(x => x.RequestTimeMillis)
				: 0;
		}

		/// <summary>
		/// Counts, per configured property, how often its hash was requested and how many history
		/// entries predicted it. Requests are counted per occurrence and suggestions once per
		/// distinct hash per entry. For example, entries {requested A,B; predicted A,A} and
		/// {requested A; predicted none} give A two requests and one suggestion, and B one request
		/// and no suggestions.
		/// </summary>
		private static IList<ConfiguredPropertyResults> GetDashboardRows(
			DashboardDataStore dataStore,
			AinoMetadataConfiguration configuration,
			PropertyConfigurationHasher hasher)
		{
			var configuredPropertyResults = new Dictionary<string, ConfiguredPropertyResults>();
			foreach (var extractMetadataResult in dataStore.RequestHistory)
			{
				// An entry with either hash list null is skipped entirely, so its requests aren't
				// counted either.
				if (extractMetadataResult.RequestedPropertyHashes == null ||
					extractMetadataResult.PredictedPropertyHashes == null)
				{
					continue;
				}

				foreach (var requestHash in extractMetadataResult.RequestedPropertyHashes)
				{
					if (!configuredPropertyResults.TryGetValue(requestHash, out var resultsByProperty))
					{
						// Hashes each configuration until one matches, and the first match wins if
						// two configurations share a hash.
						var matchingInstruction = configuration
							.AdditionalPropertyConfigurations
							.FirstOrDefault(x => hasher.GetPropertyConfigurationHash(x) == requestHash);

						if (matchingInstruction != null)
						{
							resultsByProperty = new ConfiguredPropertyResults
							{
								Index = configuration.AdditionalPropertyConfigurations.IndexOf(matchingInstruction),
								PropertyName = dataStore.LabelCache.GetPropertyName(matchingInstruction.Property.ID),
								Description = matchingInstruction.Instruction,
								ClassRestrictions = matchingInstruction.ClassRestrictions.Select(x =>
									dataStore.LabelCache.GetValueListItemName(x.ValueList, x.ID)),
								IsTestOnly = matchingInstruction.UserAvailability == PropertyConfiguration.UserAvailabilityType.LimitedToTestGroup
							};
							configuredPropertyResults[hasher.GetPropertyConfigurationHash(matchingInstruction)] = resultsByProperty;
						}
					}

					// Still null when no configuration matched the hash; such hashes are never
					// cached, so every occurrence repeats the search and is not counted.
					if (resultsByProperty != null)
						resultsByProperty.Requests++;
				}

				var allSuggestions = extractMetadataResult.PredictedPropertyHashes.Distinct();
				foreach (var predictedHash in allSuggestions)
				{
					// A predicted hash only counts if the same or an earlier entry already
					// requested it and a configuration matched.
					if (configuredPropertyResults.TryGetValue(predictedHash, out var resultsByProperty))
					{
						resultsByProperty.Suggestions++;
					}
				}
			}

			// Index is the configuration's position in AdditionalPropertyConfigurations, so rows
			// appear in configuration order rather than in request order.
			return configuredPropertyResults
				.Select(x => x.Value)
				.OrderBy(x => x.Index)
				.ToList();
		}

		private static string RenderSection<T>(string name, byte[] data, T model)
		{
			// Blocks on the asynchronous render so callers get a plain string; name is the cache
			// key for the compiled template.
			return Engine
				.CompileRenderStringAsync(name, Encoding.UTF8.GetString(data), model)
				.GetAwaiter().GetResult();
		}

		private static RazorLightEngine CreateRazorEngine()
		{
			return new RazorLightEngineBuilder()
				.UseEmbeddedResourcesProject(typeof(AinoMetadataDashboardGenerator))
				.UseMemoryCachingProvider()
				.SetOperatingAssembly(Assembly.GetExecutingAssembly())
				.Build();
		}
	}
}
