/*
 * Hosts an intelligence service that builds a provider for a configured instance and keeps the
 * most recently built one as the active provider. Queue jobs, dashboard rendering and change
 * notices are forwarded to that provider, and they do nothing when no provider is active.
 * RunCustomValidation checks a proposed configuration and yields warnings and hints instead of
 * throwing. Logging dashboard commands are added to the service commands and get the first chance
 * to handle custom extension method calls. Dispose releases the active provider, and
 * NotifyProviderDisposed clears the reference only when the provider passed in is still the active
 * one.
 */
using CyviRel.AIVaultAppFramework.Dashboards.Logging.Commands;
using CyviRel.AinoMetadata.Configuration;
using CyviRel.AinoMetadata.Dashboard;
using CyviRel.AinoMetadata.ValueList;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Framework.Applications;
using CyviRel.Extensibility.Framework.IntelligenceServices;
using CyviRel.Extensibility.Framework.Terminologies;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.Extensibility.Terminologies;
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRel.VAF.MultiserverMode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;


namespace CyviRel.AinoMetadata
{
    /// <summary>
    /// The vault application for the Aino Metadata intelligence service.
    /// </summary>
    public class AinoMetadataService
        : CyviRel.Extensibility.Framework.Applications.ApplicationExtensionService<
            CyviRel.AinoMetadata.AinoMetadataProvider,
            CyviRel.AinoMetadata.Configuration.AinoMetadataConfiguration
        >,
            IDisposable
    {
        internal static readonly string ServiceDisplayName = ApplicationDefinition.Name;

        internal static readonly string ServiceGuid = "497182E0-8E3C-4903-B22A-14F35E422AED";

        public override string Name => ServiceDisplayName;

        /// <summary>
        /// A new Guid is parsed from ServiceGuid on each read, so every read gives an equal value.
        /// </summary>
        public override Guid Guid => new Guid(ServiceGuid);

        /// <summary>
        /// The vault application.
        /// </summary>
        public CyviRel.AinoMetadata.AinoMetadataApplication Application { get; private set; }
        /// <summary>
        /// Task queue processor for value list synchronization, stored only to be handed to each
        /// provider built in Construct.
        /// </summary>
        private readonly CyviRel.AinoMetadata.ValueList.ValueListSyncTaskBatchProcessor valueListSyncBatchProcessor;
        /// <summary>
        /// The task queue batch processor for user prompt dashboard synchronization.
        /// </summary>
        private readonly CyviRel.AinoMetadata.Dashboard.DashboardSyncTaskBatchProcessor dashboardSyncBatchProcessor;

        /// <summary>
        /// Built once in the constructor around this service; it adds logging commands to
        /// GetServiceCommands and claims matching calls in ExecuteCustomExtensionMethod.
        /// </summary>
        private readonly CyviRel.AIVaultAppFramework.Dashboards.Logging.Commands.LoggingDashboardCommandProvider<CyviRel.AinoMetadata.Configuration.AinoMetadataConfiguration> loggingDashboardCommandProvider;

        /// <summary>
        /// Set by the first Dispose call so that later calls return at once.
        /// </summary>
        private bool disposed;


        /// <summary>
        /// The extension instance ID that will be used for storage in the configuration file.
        /// </summary>
        protected override string ExtensionInstanceId { get; } = "MF_AINO_METADATA";

        protected override string ConfigurationEditorNamespace => ConfigurationDomain.DefaultNamespaces.ProviderDomains;

        /// <summary>
        /// Falls back to an empty string when no provider has been constructed or the active one
        /// has been cleared.
        /// </summary>
        internal string ProviderName => activeProviderCanBeNull?.Name ?? string.Empty;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="operationContext">Context</param>
        /// <param name="vaultApplication">Ownership instance of vault application.</param>
        public AinoMetadataService(
			IOperationContext operationContext,
            CyviRel.AinoMetadata.AinoMetadataApplication vaultApplication,
            CyviRel.AinoMetadata.ValueList.ValueListSyncTaskBatchProcessor valueListSyncBatchProcessor,
            CyviRel.AinoMetadata.Dashboard.DashboardSyncTaskBatchProcessor dashboardSyncBatchProcessor
        )
            : base(operationContext, vaultApplication)
        {
            this.Application = vaultApplication;
            this.valueListSyncBatchProcessor = valueListSyncBatchProcessor;
            this.dashboardSyncBatchProcessor = dashboardSyncBatchProcessor;
            loggingDashboardCommandProvider = new CyviRel.AIVaultAppFramework.Dashboards.Logging.Commands.LoggingDashboardCommandProvider<CyviRel.AinoMetadata.Configuration.AinoMetadataConfiguration>(this);
        }

        public override string GetDefaultConfigurationString(IOperationContext operationContext, string instance)
        {
            // The instance argument is not used, so every instance gets the same default
            // configuration text.
            return CyviRel.AinoMetadata.Configuration.AinoMetadataConfiguration.GetDefaultConfiguration();
        }

        /// <summary>
        /// Get the content for the http://localhost:&lt;port&gt;/ui/extensions/dashboards/&lt;applicationtype&gt;/instance dashboard.
        /// <paramref name="instance"/> is the instance.
        /// </summary>
        /// <param name="operationContext">Context</param>
        /// <param name="instance">The instance name to be used for the view.</param>
        /// <returns>The dashboard content.</returns>
        public override string GetDashboardContent(IOperationContext operationContext, string instance)
        {
            // The instance argument is not used, so the dashboard always reflects the current
            // active provider, which may be null if none has been constructed or it has been
            // cleared.
            return AinoMetadataDashboardGenerator.CreateInstanceDashboard(
                this.ApplicationContext,
                this.activeProviderCanBeNull).ToString();
        }

        public override CyviRel.Extensibility.IntelligenceServices.IIntelligenceProvider Construct(
            string instanceName,
            IntelligenceServiceConfiguration<CyviRel.AinoMetadata.Configuration.AinoMetadataConfiguration> config,
            bool hasConfigurationErrors)
        {
            // Each call replaces the active provider, so forwarding methods reach only the
            // provider built by the latest call.
            this.activeProviderCanBeNull = new AinoMetadataProvider(
                this,
                instanceName,
                config,
                hasConfigurationErrors,
                this.Application,
                this.valueListSyncBatchProcessor,
                this.dashboardSyncBatchProcessor);
            // Background tasks are started before the provider is returned, so they may already be
            // running when the caller receives it.
            this.activeProviderCanBeNull.StartBackgroundTasksSafe();

            return this.activeProviderCanBeNull;
        }

        public override ITerminology GetTerminology(IOperationContext operationContext, string providerId)
        {
            var terminology = new TerminologyRaw();
            var terms = new List<Term>();

            // Every property definition in the vault becomes one term keyed by its GUID and named
            // by its name; providerId is not used.
            foreach (CyviRelAPI.PropertyDefAdmin propDef in operationContext.TransactionVault.PropertyDefOperations.GetPropertyDefsAdmin())
            {
                terms.Add(new Term(propDef.PropertyDef.GUID, name: propDef.PropertyDef.Name));
            }

            // All terms are added as root types in one call, so a vault with no property
            // definitions yields an empty thesaurus.
            terminology.Thesaurus.AddRootTermsAsTypes(terms.ToArray());

            return terminology;
        }

        public override IEnumerable<ValidationFinding> RunCustomValidation(
            IOperationContext operationContext,
            string instance,
            IntelligenceServiceConfiguration<CyviRel.AinoMetadata.Configuration.AinoMetadataConfiguration> newConfiguration)
        {
            MFIdentifier property = newConfiguration.CustomConfiguration.ClassificationProperty;
            bool classificationPropertyResolved = true;

            // A null, empty or unresolved identifier is rejected here, so the ID lookup below only
            // runs on an identifier that has been resolved.
            if (null == property || property.IsEmpty || false == property.IsResolved)
                classificationPropertyResolved = false;

            if (classificationPropertyResolved)
            {
                try
                {
                    // The result is discarded: the call only checks that the ID still exists, and
                    // a COMException marks the property as unresolved.
                    operationContext.TransactionVault.PropertyDefOperations.GetPropertyDef(property.ID);
                }
                catch (COMException)
                {
                    classificationPropertyResolved = false;
                }
            }

            if (false == classificationPropertyResolved)
            {
                yield return new ValidationFinding(
                    ValidationFindingType.Warning,
                    instance,
                    "Classification Property",
                    "Classification Property",
                    "The \"Classification Property\" could not be resolved.",
                    null);
            }

            // classification does not need to be present
            if (false == classificationPropertyResolved || newConfiguration.Declaration.Suggestions.All((s) => s.PropertyDefId != property.ID))
            {
                // The hint appears when the property is unresolved or when no suggestion targets
                // its ID; for example, an empty Suggestions list makes All return true, so the
                // hint appears even for a resolved property. Checking resolution first keeps
                // property.ID from being read when property is null.
                yield return new ValidationFinding(
                    ValidationFindingType.Hint,
                    instance,
                    "Class",
                    "Property",
                    "Aino Metadata will not suggest a class if classification property is not configured.",
                    null);
            }

            // Suggestions are grouped by target property ID, and only IDs used more than once are
            // kept; two suggestions for ID 1020 give one group and one warning naming 1020.
            foreach (var g in
                newConfiguration
                .Declaration
                .Suggestions
                .GroupBy((s) => s.PropertyDefId)
                .Where((g) => g.Count() > 1))
            {
                // Suggestions with no resolved ID share a null key and are never reported as
                // duplicates, however many there are.
                if (g.Key == null) { continue; }

                // The admin definition is fetched so the finding can name the property by its
                // semantic aliases.
                CyviRelAPI.PropertyDefAdmin pdAdm = operationContext.TransactionVault.PropertyDefOperations.GetPropertyDefAdmin(g.Key.Value);

                yield return new ValidationFinding(
                    ValidationFindingType.Warning,
                    "MetadataSuggestionDeclaration",
                    pdAdm.SemanticAliases.Value,
                    "Property Definition",
                    string.Format("There are duplicate properties configured with the same resolved ID: {0}.", g.Key),
                    null);
            }

            // A null CustomConfiguration or list makes the comparison false, so the loop is
            // skipped.
            if (
                newConfiguration.CustomConfiguration?.AdditionalPropertyConfigurations?.Count > 0
            )
            {
                foreach (PropertyConfiguration pc in newConfiguration.CustomConfiguration.AdditionalPropertyConfigurations)
                {
                    // A null entry gives a null instruction, which the whitespace check below
                    // skips.
                    string? instructionInput = pc?.Instruction;
                    // Only a length strictly above the limit warns: with a limit of 500, an
                    // instruction of 501 characters warns and one of 500 does not.
                    if (!String.IsNullOrWhiteSpace(instructionInput) &&
                        instructionInput.Length > newConfiguration.CustomConfiguration.MaxInstructionLengthInChars)
                    {
                        yield return new ValidationFinding(
                            ValidationFindingType.Warning,
                            instance,
                            pc.Property.Alias,
                            "Instruction",
                            "The instruction must be less than " +
                            $"{newConfiguration.CustomConfiguration.MaxInstructionLengthInChars} characters.",
                            null);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the value list sync task from the task queue.
        /// </summary>
        /// <param name="job">The task queue job.</param>
        public void RunValueListSyncTask(CyviRel.VAF.MultiserverMode.TaskProcessorJob job)
        {
            // With no active provider the job is dropped without any effect or error.
            activeProviderCanBeNull?.RunValueListSyncTask(job);
        }

        /// <summary>
        /// Runs the dashboard sync task from the task queue.
        /// </summary>
        /// <param name="job">The task queue job.</param>
        public void RunDashboardSyncTask(CyviRel.VAF.MultiserverMode.TaskProcessorJob job)
        {
            // With no active provider the job is dropped without any effect or error.
            activeProviderCanBeNull?.RunDashboardSyncTask(job);
        }

        internal void NotifyProviderDisposed(CyviRel.AinoMetadata.AinoMetadataProvider provider)
        {
            // Reference comparison means a replaced provider that reports its disposal late cannot
            // clear the newer active provider.
            if (ReferenceEquals(activeProviderCanBeNull, provider))
                activeProviderCanBeNull = null;
        }

        internal void NotifyProviderAvsChanged(IOperationContext operationContext)
        {
            // The notice is forwarded only to the active provider, and it is ignored when there is
            // none.
            activeProviderCanBeNull?.NotifyAvsChanged(operationContext);
        }

        // Use this method to create additional dashboard widgets only (e.g. commands)
        public override List<IConfigurationDomainCommand> GetServiceCommands(IOperationContext operationContext)
        {
            var commands = base.GetServiceCommands(operationContext);
            // Logging commands are appended after the base commands, using an empty string as the
            // argument.
            commands.AddRange(loggingDashboardCommandProvider.GetCommands(""));
            return commands;
        }
        public override string ExecuteCustomExtensionMethod(IOperationContext operationContext, string instance, string method, Dictionary<string, object> inputs)
        {
            // Logging methods are tried first, and base handling runs only when the logging
            // provider declines the method name.
            if (loggingDashboardCommandProvider.TryExecuteLoggingExtensionMethod(operationContext, instance, method, inputs, out string resultFromLoggingCommand))
            {
                return resultFromLoggingCommand;
            }
            return base.ExecuteCustomExtensionMethod(operationContext, instance, method, inputs);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed because the explicit call has already done the cleanup.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
                return;

            // The provider is released only on the explicit disposal path, but the disposed flag
            // is set in both cases.
            if (disposing)
            {
                this.activeProviderCanBeNull?.Dispose();
                // Clearing the reference turns the forwarding methods into no-ops after disposal.
                this.activeProviderCanBeNull = null;
            }

            this.disposed = true;
        }
    }
}
