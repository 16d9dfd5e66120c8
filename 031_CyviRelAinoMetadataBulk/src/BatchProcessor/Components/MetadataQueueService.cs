/*
 * Sends vault objects to the cloud metadata service as jobs and tracks the batches they go into.
 * BuildJobs turns object versions that have files into jobs. AddUnprocessedJobs splits the jobs
 * into chunks and opens new batches through CreateBatch until the run holds MaxBatches, then
 * rotates over the existing ones; each chunk goes through AddJobs with retries, and a result fetch
 * is queued for its batch. The batch list lives in the instance model's scenario state:
 * HasUnprocessedJobs polls it, and CancelAllBatches cancels it together with the evaluation's
 * batches. Status, result and report calls turn failures into null or false but rethrow
 * cancellation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AinoMetadataBulk.Helpers;
using CyviRel.AinoMetadataBulk.Helpers.Directives;
using CyviRel.AinoMetadataBulk.Models;
using CyviRel.AinoMetadataClient;
using CyviRel.AinoMetadataClient.Model;
using CyviRel.AinoMetadataClient.Model.Batch;
using CyviRel.AinoMetadataClient.Model.Job;
using CyviRel.AinoMetadataClient.Model.RateLimiting;
using CyviRel.AinoMetadataClient.Model.ValueList;
using CyviRel.AIVaultAppFramework.Configuration;
using CyviRel.AIVaultAppFramework.Helpers;
using CyviRel.ServerBackends.Client.Http;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.Extensibility.Applications;
using CyviRelAPI;
using Model = CyviRel.ServerBackends.Common.Model;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components
{
	/// <summary>
	/// The instance's side of the cloud metadata queue: it turns objects into jobs (their files, class and the
	/// system user), sends them in batches (at most JobsPerBatch a new batch, at most MaxBatches batches a run:
	/// further jobs join the run's batches in turn), keeps the run's batches and job counts, polls batches and
	/// results, reports the vault's outcome, and does the value-list operations. It talks to the service at the
	/// advanced vault settings' endpoint (007's client), or to the in-vault mock where the configuration says so.
	/// </summary>
	internal class MetadataQueueService
	{
		private readonly Vault vault;
		private readonly ILogger logger;
		/// <summary>
		/// Stays null when the mock is off and the endpoint or API key is missing; most methods
		/// then return early.
		/// </summary>
		private readonly IAinoMetadataClient client;

		public MetadataQueueService(Vault vault, uint httpTimeoutSeconds, ILogger logger, bool useMock)
		{
			this.vault = vault;
			this.logger = logger;
			// The success flag is ignored; a null result falls back to an empty
			// ResolvedConfiguration, so the endpoint check below sees empty values and leaves the
			// client null.
			AinoAvsHelper.TryResolveAinoConfiguration(vault, out var resolved);
			ResolvedConfiguration = resolved ?? new ResolvedConfiguration();
			// The mock takes precedence even when an endpoint and key are configured.
			if (useMock)
			{
				client = new MockAinoMetadataApiService(vault);
			}
			else if (!string.IsNullOrEmpty(ResolvedConfiguration.MetadataBulkUri) && !string.IsNullOrEmpty(ResolvedConfiguration.ApiKey))
			{
				// A trailing slash is trimmed from the endpoint. A timeout of 0 becomes 600
				// seconds; any other value is used as given.
				client = new AinoMetadataHttpClient(new HttpClientConfiguration
				{
					Endpoint = ResolvedConfiguration.MetadataBulkUri.TrimEnd('/'),
					ApiKey = ResolvedConfiguration.ApiKey,
					VaultGuid = vault.GetGUID(),
					ClientId = "",
					ClientSecret = "",
					Timeout = TimeSpan.FromSeconds(httpTimeoutSeconds == 0 ? 600 : httpTimeoutSeconds),
					RequestHeaders = new Dictionary<string, string>()
				});
			}
		}

		/// <summary>The advanced vault settings the client was made with.</summary>
		public ResolvedConfiguration ResolvedConfiguration { get; }

		public bool HasValidClient() => client != null;

		/// <summary>
		/// Sent as VaultApplicationVersion with every request and batch configuration.
		/// </summary>
		private static string Version => CyviRel.VAF.Common.ApplicationDefinition.Version.ToString();

		#region Jobs and batches

		/// <summary>The jobs the objects make: one an object with files (objects without files are left out).</summary>
		private List<Job> BuildJobs(IApplicationContext applicationContext, List<ObjVer> objVers, AmbInstanceModel instanceModel)
		{
			var jobs = new List<Job>();
			var application = instanceModel.AmbInstanceModelManager?.AmbApplication;
			foreach (var objVer in objVers)
			{
				// Reads each version from the permanent vault, one call per object.
				var version = applicationContext.PermanentVault.ObjectOperations.GetObjectVersionAndProperties(objVer).VersionData;
				if (version.Files.Count == 0)
				{
					instanceModel.Logger?.Debug($"No files in {objVer}: no job.");
					continue;
				}
				// UserId falls back to -102 when the instance has no manager or application.
				// UserCulture is the current thread's culture name.
				jobs.Add(new Job
				{
					ObjVer = new Model.ObjVer { Type = objVer.Type, ID = objVer.ID, Version = objVer.Version },
					Files = version.Files.Cast<ObjectFile>().Select(f => new Model.ObjectFile { ID = f.ID, Version = f.Version, Title = f.Title, Extension = f.Extension, Size = f.Size }).ToList(),
					ClassId = version.Class,
					UserId = application?.SystemUserId ?? -102,
					UserCulture = System.Globalization.CultureInfo.CurrentCulture.Name
				});
			}
			return jobs;
		}

		/// <summary>The jobs the objects would make (an evaluation: nothing is sent); they are counted as the evaluation's.</summary>
		public EstimationResult EstimateJobs(IApplicationContext applicationContext, List<ObjVer> objVers, AmbInstanceModel instanceModel)
		{
			// Runs exactly the same steps as CreateJobs, including the same IncrementJobCount
			// call; nothing is sent to the service.
			var jobs = BuildJobs(applicationContext, objVers, instanceModel);
			instanceModel.IncrementJobCount((uint)jobs.Count);
			return new EstimationResult(jobs, Configuration(instanceModel).JobsPerBatch);
		}

		/// <summary>The jobs to send for the objects (counted as the scenario's).</summary>
		public EstimationResult CreateJobs(IApplicationContext applicationContext, List<ObjVer> objVers, AmbInstanceModel instanceModel)
		{
			var jobs = BuildJobs(applicationContext, objVers, instanceModel);
			instanceModel.IncrementJobCount((uint)jobs.Count);
			return new EstimationResult(jobs, Configuration(instanceModel).JobsPerBatch);
		}

		/// <summary>
		/// Callers never see null: a missing or differently typed configuration yields a default
		/// AmbConfiguration.
		/// </summary>
		private static AmbConfiguration Configuration(AmbInstanceModel instanceModel) => instanceModel.ConfigCanBeNull as AmbConfiguration ?? new AmbConfiguration();

		/// <summary>What the service is told of the properties to fill: the scenario's properties, their types, lists and instructions.</summary>
		private BatchConfiguration BatchConfigurationOf(AmbInstanceModel instanceModel)
		{
			var properties = new List<PropertyDescription>();
			// A null property list is treated as empty, which sends a batch configuration with no
			// properties.
			foreach (var selection in Configuration(instanceModel).AinoMetadataScenarioConfiguration.PropertiesAndStrategies ?? new List<CyviRel.BatchProcessor.Configuration.PropertyAndStrategySelection>())
			{
				PropertyDef propertyDef;
				try
				{
					// A property that cannot be resolved is logged and left out, so the batch can
					// describe fewer properties than the scenario lists.
					propertyDef = MFIdentifierHelper.ResolvePropertyDef(selection.Property, vault, instanceModel.Logger);
				}
				catch (Exception e)
				{
					instanceModel.Logger?.Warn(e, $"Property {selection.Property} left out of the batch.");
					continue;
				}
				// The data type falls back to Text when no mapping exists. ValueListId is set only
				// for properties based on a value list.
				properties.Add(new PropertyDescription
				{
					Id = propertyDef.ID,
					Name = propertyDef.Name,
					DataType = propertyDef.DataType.GetPropertyDataType() ?? Model.PropertyDataType.Text,
					ValueListId = propertyDef.BasedOnValueList ? propertyDef.ValueList : (int?)null,
					Description = selection.Instruction
				});
			}
			return new BatchConfiguration { Properties = properties, VaultApplicationVersion = Version };
		}

		/// <summary>Sends the jobs: new batches of at most JobsPerBatch jobs while the run has fewer than MaxBatches, then into the run's batches in turn; each batch is polled for its results.</summary>
		public void AddUnprocessedJobs(Application application, List<Job> jobs, AmbInstanceModel instanceModel)
		{
			// No client or no jobs means no batch is created and no result fetch is queued.
			if (client == null || jobs.Count == 0)
				return;
			var configuration = Configuration(instanceModel);
			var batches = instanceModel.AmbState.AmbScenarioState.MetadataBatches;
			var token = instanceModel.CancellationTokenSource.Token;
			var next = 0;
			// The chunk size is at least 1, even when JobsPerBatch is 0. Example: an empty run,
			// JobsPerBatch 10 and MaxBatches 2 turn 25 jobs into chunks of 10, 10 and 5. The first
			// two chunks each open a batch, provided AddBatch grows BatchesLocal, and the third
			// goes to an existing batch.
			foreach (var chunk in Chunks(jobs, (int)Math.Max(1, configuration.JobsPerBatch)))
			{
				if (token.IsCancellationRequested)
					return;
				string batchId;
				if (batches.BatchesLocal.Count < configuration.MaxBatches)
				{
					// A batch that cannot be created stops the whole call; chunks already sent
					// stay in their batches.
					batchId = CreateBatch(instanceModel, configuration, token);
					if (batchId == null)
						return;
					batches.AddBatch(batchId);
				}
				else
				{
					// The list is rebuilt for each chunk. next restarts at 0 on every call, so
					// rotation always begins with the last entry of BatchesLocal.
					var existing = batches.BatchesLocal.Reverse().ToList();
					batchId = existing[next++ % existing.Count];
				}
				// Only jobs the service accepted are counted, which can be fewer than the chunk.
				var sent = AddJobs(instanceModel, configuration, batchId, chunk, token);
				instanceModel.IncrementJobActual((uint)sent);
				// A result fetch is queued after every chunk, so one batch can be queued several
				// times in a single call.
				application.QueueGetBatchResult(instanceModel.ConcurrentQueueId, new GetBatchResultsDirective { InstanceId = instanceModel.InstanceId, BatchId = batchId });
			}
		}

		/// <summary>
		/// Lazy: each chunk is built only when the loop reaches it, and the last chunk holds the
		/// remainder.
		/// </summary>
		private static IEnumerable<List<Job>> Chunks(List<Job> jobs, int size)
		{
			for (var i = 0; i < jobs.Count; i += size)
				yield return jobs.Skip(i).Take(size).ToList();
		}

		/// <summary>A new batch (up to MaxBatchAttempts tries), or null.</summary>
		private string CreateBatch(AmbInstanceModel instanceModel, AmbConfiguration configuration, CancellationToken token)
		{
			// At least one attempt is made, with no delay between attempts. Cancellation escapes
			// the filter and propagates to the caller.
			for (var attempt = 1; attempt <= Math.Max(1, configuration.MaxBatchAttempts); attempt++)
			{
				try
				{
					var response = client.CreateBatchAsync(new CreateBatchRequest { Configuration = BatchConfigurationOf(instanceModel), VaultApplicationVersion = Version }, token).GetAwaiter().GetResult();
					if (response?.Success == true && !string.IsNullOrEmpty(response.BatchId))
						return response.BatchId;
					instanceModel.Logger?.Warn($"Creating a batch failed (attempt {attempt}): {response?.Message}");
				}
				catch (Exception e) when (!(e is OperationCanceledException))
				{
					instanceModel.Logger?.Warn(e, $"Creating a batch failed (attempt {attempt}).");
				}
			}
			return null;
		}

		/// <summary>Adds the jobs to the batch; jobs refused as retryable are sent again (up to MaxJobAttempts tries). Answers how many were taken.</summary>
		private int AddJobs(AmbInstanceModel instanceModel, AmbConfiguration configuration, string batchId, List<Job> jobs, CancellationToken token)
		{
			// The loop ends when attempts run out or nothing is pending. A thrown call or a null
			// response uses up an attempt and resends the same pending jobs.
			var taken = 0;
			var pending = jobs;
			for (var attempt = 1; attempt <= Math.Max(1, configuration.MaxJobAttempts) && pending.Count > 0; attempt++)
			{
				CreateJobsResponse response;
				try
				{
					response = client.AddJobsToBatchAsync(new CreateJobsRequest { BatchId = batchId, Jobs = pending, VaultApplicationVersion = Version }, token).GetAwaiter().GetResult();
				}
				catch (Exception e) when (!(e is OperationCanceledException))
				{
					instanceModel.Logger?.Warn(e, $"Adding jobs to {batchId} failed (attempt {attempt}).");
					continue;
				}
				if (response == null)
					continue;
				taken += response.SuccessfulJobs?.Count() ?? 0;
				// Jobs are matched to failures by a "Type-ID-Version" key. Example: 3 jobs, of
				// which 1 succeeds, 1 fails as retryable and 1 fails for good, give taken 1, and
				// only the retryable job is sent on the next attempt.
				var retry = new HashSet<string>((response.FailedJobs ?? Enumerable.Empty<JobOperationFailure>())
					.Where(f => f.Retryable && f.ObjVer != null).Select(f => $"{f.ObjVer.Type}-{f.ObjVer.ID}-{f.ObjVer.Version}"));
				foreach (var failure in (response.FailedJobs ?? Enumerable.Empty<JobOperationFailure>()).Where(f => !f.Retryable))
					instanceModel.Logger?.Warn($"Job refused: {failure.Message}");
				// Jobs that appear in neither the successful nor the retryable list are dropped
				// without retry.
				pending = pending.Where(j => retry.Contains($"{j.ObjVer.Type}-{j.ObjVer.ID}-{j.ObjVer.Version}")).ToList();
			}
			return taken;
		}

		/// <summary>Whether a batch of the run still has jobs the service or the vault has not finished.</summary>
		public bool HasUnprocessedJobs(AmbInstanceModel instanceModel, out List<BatchStatus> batchStatuses)
		{
			batchStatuses = new List<BatchStatus>();
			if (client == null)
				return false;
			// Only the scenario's batches are checked, from a snapshot of the list. A batch whose
			// status cannot be read is left out and so does not count as unfinished.
			foreach (var batchId in instanceModel.AmbState.AmbScenarioState.MetadataBatches.BatchesLocal.ToList())
			{
				var status = GetBatchStatusAsync(batchId, instanceModel.CancellationTokenSource.Token, instanceModel.Logger).GetAwaiter().GetResult();
				if (status != null)
					batchStatuses.Add(status);
			}
			// A batch is unfinished when it has a positive count in a pending, queued, in-progress
			// or transiently failed service state, or in a pending or fetched vault state.
			return batchStatuses.Any(s =>
				(s.JobStates ?? new Dictionary<JobState, int>()).Any(p => p.Value > 0 && (p.Key == JobState.Pending || p.Key == JobState.Queued || p.Key == JobState.InProgress || p.Key == JobState.TransientlyFailed))
				|| (s.JobVaultStates ?? new Dictionary<JobVaultState, int>()).Any(p => p.Value > 0 && (p.Key == JobVaultState.Pending || p.Key == JobVaultState.Fetched)));
		}

		public async Task<BatchStatus> GetBatchStatusAsync(string batchId, CancellationToken token, ILogger logger)
		{
			try
			{
				var response = await client.GetBatchStatusAsync(new GetBatchStatusRequest { BatchId = batchId, VaultApplicationVersion = Version }, token);
				return response?.Success == true ? response.BatchStatus : null;
			}
			catch (Exception e) when (!(e is OperationCanceledException))
			{
				logger?.Warn(e, $"Getting the status of batch {batchId} failed.");
				return null;
			}
		}

		public async Task<List<JobResults>> GetBatchResultAsync(string batchId, CancellationToken token, ILogger logger)
		{
			try
			{
				var response = await client.GetBatchResultsAsync(new GetBatchResultsRequest { BatchId = batchId, VaultApplicationVersion = Version }, token);
				// An empty list means success without results; null means the call failed or was
				// refused.
				return response?.Success == true ? response.JobResults ?? new List<JobResults>() : null;
			}
			catch (Exception e) when (!(e is OperationCanceledException))
			{
				logger?.Warn(e, $"Getting the results of batch {batchId} failed.");
				return null;
			}
		}

		public async Task UpdateQueueAsync(ReportJobVaultStatusRequest request, CancellationToken token, ILogger logger)
		{
			try
			{
				// Failures are only logged; the caller gets no result either way.
				var response = await client.ReportJobVaultStatusAsync(request, token);
				if (response?.Success != true)
					logger?.Warn($"Reporting {request.JobVaultStatusReports?.Count} job states of batch {request.BatchId} failed: {response?.Message}");
			}
			catch (Exception e) when (!(e is OperationCanceledException))
			{
				logger?.Warn(e, $"Reporting job states of batch {request.BatchId} failed.");
			}
		}

		/// <summary>Reports one job's vault state; false where the service did not take it.</summary>
		public async Task<bool> TryUpdateJobAsync(string batchId, string jobId, JobVaultState state, CancellationToken token, ILogger logger)
		{
			try
			{
				var response = await client.ReportJobVaultStatusAsync(new ReportJobVaultStatusRequest
				{
					BatchId = batchId,
					JobVaultStatusReports = new List<JobVaultStatus> { new JobVaultStatus { JobId = jobId, VaultState = state } },
					VaultApplicationVersion = Version
				}, token);
				return response?.Success == true;
			}
			catch (Exception e) when (!(e is OperationCanceledException))
			{
				logger?.Warn(e, $"Reporting job {jobId} failed.");
				return false;
			}
		}

		/// <summary>Cancels the run's batches (the scenario's and the evaluation's) at the service.</summary>
		public void CancelAllBatches(AmbInstanceModel instanceModel)
		{
			if (client == null)
				return;
			// Distinct drops a batch ID that appears in both the scenario's and the evaluation's
			// lists.
			var batchIds = instanceModel.AmbState.AmbScenarioState.MetadataBatches.BatchesLocal
				.Concat(instanceModel.AmbState.AmbEvaluationState.MetadataBatches.BatchesLocal).Distinct().ToList();
			foreach (var batchId in batchIds)
			{
				try
				{
					// CancellationToken.None lets the cancel requests go out even after the
					// instance's own token is cancelled. Each failure is logged, the next batch is
					// still tried, and the response is not checked.
					client.CancelBatchAsync(new CancelBatchRequest { BatchId = batchId, VaultApplicationVersion = Version }, CancellationToken.None).GetAwaiter().GetResult();
				}
				catch (Exception e)
				{
					instanceModel.Logger?.Warn(e, $"Cancelling batch {batchId} failed.");
				}
			}
		}

		#endregion

		#region Rate limit and value lists

		/// <summary>The subscription's rate-limit status; null where the service can't be asked (unreachable, or the login refused).</summary>
		public async Task<GetRateLimitStatusResponse> IsRateLimitedAsync(CancellationTokenSource cancellationTokenSource, ILogger logger)
		{
			if (client == null)
				return null;
			try
			{
				// Every exception, including cancellation, becomes null here.
				return await client.GetRateLimitStatusAsync(new GetRateLimitStatusRequest { VaultApplicationVersion = Version }, cancellationTokenSource.Token);
			}
			catch (Exception e)
			{
				logger?.Warn(e, "Getting the rate-limit status failed.");
				return null;
			}
		}

		/// <summary>
		/// These three value-list calls go straight to the client without catching, so exceptions
		/// reach the caller.
		/// </summary>
		public Task<StartValueListOperationResponse> StartValueListOperationAsync(ILogger logger, StartValueListOperationRequest request, CancellationToken token) =>
			client.StartValueListOperationAsync(request, token);

		public Task<ValueListIndexResponse> AddValueListItemsAsync(ILogger logger, ValueListIndexRequest request, CancellationToken token) =>
			client.AddValueListItemsAsync(request, token);

		public Task<EndValueListOperationResponse> EndValueListOperationAsync(ILogger logger, EndValueListOperationRequest request, CancellationToken token) =>
			client.EndValueListOperationAsync(request, token);

		#endregion
	}
}
