/*
 * Connects one configured instance to a cloud extraction service. Construction resolves the
 * endpoint and API key from the advanced vault settings, and only when an endpoint is set does it
 * create the HTTP client and the value-list synchronizer that depend on it. ExtractMetadata
 * filters the configured properties by declaration, user group and class, then reads the object's
 * files and sends one blocking request bounded by the declaration's timeout. It keeps only
 * suggestions that pass the processor and differ from existing values. Each call to the service
 * updates the connection status shown on the dashboard, and a successful call adds a history
 * entry.
 */
using CyviRel.AinoMetadata.Analytics;
using CyviRel.AinoMetadata.Configuration;
using CyviRel.AinoMetadata.Dashboard;
using CyviRel.AinoMetadata.Dashboard.Models;
using CyviRel.AinoMetadata.ValueList;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Framework.IntelligenceServices;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.ServerBackends.Client.Http;
using CyviRel.ServerBackends.Llm.Client;
using CyviRel.ServerBackends.Llm.Client.Extract;
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.VAF.MultiserverMode;
using CyviRelAPI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.AinoMetadata
{
    /// <summary>
    /// The provider of a configured Aino Metadata instance: asks the cloud LLM service for values of the configured
    /// properties from an object's files, turns its answers into metadata suggestions, keeps the request history for
    /// the dashboard and runs the value-list synchronization and dashboard synchronization tasks.
    /// </summary>
    public class AinoMetadataProvider : MarshalByRefObject, IIntelligenceProvider, IDisposable
    {
        private readonly ILogger logger = LogManager.GetLogger<AinoMetadataProvider>();
        private readonly AinoMetadataService service;
        private readonly IntelligenceServiceConfiguration<AinoMetadataConfiguration> configuration;
        /// <summary>
        /// When true, ExtractMetadata returns an empty result without contacting the service.
        /// </summary>
        private readonly bool hasConfigurationErrors;
        private readonly AinoMetadataApplication application;
        private readonly ClassifierService classifierService;
        private readonly AnalyticsService analyticsService;
        private readonly DashboardDataStore dashboardDataStore;
        /// <summary>
        /// Null when no endpoint was resolved at construction, and it stays null: NotifyAvsChanged
        /// only reconfigures a client that already exists, so an endpoint set later does not create
        /// one here.
        /// </summary>
        private readonly LlmClient? llmClient;
        private readonly ValueListSynchronizer? valueListSynchronizer;
        /// <summary>
        /// Replaced by NotifyAvsChanged; CreateClientConfiguration reads the endpoint and key from
        /// this field rather than taking them as arguments.
        /// </summary>
        private ResolvedConfiguration resolvedConfiguration;
        private bool disposed;

        internal AinoMetadataProvider(
            AinoMetadataService service,
            string instanceName,
            IntelligenceServiceConfiguration<AinoMetadataConfiguration> configuration,
            bool hasConfigurationErrors,
            AinoMetadataApplication application,
            ValueListSyncTaskBatchProcessor valueListSyncBatchProcessor,
            DashboardSyncTaskBatchProcessor dashboardSyncBatchProcessor)
        {
            this.service = service;
            this.configuration = configuration;
            this.hasConfigurationErrors = hasConfigurationErrors;
            this.application = application;
            // Falls back to the instance name when the service's display name is null or empty.
            this.Name = string.IsNullOrEmpty(AinoMetadataService.ServiceDisplayName) ? instanceName : AinoMetadataService.ServiceDisplayName;

            var vault = application.ApplicationContext.PermanentVault;
            // Must be resolved before the endpoint check below and before
            // CreateClientConfiguration, which both read it.
            this.resolvedConfiguration = ConfigurationResolver.GetAinoAdvancedVaultSettings(vault, this.CustomConfiguration);
            this.classifierService = new ClassifierService(application);
            this.analyticsService = new AnalyticsService(application.ApplicationContext);
            // The store key joins the application GUID, written as 32 hex digits without hyphens
            // ("N" format), with the instance name, so each instance of the same application keeps
            // its own data.
            this.dashboardDataStore = new DashboardDataStore(vault, dashboardSyncBatchProcessor, $"{application.ApplicationContext.Guid:N}.{instanceName}");

            // Returning here leaves the client and synchronizer null, but the classifier,
            // analytics and dashboard store already exist, so the dashboard can still be rendered.
            if (string.IsNullOrWhiteSpace(this.resolvedConfiguration.ExtractUri))
            {
                this.logger.Warn($"No endpoint is configured for {this.Name}; no suggestions are made.");
                return;
            }

            this.llmClient = new LlmClient(this.CreateClientConfiguration(vault));
            this.valueListSynchronizer = new ValueListSynchronizer(application, configuration, this.llmClient, valueListSyncBatchProcessor);
        }

        public string Name { get; }

        public IntelligenceServiceDeclaration Declaration => this.configuration.Declaration;

        public AinoMetadataConfiguration CustomConfiguration => this.configuration.CustomConfiguration;

        /// <summary>
        /// Queues the value-list synchronization and checks the connection to the cloud service; failures are logged
        /// only.
        /// </summary>
        internal void StartBackgroundTasksSafe()
        {
            try
            {
                // Without an endpoint the synchronizer is null and nothing is queued.
                this.valueListSynchronizer?.StartSafe();
                // The health check runs on the thread pool without being awaited, so this method
                // returns before the check finishes.
                if (this.llmClient is not null)
                    Task.Run(() => this.CheckConnectionAsync());
            }
            catch (Exception e)
            {
                this.logger.Error(e, $"Failed to start the background tasks.");
            }
        }

        private async Task CheckConnectionAsync()
        {
            var health = await this.llmClient!.HealthCheckAsync();
            // A healthy result changes the status only while it is Unknown; a failed result always
            // sets Offline. For example, a status of OnlineNotAuthenticated with a healthy check
            // stays OnlineNotAuthenticated.
            if (this.dashboardDataStore.ConnectionStatus == ConnectionStatus.Unknown || !health.Item1)
                this.dashboardDataStore.ConnectionStatus = health.Item1 ? ConnectionStatus.Online : ConnectionStatus.Offline;
        }

        public MetadataResult ExtractMetadata(IOperationContext operationContext, MetadataRequest request)
        {
            var stopwatch = Stopwatch.StartNew();
            var result = new MetadataResult();
            // Both checks come before any use of the client, which is null when no endpoint
            // exists.
            if (this.hasConfigurationErrors || this.llmClient is null)
            {
                this.logger.Warn($"{this.Name} makes no suggestions: its configuration has errors or no endpoint.");
                return result;
            }

            var vault = operationContext.TransactionVault;
            // classId is used whatever TryGetClassId returns.
            this.classifierService.TryGetClassId(operationContext, request, result, this.CustomConfiguration, out int classId);

            // An empty list ends the request before the service is called, so no history entry or
            // analytics event is written.
            var propertyConfigurations = this.GetRequestedPropertyConfigurations(vault, classId);
            if (propertyConfigurations.Count == 0)
            {
                this.logger.Debug($"No configured property applies to the object (class {classId}).");
                return result;
            }

            // ExistingValues holds only non-null values, as unlocalized text; a null
            // ExistingMetadata gives an empty list.
            var extractRequest = new ExtractRequest
            {
                ObjVer = TypeConversionUtils.CreateObjVer(request.ObjVer),
                ClassId = classId,
                ProcessingMode = this.CustomConfiguration.ContentProcessingMode.ToString(),
                Files = this.ReadFiles(request),
                Properties = propertyConfigurations.Select(pc => this.Describe(vault, pc)).ToList(),
                ExistingValues = request.ExistingMetadata?.Cast<PropertyValue>()
                    .Where(pv => !pv.TypedValue.IsNULL())
                    .Select(pv => new CyviRel.ServerBackends.Common.Model.PropertyValue { PropertyDefId = pv.PropertyDef, Value = pv.GetValueAsUnlocalizedText() })
                    .ToList() ?? new List<CyviRel.ServerBackends.Common.Model.PropertyValue>(),
            };

            ExtractResponse response;
            // The timeout comes from the declaration in seconds, so a value of 30 cancels the
            // token after 30 s. The client's own HttpTimeout is set separately from the custom
            // configuration.
            using (var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(this.Declaration.TimeoutInSeconds)))
            {
                try
                {
                    // Blocks the calling thread until the asynchronous call completes or throws.
                    response = this.llmClient.ExtractAsync(extractRequest, timeout.Token).GetAwaiter().GetResult();
                    this.dashboardDataStore.ConnectionStatus = ConnectionStatus.Online;
                }
                catch (HttpClientException e) when (e.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // A 401 response means the service was reached but refused the key, so the
                    // status is kept apart from Offline.
                    this.dashboardDataStore.ConnectionStatus = ConnectionStatus.OnlineNotAuthenticated;
                    this.logger.Error(e, $"The cloud service refused the API key.");
                    return result;
                }
                catch (Exception e)
                {
                    // Any other exception marks the service Offline and yields an empty result.
                    this.dashboardDataStore.ConnectionStatus = ConnectionStatus.Offline;
                    this.logger.Error(e, $"The cloud service could not be reached.");
                    return result;
                }
            }

            // The processor receives the whole suggestion list and the fact threshold; each
            // suggestion is still checked on its own below.
            var processor = new SuggestionProcessor(this.logger, this.Declaration, response.Suggestions, this.CustomConfiguration.FactThreshold);
            var suggestedPropertyIds = new HashSet<int>();
            foreach (var suggestion in response.Suggestions ?? new List<PropertySuggestion>())
            {
                // A suggestion is skipped if it is invalid or if the same value already exists on
                // the object, so the result holds only changes.
                if (!processor.IsValid(suggestion) || processor.CheckPropertyExistsWithSameValue(suggestion, request.ExistingMetadata ?? new PropertyValues()))
                    continue;
                var converted = processor.ConvertSuggestion(suggestion);
                // Conversion can return null; such a suggestion is neither returned nor counted as
                // predicted in the history.
                if (converted is null)
                    continue;
                result.Suggestions.Add(converted);
                // These IDs select which requested configurations count as predicted in
                // AddRequestHistory.
                suggestedPropertyIds.Add(suggestion.Id);
            }

            // The elapsed time covers the whole method so far, including file reading and
            // filtering, not only the service call.
            this.AddRequestHistory(vault, response.RequestId, propertyConfigurations, suggestedPropertyIds, stopwatch.ElapsedMilliseconds);
            this.analyticsService.CreateEvent(AnalyticsEvents.ExtractMetadata, operationContext)
                .WithProperty(AnalyticsProperties.ProcessingMode, this.CustomConfiguration.ContentProcessingMode.ToString())
                .WithMetric(AnalyticsMetrics.SuggestionsCount, result.Suggestions.Count)
                .Send();
            return result;
        }

        /// <summary>
        /// The configured properties to ask about: resolved and declared, available to the user (test-only ones to
        /// the testing group's members), and without class restrictions or restricted to the object's class.
        /// </summary>
        private List<PropertyConfiguration> GetRequestedPropertyConfigurations(Vault vault, int classId)
        {
            bool userIsTester = this.IsUserInTestingGroup(vault);
            // For example, restrictions [5, 7] pass for class 7 and fail for class 3; unresolved
            // restrictions never match, and a null or empty list passes every class.
            return this.CustomConfiguration.AdditionalPropertyConfigurations
                .Where(pc => pc?.Property is not null && pc.Property.IsResolved)
                .Where(pc => this.Declaration.Suggestions.Any(s => s.PropertyDefId == pc.Property.ID))
                .Where(pc => pc.UserAvailability == PropertyConfiguration.UserAvailabilityType.AllUsers || userIsTester)
                .Where(pc => pc.ClassRestrictions is null || pc.ClassRestrictions.Count == 0 || pc.ClassRestrictions.Any(r => r.IsResolved && r.ID == classId))
                .ToList();
        }

        private bool IsUserInTestingGroup(Vault vault)
        {
            var group = this.CustomConfiguration.UserGroupData;
            var groupId = group?.UnsafeID;
            // With no testing group configured, every user counts as a tester, so test-only
            // properties are offered to all users.
            if (groupId is null)
                return true;
            try
            {
                return vault.UserGroupOperations.GetUserGroup(groupId.Value).Members.Cast<int>().Contains(vault.CurrentLoggedInUserID);
            }
            catch (Exception e)
            {
                this.logger.Debug(e, $"Failed to read the testing user group {groupId}.");
                // If the group cannot be read, the user is treated as not a tester and test-only
                // properties are left out.
                return false;
            }
        }

        private PropertyDescription Describe(Vault vault, PropertyConfiguration propertyConfiguration)
        {
            var description = TypeConversionUtils.ConvertToPropertyDescription(vault.PropertyDefOperations.GetPropertyDef(propertyConfiguration.Property.ID));
            // The configured instruction overwrites whatever description the converted property
            // definition carried.
            description.Description = propertyConfiguration.Instruction;
            // Only resolved restrictions are sent; the list is null when none are configured.
            description.ClassRestrictionIds = propertyConfiguration.ClassRestrictions?.Where(r => r.IsResolved).Select(r => r.ID).ToList();
            return description;
        }

        /// <summary>The request's files on disk; in images mode up to the configured total size.</summary>
        private List<ExtractFile> ReadFiles(MetadataRequest request)
        {
            var files = new List<ExtractFile>();
            long totalSize = 0;
            // Only on-disk sources are read; sources of any other type are skipped.
            foreach (var source in request.Files?.OfType<FileContentSourceOnDisk>() ?? Enumerable.Empty<FileContentSourceOnDisk>())
            {
                // The whole file is read before the size check, even if it is then skipped.
                var content = File.ReadAllBytes(source.FilePath);
                // The size limit applies only in Images mode. With a limit of 10 MB and files of
                // 6, 5 and 3 MB, the first is kept, the second is skipped (11 > 10) and the third
                // is kept (9), because the loop continues instead of stopping.
                if (this.CustomConfiguration.ContentProcessingMode == AinoMetadataConfiguration.ProcessingMode.Images
                    && totalSize + content.Length > this.CustomConfiguration.ImagesModeMaxSizeInBytes)
                {
                    this.logger.Info($"Skipping {source.FilePath}: the files exceed {this.CustomConfiguration.ImagesModeMaxSizeInBytes} bytes.");
                    continue;
                }
                totalSize += content.Length;
                files.Add(new ExtractFile { Name = Path.GetFileName(source.FilePath), Content = content });
            }
            return files;
        }

        private void AddRequestHistory(Vault vault, string requestId, List<PropertyConfiguration> requested, HashSet<int> suggestedPropertyIds, long elapsedMilliseconds)
        {
            // The hasher is disposed once the history entry has been built.
            using var hasher = new PropertyConfigurationHasher();
            this.dashboardDataStore.AddRequestHistory(new ExtractMetadataResult
            {
                UserId = vault.CurrentLoggedInUserID,
                RequestId = requestId,
                RequestedPropertyHashes = requested.Select(hasher.GetPropertyConfigurationHash).ToList(),
                PredictedPropertyHashes = requested.Where(pc => suggestedPropertyIds.Contains(pc.Property.ID)).Select(hasher.GetPropertyConfigurationHash).ToList(),
                RequestTimeMillis = elapsedMilliseconds,
            });
        }

        /// <summary>The instance's part of the dashboard.</summary>
        public string RenderDashboardContents()
        {
            using var hasher = new PropertyConfigurationHasher();
            return AinoMetadataDashboardGenerator.RenderDashboard(this.dashboardDataStore, this.configuration, this.resolvedConfiguration, hasher);
        }

        internal void RunValueListSyncTask(TaskProcessorJob job)
        {
            // Throws rather than skipping the job, so the caller sees the failure.
            if (this.valueListSynchronizer is null)
                throw new InvalidOperationException($"{this.Name} has no endpoint to synchronize value lists to.");
            // Blocks until the synchronization task completes.
            this.valueListSynchronizer.RunTaskAsync(job).GetAwaiter().GetResult();
        }

        internal void RunDashboardSyncTask(TaskProcessorJob job)
        {
            this.dashboardDataStore.ProcessUpdateTask(job);
        }

        /// <summary>The advanced vault settings changed: the endpoint and API key are resolved again.</summary>
        internal void NotifyAvsChanged(IOperationContext operationContext)
        {
            var resolved = ConfigurationResolver.GetAinoAdvancedVaultSettings(operationContext.TransactionVault, this.CustomConfiguration);
            // Only the endpoint and the API key decide whether the client is reconfigured.
            bool changed = resolved.ExtractUri != this.resolvedConfiguration.ExtractUri || resolved.ApiKey != this.resolvedConfiguration.ApiKey;
            // Stored before the client is reconfigured, because CreateClientConfiguration reads
            // this field.
            this.resolvedConfiguration = resolved;
            // A blank new endpoint, or a missing client, leaves any existing client on its
            // previous configuration.
            if (changed && this.llmClient is not null && !string.IsNullOrWhiteSpace(resolved.ExtractUri))
            {
                this.logger.Info($"The advanced vault settings changed; the cloud service is reached at {resolved.ExtractUri}.");
                this.llmClient.Configure(this.CreateClientConfiguration(operationContext.TransactionVault));
                // Reset so that the next request or health check sets the status against the new
                // endpoint.
                this.dashboardDataStore.ConnectionStatus = ConnectionStatus.Unknown;
            }
        }

        private HttpClientConfiguration CreateClientConfiguration(Vault vault)
        {
            return new HttpClientConfiguration
            {
                Endpoint = this.resolvedConfiguration.ExtractUri,
                ApiKey = this.resolvedConfiguration.ApiKey ?? string.Empty,
                VaultGuid = vault.GetGUID(),
                ClientId = this.application.ApplicationContext.Guid.ToString(),
                ClientSecret = string.Empty,
                Timeout = TimeSpan.FromSeconds(this.CustomConfiguration.HttpTimeout),
            };
        }

        /// <summary>
        /// Returning null gives this remoting object an unlimited lease, so it is not disconnected
        /// while the provider is in use.
        /// </summary>
        public override object InitializeLifetimeService() => null;

        public void Dispose()
        {
            // Repeated calls return here, so the synchronizer and store are disposed only once.
            if (this.disposed)
                return;
            this.disposed = true;
            this.valueListSynchronizer?.Dispose();
            this.dashboardDataStore.Dispose();
            // The service is notified last, after this provider's own resources are released.
            this.service.NotifyProviderDisposed(this);
        }
    }
}
