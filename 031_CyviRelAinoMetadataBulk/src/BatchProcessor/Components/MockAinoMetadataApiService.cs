/*
 * Answers every call of the metadata client either with a canned response read from the vault's
 * named value storage or with a result simulated in memory. Each method first asks
 * GetMockValueFromNvs for JSON stored under its own key and, if a value exists, returns it as it
 * is. Otherwise CreateBatchAsync opens empty per-batch lists and AddJobsToBatchAsync fills them
 * with Pending jobs that all carry the mocked suggestions. ProcessJobsAsync then marks jobs
 * Completed after a delay. GetBatchResultsAsync hands out vault-Pending jobs and moves them to
 * Fetched, ReportJobVaultStatusAsync overwrites vault states, and the status methods count what
 * the dictionaries hold.
 */
using CyviRel.AinoMetadataClient;
using CyviRel.AinoMetadataClient.Model;
using CyviRel.AinoMetadataClient.Model.Batch;
using CyviRel.AinoMetadataClient.Model.Job;
using CyviRel.AinoMetadataClient.Model.RateLimiting;
using CyviRel.AinoMetadataClient.Model.ValueList;
using CyviRelAPI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components
{
    /// <summary>
    /// Mock Ainometadata API service that keeps batches and jobs in memory and reads mocked responses from vault named value storage.
    /// This mock service is designed to work with real mock values set in the vault NVS.
    /// </summary>
    public class MockAinoMetadataApiService : IAinoMetadataClient
    {
        #region Constants for NVS keys
        /// <summary>
        /// Named value namespace holding every mock entry; GetMockValueFromNvs reads all values of
        /// type MFSystem in it on each call.
        /// </summary>
        public static string MockNvsNamespace { get; } = "AinoMetadataBulk.MetadataQueueService.Mock";
        /// <summary>
        /// Entry holding the simulated processing time as a JSON integer; ProcessJobsAsync treats a
        /// missing entry or 0 as 5 seconds.
        /// </summary>
        public static string JobProcessingDelayKey { get; } = "JobProcessingDelayInSeconds";
        /// <summary>
        /// Each method key below names an entry whose JSON string, if present, is deserialized into
        /// that method's response type and returned in place of the simulation.
        /// </summary>
        public static string GetRateLimitStatusAsyncKey { get; } = "MockGetRateLimitStatusAsync";
        public static string AddJobsToBatchAsyncKey { get; } = "MockAddJobsToBatchAsync";
        /// <summary>
        /// Entry with a JSON list of PropertySuggestion; AddJobsToBatchAsync answers 500 when it is
        /// absent and otherwise gives this list to every job it creates.
        /// </summary>
        public static string SuggestionsKey { get; } = "MockedSuggestions";
        public static string CancelBatchAsyncKey { get; } = "MockCancelBatchAsync";
        public static string CreateBatchAsyncKey { get; } = "MockCreateBatchAsync";
        public static string GetBatchResultsAsyncKey { get; } = "MockGetBatchResultsAsync";
        public static string GetBatchStatusAsyncKey { get; } = "MockGetBatchStatusAsync";
        public static string GetJobResultsAsyncKey { get; } = "MockGetJobResultsAsync";
        public static string GetJobStatusAsyncKey { get; } = "MockGetJobStatusAsync";
        public static string ReportJobVaultStatusAsyncKey { get; } = "MockReportJobVaultStatusAsync";
        public static string StartValueListOperationAsyncKey { get; } = "MockStartValueListOperationAsync";
        public static string EndValueListOperationAsyncKey { get; } = "MockEndValueListOperationAsync";
        public static string AddValueListItemsAsyncKey { get; } = "MockAddValueListItemsAsync";
        #endregion

        #region In memory database of batches and jobs
        /// <summary>
        /// One entry per batch created by CreateBatchAsync, removed again by CancelBatchAsync;
        /// GetBatchStatusAsync builds its answer from the two dictionaries below instead.
        /// </summary>
        private readonly List<BatchStatus> batchStatuses = new List<BatchStatus>();
        /// <summary>
        /// Maps a batch id to its job statuses. The status, results and report methods treat the
        /// presence of an entry here as an existing, uncancelled batch.
        /// </summary>
        private readonly Dictionary<Guid, List<JobStatus>> jobStatuses = new Dictionary<Guid, List<JobStatus>>();
        /// <summary>
        /// Maps a batch id to the results of its jobs, filled as soon as jobs are added;
        /// CancelBatchAsync leaves it alone, so GetJobResultsAsync still finds jobs of a cancelled
        /// batch.
        /// </summary>
        private readonly Dictionary<Guid, List<JobResults>> jobResults = new Dictionary<Guid, List<JobResults>>();
        #endregion

        #region Private properties
        /// <summary>
        /// Vault whose named value storage supplies all stored responses and settings.
        /// </summary>
        private Vault PermanentVault { get; }
        #endregion

        public MockAinoMetadataApiService(Vault vault)
        {
            PermanentVault = vault;
        }

        #region Implementation of IAinoMetadataClient

        public Task<AinoMetadataClient.Model.RateLimiting.GetRateLimitStatusResponse> GetRateLimitStatusAsync(GetRateLimitStatusRequest request, CancellationToken cancellationToken)
        {
            // Without a stored override, a successful 200 answer is built with fixed statistics
            // whose dates are taken relative to the current UTC time.
            var response = GetMockValueFromNvs<AinoMetadataClient.Model.RateLimiting.GetRateLimitStatusResponse>(GetRateLimitStatusAsyncKey);
            if (response != null)
            {
                return Task.FromResult(response);
            }

            return Task.FromResult(new AinoMetadataClient.Model.RateLimiting.GetRateLimitStatusResponse()
            {
                HttpStatusCode = 200,
                Status = new ServerBackends.RateLimiter.Client.Statistics(
                   "mock-subscription-id",
                    0,
                    10000,
                    DateTime.UtcNow.AddDays(-1),
                    DateTime.UtcNow.AddDays(-1),
                    DateTime.UtcNow.AddDays(31),
                    TimeSpan.FromMinutes(60),
                    100000),
                Success = true
            });
        }

        public Task<CreateJobsResponse> AddJobsToBatchAsync(CreateJobsRequest request, CancellationToken cancellationToken)
        {
            // Suggestions are checked before the override, so a stored CreateJobsResponse is
            // ignored and 500 is returned while SuggestionsKey is unset.
            var mockJobResults = GetMockValueFromNvs<List<PropertySuggestion>>(SuggestionsKey);

            if (mockJobResults == null)
            {
                return Task.FromResult(new CreateJobsResponse()
                {
                    HttpStatusCode = 500,
                    Success = false,
                    Message = "No mocked suggestions set in NVS."
                });
            }

            var response = GetMockValueFromNvs<CreateJobsResponse>(AddJobsToBatchAsyncKey);
            if (response != null)
            {
                return Task.FromResult(response);
            }

            var result = new CreateJobsResponse();

            // Guid.Parse throws on a batch id that is not a GUID, before any job is recorded.
            var batchId = Guid.Parse(request.BatchId);
            var successfulJobs = new List<JobOperationSuccess>();
            var failedJobs = new List<JobOperationFailure>();
            foreach (var job in request.Jobs)
            {
                // Every job gets a fresh id and starts Pending in both its processing and vault
                // state; every job is reported as successful, and failedJobs stays empty.
                var jobStatus = new JobStatus()
                {
                    BatchId = batchId.ToString(),
                    JobId = Guid.NewGuid().ToString(),
                    State = JobState.Pending,
                    VaultState = JobVaultState.Pending,
                    LastUpdated = DateTime.UtcNow
                };

                // The batch entry is created here when missing, so jobs can be added to an id that
                // CreateBatchAsync never issued or that CancelBatchAsync removed; batchStatuses is
                // not touched in that case.
                if (!jobStatuses.ContainsKey(batchId))
                {
                    jobStatuses.Add(batchId, new List<JobStatus>());
                }
                if (jobStatuses[batchId] == null)
                {
                    jobStatuses[batchId] = new List<JobStatus>();
                }

                jobStatuses[batchId].Add(jobStatus);



                successfulJobs.Add(new JobOperationSuccess()
                {
                    ObjVer = job.ObjVer,
                    JobId = jobStatus.JobId
                });

                if (!jobResults.ContainsKey(batchId))
                {
                    jobResults.Add(batchId, new List<JobResults>());
                }

                // The result is stored at once, before the job is Completed, and all jobs share
                // the same suggestions list instance read above. Example: adding 3 jobs to a new
                // batch makes GetBatchStatusAsync report BatchSize 3 right away.
                jobResults[batchId].Add(new JobResults()
                {
                    BatchId = batchId.ToString(),
                    JobId = jobStatus.JobId,
                    ObjVer = job.ObjVer,
                    Suggestions = mockJobResults,
                    ErrorCode = ExtractionErrorCode.None
                });
            }

            result.Success = true;
            result.SuccessfulJobs = successfulJobs;
            result.FailedJobs = failedJobs;
            result.HttpStatusCode = 200;

            // Not awaited: ProcessJobsAsync enumerates all jobs synchronously up to its first
            // await and completes them in the background after the delay, while this call returns
            // at once.
            _ = ProcessJobsAsync();

            return Task.FromResult(result);
        }

        public Task<CancelBatchResponse> CancelBatchAsync(CancelBatchRequest request, CancellationToken cancellationToken)
        {
            var response = GetMockValueFromNvs<CancelBatchResponse>(CancelBatchAsyncKey);
            if (response != null)
            {
                return Task.FromResult(response);
            }
            var batchId = Guid.Parse(request.BatchId);
            // Only the statuses and the batch record are dropped; results stay, so
            // GetJobResultsAsync keeps answering while status and batch-results calls return 400.
            // An unknown id still yields 200, because Remove and RemoveAll simply find nothing.
            jobStatuses.Remove(batchId);
            batchStatuses.RemoveAll(b => b.BatchId == request.BatchId);

            return Task.FromResult(new CancelBatchResponse()
            {
                HttpStatusCode = 200,
                Success = true
            });
        }

        public Task<CreateBatchResponse> CreateBatchAsync(CreateBatchRequest request, CancellationToken cancellationToken)
        {
            var response = GetMockValueFromNvs<CreateBatchResponse>(CreateBatchAsyncKey);
            if (response != null)
            {
                return Task.FromResult(response);
            }

            // New batch id; both dictionaries get empty lists, so status and results queries
            // succeed with zero jobs before any job is added.
            var batchId = Guid.NewGuid();
            var result = new CreateBatchResponse()
            {
                HttpStatusCode = 200,
                BatchId = batchId.ToString(),
                Success = true
            };

            batchStatuses.Add(new BatchStatus()
            {
                BatchId = batchId.ToString(),
                BatchSize = 0,
                JobStates = new Dictionary<JobState, int>(),
                JobVaultStates = new Dictionary<JobVaultState, int>(),
                LastUpdated = DateTime.UtcNow
            });

            jobResults.Add(batchId, new List<JobResults>());
            jobStatuses.Add(batchId, new List<JobStatus>());

            return Task.FromResult(result);
        }

        public Task<GetBatchResultsResponse> GetBatchResultsAsync(GetBatchResultsRequest request, CancellationToken cancellationToken)
        {
            var response = GetMockValueFromNvs<GetBatchResultsResponse>(GetBatchResultsAsyncKey);
            if (response != null)
            {
                return Task.FromResult(response);
            }

            var batchId = Guid.Parse(request.BatchId);
            // Existence requires entries in both jobResults and jobStatuses, because
            // CancelBatchAsync removes only the statuses.
            if (jobResults.ContainsKey(batchId) && jobStatuses.ContainsKey(batchId))
            {
                // Hands out at most Limit jobs that are still vault-Pending and moves them to
                // Fetched. A repeated call returns the next set rather than the same jobs. A
                // job comes back again only if ReportJobVaultStatusAsync sets it to Pending.
                var jobIds = jobStatuses[batchId]
                    .Where(x => x.VaultState == JobVaultState.Pending)
                    .Select(x => x.JobId)
                    .Take(request.Limit)
                    .ToList();

                // Every job whose id was picked is marked Fetched before the response is built.
                // Example: with Limit 2 and three pending jobs, the first call returns two, the
                // second one, and the third an empty list.
                foreach (var jobId in jobIds)
                {
                    foreach (var job in jobStatuses[batchId])
                    {
                        if (job.JobId == jobId)
                        {
                            job.VaultState = JobVaultState.Fetched;
                        }
                    }
                }

                // Results are selected by the picked job ids and keep the order in which they were
                // stored.
                return Task.FromResult(new GetBatchResultsResponse()
                {
                    HttpStatusCode = 200,
                    Success = true,
                    JobResults = jobResults[batchId].Where(x => jobIds.Contains(x.JobId)).ToList()
                });
            }
            else
            {
                // Unknown or cancelled batch: 400 with no results.
                return Task.FromResult(new GetBatchResultsResponse()
                {
                    HttpStatusCode = 400,
                    Success = false
                });
            }
        }

        public Task<GetBatchStatusResponse> GetBatchStatusAsync(GetBatchStatusRequest request, CancellationToken cancellationToken)
        {
            var response = GetMockValueFromNvs<GetBatchStatusResponse>(GetBatchStatusAsyncKey);
            if (response != null)
            {
                return Task.FromResult(response);
            }

            var batchId = Guid.Parse(request.BatchId);
            var result = new GetBatchStatusResponse();

            // BatchSize counts results, while the state counts come from jobStatuses.
            // PopulateJobStates reads jobStatuses[batchId] directly, so a cancelled batch is
            // reported as not existing.
            if (jobResults.ContainsKey(batchId) && jobStatuses.ContainsKey(batchId))
            {
                result.HttpStatusCode = 200;
                result.Success = true;
                // Example: three jobs, all Completed, one of them Fetched, give BatchSize 3,
                // JobStates {Completed: 3} and JobVaultStates {Pending: 2, Fetched: 1}; a state
                // that no job is in gets no key.
                result.BatchStatus = new BatchStatus()
                {
                    BatchId = request.BatchId,
                    BatchSize = jobResults.ContainsKey(batchId) ? jobResults[batchId].Count : 0,
                    JobStates = PopulateJobStates(batchId),
                    JobVaultStates = PopulateJobVaultStates(batchId),
                    LastUpdated = DateTime.UtcNow
                };
            }
            else
            {
                result.HttpStatusCode = 400;
                result.Success = false;
                // Even on failure a BatchStatus is returned, echoing the requested id with zero
                // size and empty counts.
                result.BatchStatus = new BatchStatus()
                {
                    BatchId = request.BatchId,
                    BatchSize = 0,
                    JobStates = new Dictionary<JobState, int>(),
                    JobVaultStates = new Dictionary<JobVaultState, int>(),
                    LastUpdated = DateTime.UtcNow
                };
            }

            return Task.FromResult(result);
        }

        public Task<GetJobResultsResponse> GetJobResultsAsync(GetJobResultsRequest request, CancellationToken cancellationToken)
        {
            var response = GetMockValueFromNvs<GetJobResultsResponse>(GetJobResultsAsyncKey);
            if (response != null)
            {
                return Task.FromResult(response);
            }

            var batchId = Guid.Parse(request.BatchId);
            // Looks only in jobResults, so jobs of a cancelled batch are still found here.
            if (jobResults.ContainsKey(batchId))
            {
                var job = jobResults[batchId].Find(x => x.JobId == request.JobId);
                if (job != null)
                {
                    return Task.FromResult(new GetJobResultsResponse()
                    {
                        HttpStatusCode = 200,
                        Success = true,
                        JobResults = job
                    });
                }
                else
                {
                    // A missing job keeps Success true and only the 404 code marks the miss, so
                    // callers must check HttpStatusCode.
                    return Task.FromResult(new GetJobResultsResponse()
                    {
                        HttpStatusCode = 404,
                        Success = true,
                        Message = "Job not found."
                    });
                }
            }

            return Task.FromResult(new GetJobResultsResponse()
            {
                HttpStatusCode = 400,
                Success = false,
                Message = "Batch does not exist."
            });
        }

        public Task<GetJobStatusResponse> GetJobStatusAsync(GetJobStatusRequest request, CancellationToken cancellationToken)
        {
            var response = GetMockValueFromNvs<GetJobStatusResponse>(GetJobStatusAsyncKey);
            if (response != null)
            {
                return Task.FromResult(response);
            }

            var batchId = Guid.Parse(request.BatchId);
            // Checks jobStatuses, so after CancelBatchAsync this returns 400 even though
            // GetJobResultsAsync still finds the job.
            if (jobStatuses.ContainsKey(batchId))
            {
                var job = jobStatuses[batchId].Find(x => x.JobId == request.JobId);
                if (job != null)
                {
                    return Task.FromResult(new GetJobStatusResponse()
                    {
                        HttpStatusCode = 200,
                        Success = true,
                        Status = job
                    });
                }
                else
                {
                    // As in GetJobResultsAsync, Success stays true alongside the 404.
                    return Task.FromResult(new GetJobStatusResponse()
                    {
                        HttpStatusCode = 404,
                        Success = true,
                        Message = "Job not found."
                    });
                }
            }

            return Task.FromResult(new GetJobStatusResponse()
            {
                HttpStatusCode = 400,
                Success = false,
                Message = "Batch does not exist."
            });
        }

        public Task<ReportJobVaultStatusResponse> ReportJobVaultStatusAsync(ReportJobVaultStatusRequest request, CancellationToken cancellationToken)
        {
            var response = GetMockValueFromNvs<ReportJobVaultStatusResponse>(ReportJobVaultStatusAsyncKey);
            if (response != null)
            {
                return Task.FromResult(response);
            }

            var result = new ReportJobVaultStatusResponse();
            var batchId = Guid.Parse(request.BatchId);
            if (jobStatuses.ContainsKey(batchId))
            {
                result.HttpStatusCode = 200;
                result.Success = true;

                var successfulJobs = new List<JobOperationSuccess>();
                // Each reported job id has to exist in the batch: Find returns null for an unknown
                // id, the assignment then throws and no response is returned. Setting a job back
                // to Pending lets GetBatchResultsAsync hand it out again.
                foreach (var jobStatusReport in request.JobVaultStatusReports)
                {
                    jobStatuses[batchId].Find(x => x.JobId.ToString()
                        == jobStatusReport.JobId).VaultState = jobStatusReport.VaultState;
                    successfulJobs.Add(new JobOperationSuccess()
                    {
                        JobId = jobStatusReport.JobId
                    });
                }
                // Every report is listed as successful; no failed list is set.
                result.SuccessfulJobs = successfulJobs;
            }
            else
            {
                result.HttpStatusCode = 400;
                result.Success = false;
                result.Message = "Batch ID does not exist.";
            }

            return Task.FromResult(result);
        }

        public Task<StartValueListOperationResponse> StartValueListOperationAsync(StartValueListOperationRequest request, CancellationToken cancellationToken)
        {
            var response = GetMockValueFromNvs<StartValueListOperationResponse>(StartValueListOperationAsyncKey);
            if (response != null)
            {
                return Task.FromResult(response);
            }

            // Without an override, each call returns a new OperationId that nothing records; the
            // value-list methods keep no state between calls.
            return Task.FromResult(new StartValueListOperationResponse()
            {
                HttpStatusCode = 200,
                Success = true,
                OperationId = Guid.NewGuid()
            });
        }

        public Task<EndValueListOperationResponse> EndValueListOperationAsync(EndValueListOperationRequest request, CancellationToken cancellationToken)
        {
            var response = GetMockValueFromNvs<EndValueListOperationResponse>(EndValueListOperationAsyncKey);
            if (response != null)
            {
                return Task.FromResult(response);
            }

            return Task.FromResult(new EndValueListOperationResponse()
            {
                HttpStatusCode = 200,
                Success = true
            });
        }

        public Task<ValueListIndexResponse> AddValueListItemsAsync(ValueListIndexRequest request, CancellationToken cancellationToken)
        {
            var response = GetMockValueFromNvs<ValueListIndexResponse>(AddValueListItemsAsyncKey);
            if (response != null)
            {
                return Task.FromResult(response);
            }

            // The simulated answer always carries an IndexTime of 100, whatever the request holds.
            return Task.FromResult(new ValueListIndexResponse()
            {
                HttpStatusCode = 200,
                Success = true,
                IndexTime = 100
            });
        }

        #endregion

        #region Private methods
        private T GetMockValueFromNvs<T>(string property)
        {
            try
            {
                // Reads the whole namespace on every call, so values changed in the vault take
                // effect on the next call; a missing key gives default(T), which is null for
                // response types and 0 for int.
                var namedValues = PermanentVault.NamedValueStorageOperations.GetNamedValues(MFNamedValueType.MFSystem, MockNvsNamespace);
                if (namedValues.Contains(property))
                {
                    // The stored value is cast to string and parsed with Json.NET; a value that is
                    // not a string makes the cast throw and invalid JSON makes DeserializeObject
                    // throw, and the catch passes both on unchanged.
                    return JsonConvert.DeserializeObject<T>((string)namedValues[property]);
                }
                else
                {
                    return default(T);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private async Task ProcessJobsAsync()
        {
            // A missing key and a stored 0 both give 0, which becomes 5 seconds; a stored 3 waits
            // 3 seconds.
            var processingDelaySeconds = GetMockValueFromNvs<int>(JobProcessingDelayKey);
            if (processingDelaySeconds == 0)
            {
                processingDelaySeconds = 5;
            }

            var tasks = new List<Task>();
            // Covers every job in every batch, not only the ones just added, so each
            // AddJobsToBatchAsync call completes earlier jobs again and refreshes their
            // LastUpdated. Only State changes; VaultState is left to GetBatchResultsAsync and
            // ReportJobVaultStatusAsync.
            foreach (var batch in jobStatuses)
            {
                foreach (var job in batch.Value)
                {
                    tasks.Add(Task.Run(async () =>
                    {
                        await Task.Delay(TimeSpan.FromSeconds(processingDelaySeconds));

                        job.State = JobState.Completed;
                        job.LastUpdated = DateTime.UtcNow;
                    }));
                }
            }

            await Task.WhenAll(tasks);
        }
        /// <summary>
        /// Counts jobs per processing state; callers check first that the batch exists, because
        /// indexing a missing key throws.
        /// </summary>
        private Dictionary<JobState, int> PopulateJobStates(Guid batchId)
        {
            var jobStates = new Dictionary<JobState, int>();

            foreach (var job in jobStatuses[batchId])
            {
                if (!jobStates.ContainsKey(job.State))
                {
                    jobStates[job.State] = 0;
                }
                jobStates[job.State]++;
            }

            return jobStates;
        }
        /// <summary>
        /// Counts jobs per vault state in the same way; a state with no jobs has no key rather than
        /// a 0.
        /// </summary>
        private Dictionary<JobVaultState, int> PopulateJobVaultStates(Guid batchId)
        {
            var jobVaultStates = new Dictionary<JobVaultState, int>();

            foreach (var job in jobStatuses[batchId])
            {
                if (!jobVaultStates.ContainsKey(job.VaultState))
                {
                    jobVaultStates[job.VaultState] = 0;
                }
                jobVaultStates[job.VaultState]++;
            }

            return jobVaultStates;
        }
        #endregion
    }
}
