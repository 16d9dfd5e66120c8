/*
 * Holds the vault application's lifecycle for the metadata service: it sets up logging, creates
 * the task queue manager and the two sync batch processors, and builds a single
 * AinoMetadataService from them. CreateServices needs a fixed order: queues and processors first,
 * then the class-property default, then the service, and task polling last. The service, queue
 * manager and cancellation token source are shared fields that Uninitialize and PrepareToStop both
 * clear through ResetServices. Queue jobs reach the service through private callbacks, so they
 * follow whatever instance the service field holds at that moment.
 */
using CyviRel.Extensibility.Framework.Applications;
using CyviRel.VAF.Common;
using CyviRel.VAF.Common.ApplicationTaskQueue;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.VAF.Configuration;
using System.Collections.Generic;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration.Logging.NLog;
using System.Threading;
using CyviRel.VAF.MultiserverMode;
using CyviRel.AinoMetadata.ValueList;
using CyviRel.AinoMetadata.Dashboard;
using Newtonsoft.Json.Linq;
using System;
using CyviRelAPI;

namespace CyviRel.AinoMetadata
{
    /// <summary>
    /// Application to provide metadata using the Aino engine.
    /// </summary>
	public class AinoMetadataApplication
        : LicensedVaultApplication<LicenseContentBase>
	{
		public static readonly string SequentialTaskQueueId = "MFiles.AinoMetadata.SequentialTask.Q";
		public static readonly string ConcurrentTaskQueueId = "MFiles.AinoMetadata.ConcurrentTask.Q";

		private ILogger? logger;

		internal AinoMetadataService? service;

		private CancellationTokenSource? taskProcessorCancellationToken;
		private TaskQueueManager? taskQueueManager;

		/// <summary>
		/// Holds at most one service, and is empty before CreateServices has run or after
		/// ResetServices has cleared the field.
		/// </summary>
		public override IEnumerable<IService> Services
		{
			get
			{
				if (this.service is not null)
					return new List<IService>() { this.service };

				return new List<IService>();
			}
		}

		/// <summary>
		/// Both processors start as placeholders and are only assigned in RegisterTaskQueues, which
		/// must run before CreateServices passes them to the service.
		/// </summary>
		private ValueListSyncTaskBatchProcessor ValueListSyncBatchProcessor { get; set; } = default!;
		private Dashboard.DashboardSyncTaskBatchProcessor DashboardSyncBatchProcessor { get; set; } = default!;

		public AinoMetadataApplication() { }

		/// <summary>
		/// Constructor used for testing purposes.
		/// </summary>
		/// <param name="applicationContext">Application context.</param>
		internal AinoMetadataApplication(IApplicationContext applicationContext)
		{
			ApplicationContext = applicationContext;
		}

		public override void Initialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			// The log manager is bound to the vault and the logger field is filled before base
			// initialization; members use logger?. so they still work if it is null.
			LogManager.Current = new NLogLogManager();
			LogManager.Initialize(applicationContext.PermanentVault);
			this.logger = LogManager.GetLogger<AinoMetadataApplication>();

			base.Initialize(operationContext, applicationContext);
		}

		public override void NotifyVaultAction(IOperationContext operationContext, string action, string data)
		{
			// Every other action string is ignored.
			if (action == "VaultSettingsChanged")
			{
				// Let's not send notify if the Aino Metadata hasn't ever been configured on this machine:
				// we don't want this to cause license consumption if the license is not expected to be used on the machine.
				if (string.IsNullOrWhiteSpace(service!.ProviderName))
					return;

				// Notify the provider to refresh the AVS, if it seems that the value list ID's have been modified on this vault.
				service.NotifyProviderAvsChanged(operationContext);
			}
		}

		public override void Uninitialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			this.logger?.Info($"{ApplicationDefinition.Name} application uninitializing.");

			base.Uninitialize(operationContext, applicationContext);

			// Runs after the base class has uninitialized, the same order PrepareToStop uses.
			this.ResetServices();
		}

		public override void PrepareToStop(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			this.logger?.Info($"{ApplicationDefinition.Name} application preparing to stop.");

			base.PrepareToStop(operationContext, applicationContext);

			// Shut down background processing as long as all is good.
			this.ResetServices();
		}

		protected override void CreateServices(IOperationContext operationContext)
		{
			// Must come first, because it creates the token source, the queue manager and both
			// batch processors, which the service constructor and the polling call below depend
			// on.
			RegisterTaskQueues();
			// Errors here are logged, not thrown, so service creation goes on even if the stored
			// configuration can't be read or written.
			this.SetClassPropertyDefaultValue(operationContext);

			this.service = new AinoMetadataService(operationContext, this, this.ValueListSyncBatchProcessor, this.DashboardSyncBatchProcessor);


			// Start polling for queue tasks. This was disabled at application creation
			// to handle initialization properly.
			this.taskQueueManager!.EnableTaskPolling(true, false);
		}

		private void ResetServices()
		{
			// Cancelling first signals running batch work before the service and queue manager are
			// disposed, and the token source is disposed only once nothing that uses its token is
			// left; each field is then nulled, so a repeated call skips it.
			this.taskProcessorCancellationToken?.Cancel();
			this.service?.Dispose();
			service = null;

			this.taskQueueManager?.Dispose();
			this.taskQueueManager = null;

			this.taskProcessorCancellationToken?.Dispose();
			this.taskProcessorCancellationToken = null;

			this.logger?.Info($"Logging stopping.");
			// Logging is shut down last so the messages above are still written.
			LogManager.Shutdown();
		}

		public void RegisterTaskQueues()
		{
			// Linked to StopToken, so an application stop also cancels task processing, while
			// ResetServices can cancel it alone.
			this.taskProcessorCancellationToken = CancellationTokenSource.CreateLinkedTokenSource(StopToken);

			this.taskQueueManager = new TaskQueueManager(this.ApplicationContext.PermanentVault, 30, true);

			this.ValueListSyncBatchProcessor = new ValueListSyncTaskBatchProcessor(this.ApplicationContext.PermanentVault, this.taskQueueManager, this.RunValueListSyncTask, this.taskProcessorCancellationToken.Token);
			this.DashboardSyncBatchProcessor = new DashboardSyncTaskBatchProcessor(this.ApplicationContext.PermanentVault, this.taskQueueManager, this.RunDashboardSyncTask, this.taskProcessorCancellationToken.Token);
		}

		/// <summary>
		/// Goes through service?. so jobs that arrive after ResetServices are dropped rather than
		/// failing.
		/// </summary>
		private void RunValueListSyncTask(TaskProcessorJob job)
		{
			this.service?.RunValueListSyncTask(job);
		}
		private void RunDashboardSyncTask(TaskProcessorJob job)
		{
			this.service?.RunDashboardSyncTask(job);
		}

		/// <summary>
		/// Reads the intelligence-service named values stored under
		/// "&lt;appGuid&gt;.&lt;serviceGuid&gt;.&lt;serviceGuid&gt;". If the "active" JSON has no
		/// customConfiguration.classProperty or it is empty, a fixed GUID string is written there
		/// and the named values are saved back.
		/// </summary>
		private void SetClassPropertyDefaultValue(IOperationContext operationContext)
		{
			try
			{
				// "N" formatting gives 32 hex digits with no braces or hyphens, so
				// 0f8fad5b-d9cb-469f-a165-70867728950e becomes 0f8fad5bd9cb469fa16570867728950e.
				var providerId = new Guid(AinoMetadataService.ServiceGuid).ToString("N")
					.ToLower();

				var providerGuid = this.ApplicationContext.Guid.ToString("N").ToLower();
				var name = $"{providerGuid}.{providerId}.{providerId}";

				NamedValues namedValues = operationContext.TransactionVault.NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFValueTypeIntelligenceService, name);

				// With no stored "active" value there is nothing to patch, so storage is left
				// unchanged.
				if (namedValues.get_Value("active") as string is null)
				{
					return;
				}

				var jsonActive = JObject.Parse((string)namedValues.get_Value("active")!);

				var classProperty = jsonActive.SelectToken("$.customConfiguration.classProperty");

				if (classProperty is null || string.IsNullOrEmpty(classProperty.Value<string>()))
				{
					jsonActive["customConfiguration"]!["classProperty"] = "{CEBF9AC9-C60C-4240-9F50-723DBF3A5CA7}";

					namedValues.set_Value("active", jsonActive.ToString());
					operationContext.TransactionVault.NamedValueStorageOperations.SetNamedValues(MFNamedValueType.MFValueTypeIntelligenceService, name, namedValues);
				}
			}
			catch (Exception ex)
			{
				this.logger?.Error(ex, $"An error occurred while setting the default value for the class property.");
			}
		}
	}
}
