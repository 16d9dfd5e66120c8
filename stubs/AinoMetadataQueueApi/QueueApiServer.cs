// Stand-in for the cloud metadata-queue API (see README), which can't be had: an HttpListener on 127.0.0.1 answering
// the routes the metadata client (007) calls. It logs in callers whose API key it was given, keeps the batches and
// jobs it is sent, works each job after a delay (its suggestions are computed from the job itself: the batch's
// configured properties filled from the job's files and from the value-list items it was sent), hands out each
// finished job's results once, takes the vault states reported back, counts inquiries against a quota and keeps
// value-list operations.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using CyviRel.AinoMetadataClient.Model;
using CyviRel.AinoMetadataClient.Model.Batch;
using CyviRel.AinoMetadataClient.Model.Job;
using CyviRel.AinoMetadataClient.Model.RateLimiting;
using CyviRel.AinoMetadataClient.Model.ValueList;
using CyviRel.AinoMetadataClient.Serialization;
using CyviRel.ServerBackends.Common.Model;
using CyviRel.ServerBackends.RateLimiter.Client;
using Newtonsoft.Json;

namespace AinoMetadataQueueApi
{
	public sealed class QueueApiServer : IDisposable
	{
		private class StoredJob
		{
			public JobStatus Status;
			public Job Job;
			public DateTime ReadyAt;
			public JobResults Results;
		}

		private class StoredBatch
		{
			public string BatchId;
			public BatchConfiguration Configuration;
			public List<StoredJob> Jobs = new List<StoredJob>();
			public bool Cancelled;
		}

		private readonly HttpListener listener = new HttpListener();
		private readonly JsonSerializerSettings settings = new AinoMetadataJsonSerializerSettings();
		private readonly object syncRoot = new object();
		private readonly Dictionary<string, StoredBatch> batches = new Dictionary<string, StoredBatch>();
		private readonly HashSet<string> tokens = new HashSet<string>();
		// Value list ID: item ID: name, as the value-list operations sent them.
		private readonly Dictionary<int, Dictionary<int, string>> valueListItems = new Dictionary<int, Dictionary<int, string>>();
		private readonly HashSet<Guid> openOperations = new HashSet<Guid>();
		private readonly DateTime billingPeriodStart = DateTime.UtcNow.Date;
		private long inquiries;
		private DateTime lastInquiry = DateTime.MinValue;
		private Task loop;

		/// <param name="port">Port on 127.0.0.1.</param>
		/// <param name="apiKeys">The API keys a login is accepted with.</param>
		/// <param name="maxInquiries">The subscription's quota of jobs per billing period.</param>
		/// <param name="jobDelay">How long a job takes to be worked.</param>
		public QueueApiServer(int port, IEnumerable<string> apiKeys, long maxInquiries, TimeSpan jobDelay)
		{
			Port = port;
			ApiKeys = new HashSet<string>(apiKeys);
			MaxInquiries = maxInquiries;
			JobDelay = jobDelay;
			listener.Prefixes.Add($"http://127.0.0.1:{port}/");
		}

		public int Port { get; }
		public HashSet<string> ApiKeys { get; }
		public long MaxInquiries { get; }
		public TimeSpan JobDelay { get; }
		public string Endpoint => $"http://127.0.0.1:{Port}";

		/// <summary>The value-list items sent, by value list ID and item ID.</summary>
		public Dictionary<int, Dictionary<int, string>> ValueListItems
		{
			get { lock (syncRoot) return valueListItems.ToDictionary(p => p.Key, p => new Dictionary<int, string>(p.Value)); }
		}

		/// <summary>The jobs kept, with their states.</summary>
		public List<JobStatus> Jobs
		{
			get { lock (syncRoot) return batches.Values.SelectMany(b => b.Jobs).Select(j => j.Status).ToList(); }
		}

		/// <summary>The object version of the job.</summary>
		public ObjVer ObjVerOf(JobStatus job)
		{
			lock (syncRoot)
				return batches[job.BatchId].Jobs.First(j => j.Status.JobId == job.JobId).Job.ObjVer;
		}

		public void Start()
		{
			listener.Start();
			loop = Task.Run(Listen);
		}

		public void Dispose()
		{
			listener.Close();
			try { loop?.Wait(5000); } catch (AggregateException) { }
		}

		private async Task Listen()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await listener.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				_ = Task.Run(() => Handle(context));
			}
		}

		private void Handle(HttpListenerContext context)
		{
			var response = context.Response;
			try
			{
				var request = context.Request;
				var path = request.Url.AbsolutePath.TrimEnd('/');
				string body;
				using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
					body = reader.ReadToEnd();
				if (path == "/up")
				{
					Answer(response, 200, "OK");
					return;
				}
				if (path == "/login")
				{
					var login = request.ContentType?.StartsWith("application/json") == true
						? JsonConvert.DeserializeObject<Dictionary<string, string>>(body)
						: HttpUtility.ParseQueryString(body).AllKeys.Where(k => k != null).ToDictionary(k => k, k => HttpUtility.ParseQueryString(body)[k]);
					if (!login.TryGetValue("apiKey", out var key) || key == null || !ApiKeys.Contains(key))
					{
						Answer(response, 401, "Unauthorized");
						return;
					}
					var token = Guid.NewGuid().ToString("N");
					lock (syncRoot)
						tokens.Add(token);
					Answer(response, 200, token);
					return;
				}
				var authorization = request.Headers["Authorization"];
				bool known;
				lock (syncRoot)
					known = authorization != null && authorization.StartsWith("Bearer ") && tokens.Contains(authorization.Substring(7));
				if (!known)
				{
					Answer(response, 401, "Unauthorized");
					return;
				}
				var query = request.QueryString;
				string Query(string name) => query.AllKeys.Where(k => k != null && k.Equals(name, StringComparison.OrdinalIgnoreCase)).Select(k => query[k]).FirstOrDefault();
				T Body<T>() => JsonConvert.DeserializeObject<T>(body, settings);
				object result;
				switch (request.HttpMethod + " " + path)
				{
					case "POST /batch/create": result = CreateBatch(Body<CreateBatchRequest>()); break;
					case "POST /job/create": result = CreateJobs(Body<CreateJobsRequest>()); break;
					case "POST /batch/cancel": result = CancelBatch(Body<CancelBatchRequest>()); break;
					case "POST /job/report": result = Report(Body<ReportJobVaultStatusRequest>()); break;
					case "GET /batch/status": result = BatchStatusOf(Query("BatchId")); break;
					case "GET /batch/results": result = BatchResults(Query("BatchId"), int.TryParse(Query("Limit"), out var limit) ? limit : 100); break;
					case "GET /job/status": result = JobStatusOf(Query("BatchId"), Query("JobId")); break;
					case "GET /job/results": result = JobResultsOf(Query("BatchId"), Query("JobId")); break;
					case "GET /ratelimit/status": result = RateLimit(); break;
					case "POST /valuelistitem/start": result = StartOperation(); break;
					case "POST /valuelistitem/create": result = AddItems(Body<ValueListIndexRequest>()); break;
					case "POST /valuelistitem/end": result = EndOperation(Body<EndValueListOperationRequest>()); break;
					default:
						Answer(response, 404, "Not found");
						return;
				}
				var baseResponse = (BaseResponse)result;
				Answer(response, baseResponse.HttpStatusCode == 0 ? 200 : baseResponse.HttpStatusCode, JsonConvert.SerializeObject(result, settings));
			}
			catch (Exception e)
			{
				try { Answer(response, 500, e.Message); } catch (Exception) { }
			}
		}

		private static void Answer(HttpListenerResponse response, int status, string text)
		{
			var bytes = Encoding.UTF8.GetBytes(text);
			response.StatusCode = status;
			response.ContentType = text.StartsWith("{") ? "application/json" : "text/plain";
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
			response.Close();
		}

		private static T Failure<T>(int status, string message) where T : BaseResponse, new() =>
			new T { Success = false, HttpStatusCode = status, Message = message };

		private CreateBatchResponse CreateBatch(CreateBatchRequest request)
		{
			var batch = new StoredBatch { BatchId = Guid.NewGuid().ToString(), Configuration = request.Configuration ?? new BatchConfiguration() };
			lock (syncRoot)
				batches[batch.BatchId] = batch;
			return new CreateBatchResponse { Success = true, HttpStatusCode = 200, BatchId = batch.BatchId };
		}

		private CreateJobsResponse CreateJobs(CreateJobsRequest request)
		{
			lock (syncRoot)
			{
				if (request.BatchId == null || !batches.TryGetValue(request.BatchId, out var batch) || batch.Cancelled)
					return Failure<CreateJobsResponse>(404, $"Batch '{request.BatchId}' not found.");
				var failed = new List<JobOperationFailure>();
				var succeeded = new List<JobOperationSuccess>();
				foreach (var job in request.Jobs ?? new List<Job>())
				{
					if (inquiries >= MaxInquiries)
					{
						failed.Add(new JobOperationFailure { ObjVer = job.ObjVer, Message = "Rate limit reached.", Retryable = true });
						continue;
					}
					inquiries++;
					lastInquiry = DateTime.UtcNow;
					var stored = new StoredJob
					{
						Job = job,
						ReadyAt = DateTime.UtcNow + JobDelay,
						Status = new JobStatus { BatchId = batch.BatchId, JobId = Guid.NewGuid().ToString(), State = JobState.Queued, VaultState = JobVaultState.Pending, LastUpdated = DateTime.UtcNow }
					};
					batch.Jobs.Add(stored);
					succeeded.Add(new JobOperationSuccess { JobId = stored.Status.JobId, ObjVer = job.ObjVer });
				}
				return new CreateJobsResponse { Success = failed.Count == 0, HttpStatusCode = 200, FailedJobs = failed, SuccessfulJobs = succeeded };
			}
		}

		private CancelBatchResponse CancelBatch(CancelBatchRequest request)
		{
			lock (syncRoot)
			{
				if (request.BatchId == null || !batches.TryGetValue(request.BatchId, out var batch))
					return Failure<CancelBatchResponse>(404, $"Batch '{request.BatchId}' not found.");
				batch.Cancelled = true;
				foreach (var job in batch.Jobs.Where(j => j.Status.State == JobState.Queued || j.Status.State == JobState.InProgress))
				{
					job.Status.State = JobState.Cancelled;
					job.Status.LastUpdated = DateTime.UtcNow;
				}
				return new CancelBatchResponse { Success = true, HttpStatusCode = 200 };
			}
		}

		/// <summary>Works the batch's jobs that are due (under the lock).</summary>
		private void Advance(StoredBatch batch)
		{
			foreach (var job in batch.Jobs.Where(j => (j.Status.State == JobState.Queued || j.Status.State == JobState.InProgress) && j.ReadyAt <= DateTime.UtcNow))
			{
				job.Results = Work(batch, job);
				job.Status.State = job.Results.ErrorCode == ExtractionErrorCode.None ? JobState.Completed : JobState.Failed;
				job.Status.LastUpdated = DateTime.UtcNow;
			}
			foreach (var job in batch.Jobs.Where(j => j.Status.State == JobState.Queued && j.ReadyAt - JobDelay < DateTime.UtcNow))
				job.Status.State = JobState.InProgress;
		}

		/// <summary>The job's suggestions: each configured property (for the job's class) filled from the job.</summary>
		private JobResults Work(StoredBatch batch, StoredJob job)
		{
			var files = (job.Job.Files ?? Enumerable.Empty<ObjectFile>()).ToList();
			var results = new JobResults { BatchId = batch.BatchId, JobId = job.Status.JobId, ObjVer = job.Job.ObjVer, ErrorCode = ExtractionErrorCode.None };
			if (files.Count == 0)
			{
				results.ErrorCode = ExtractionErrorCode.NoText;
				results.ErrorMessage = "The object has no files to read.";
				return results;
			}
			var properties = (batch.Configuration.Properties ?? Enumerable.Empty<PropertyDescription>())
				.Where(p => p.ClassRestrictionIds == null || !p.ClassRestrictionIds.Any() || p.ClassRestrictionIds.Contains(job.Job.ClassId)).ToList();
			if (properties.Count == 0)
			{
				results.ErrorCode = ExtractionErrorCode.NoProperties;
				results.ErrorMessage = "No properties to extract.";
				return results;
			}
			var text = string.Join(" ", files.Select(f => f.Title));
			var suggestions = new List<PropertySuggestion>();
			foreach (var property in properties)
			{
				var suggestion = new PropertySuggestion { Id = property.Id, Name = property.Name, DataType = property.DataType, ContentType = property.ContentType, ValueListId = property.ValueListId, Confidence = 0.9 };
				switch (property.DataType)
				{
					case PropertyDataType.Text:
					case PropertyDataType.MultiLineText:
						suggestion.TextData = files[0].Title;
						suggestion.Reasoning = "The title of the object's first file.";
						break;
					case PropertyDataType.Integer:
						suggestion.IntegerData = files.Count;
						suggestion.Reasoning = "The number of the object's files.";
						break;
					case PropertyDataType.Real:
						suggestion.RealData = files.Sum(f => f.Size);
						suggestion.Reasoning = "The size of the object's files.";
						break;
					case PropertyDataType.Boolean:
						suggestion.BooleanData = files.Any(f => f.Size > 0);
						suggestion.Reasoning = "Whether the object's files hold anything.";
						break;
					case PropertyDataType.Lookup:
					case PropertyDataType.MultiValueLookup:
						if (property.ValueListId == null || !valueListItems.TryGetValue(property.ValueListId.Value, out var items))
							continue;
						var match = items.Where(i => !string.IsNullOrEmpty(i.Value) && text.IndexOf(i.Value, StringComparison.OrdinalIgnoreCase) >= 0)
							.OrderByDescending(i => i.Value.Length).Select(i => (int?)i.Key).FirstOrDefault();
						if (match == null)
							continue;
						suggestion.ValueListItemId = match;
						suggestion.Reasoning = $"The item '{items[match.Value]}' is named in the object's files.";
						break;
					default:
						continue;
				}
				suggestions.Add(suggestion);
			}
			results.Suggestions = suggestions;
			results.PromptTokens = text.Length / 4 + 1;
			results.CompletionTokens = suggestions.Count * 10;
			results.Completion = JsonConvert.SerializeObject(suggestions, settings);
			return results;
		}

		private GetBatchStatusResponse BatchStatusOf(string batchId)
		{
			lock (syncRoot)
			{
				if (batchId == null || !batches.TryGetValue(batchId, out var batch))
					return Failure<GetBatchStatusResponse>(404, $"Batch '{batchId}' not found.");
				Advance(batch);
				return new GetBatchStatusResponse
				{
					Success = true,
					HttpStatusCode = 200,
					BatchStatus = new BatchStatus
					{
						BatchId = batch.BatchId,
						BatchSize = batch.Jobs.Count,
						JobStates = batch.Jobs.GroupBy(j => j.Status.State).ToDictionary(g => g.Key, g => g.Count()),
						JobVaultStates = batch.Jobs.GroupBy(j => j.Status.VaultState).ToDictionary(g => g.Key, g => g.Count()),
						LastUpdated = batch.Jobs.Count == 0 ? DateTime.UtcNow : batch.Jobs.Max(j => j.Status.LastUpdated)
					}
				};
			}
		}

		/// <summary>The results of finished jobs not yet handed out (at most the limit); they are Fetched from then on.</summary>
		private GetBatchResultsResponse BatchResults(string batchId, int limit)
		{
			lock (syncRoot)
			{
				if (batchId == null || !batches.TryGetValue(batchId, out var batch))
					return Failure<GetBatchResultsResponse>(404, $"Batch '{batchId}' not found.");
				Advance(batch);
				var ready = batch.Jobs.Where(j => j.Results != null && j.Status.VaultState == JobVaultState.Pending).Take(Math.Max(limit, 0)).ToList();
				foreach (var job in ready)
				{
					job.Status.VaultState = JobVaultState.Fetched;
					job.Status.LastUpdated = DateTime.UtcNow;
				}
				return new GetBatchResultsResponse { Success = true, HttpStatusCode = 200, JobResults = ready.Select(j => j.Results).ToList() };
			}
		}

		private StoredJob FindJob(string batchId, string jobId) =>
			batchId != null && batches.TryGetValue(batchId, out var batch) ? batch.Jobs.FirstOrDefault(j => j.Status.JobId == jobId) : null;

		private GetJobStatusResponse JobStatusOf(string batchId, string jobId)
		{
			lock (syncRoot)
			{
				if (batchId != null && batches.TryGetValue(batchId, out var batch))
					Advance(batch);
				var job = FindJob(batchId, jobId);
				return job == null ? Failure<GetJobStatusResponse>(404, $"Job '{jobId}' not found.") : new GetJobStatusResponse { Success = true, HttpStatusCode = 200, Status = job.Status };
			}
		}

		private GetJobResultsResponse JobResultsOf(string batchId, string jobId)
		{
			lock (syncRoot)
			{
				if (batchId != null && batches.TryGetValue(batchId, out var batch))
					Advance(batch);
				var job = FindJob(batchId, jobId);
				if (job == null)
					return Failure<GetJobResultsResponse>(404, $"Job '{jobId}' not found.");
				return new GetJobResultsResponse { Success = job.Results != null, HttpStatusCode = 200, JobResults = job.Results, Message = job.Results == null ? "The job is not finished." : null };
			}
		}

		private ReportJobVaultStatusResponse Report(ReportJobVaultStatusRequest request)
		{
			lock (syncRoot)
			{
				var failed = new List<JobOperationFailure>();
				var succeeded = new List<JobOperationSuccess>();
				foreach (var report in request.JobVaultStatusReports ?? new List<JobVaultStatus>())
				{
					var job = FindJob(request.BatchId, report.JobId);
					if (job == null)
					{
						failed.Add(new JobOperationFailure { JobId = report.JobId, Message = "Job not found.", Retryable = false });
						continue;
					}
					job.Status.VaultState = report.VaultState;
					job.Status.LastUpdated = DateTime.UtcNow;
					succeeded.Add(new JobOperationSuccess { JobId = report.JobId, ObjVer = job.Job.ObjVer });
				}
				return new ReportJobVaultStatusResponse { Success = failed.Count == 0, HttpStatusCode = 200, FailedJobs = failed, SuccessfulJobs = succeeded };
			}
		}

		private GetRateLimitStatusResponse RateLimit()
		{
			lock (syncRoot)
				return new GetRateLimitStatusResponse
				{
					Success = true,
					HttpStatusCode = 200,
					Status = new Statistics("subscription", inquiries, MaxInquiries, billingPeriodStart, lastInquiry,
						billingPeriodStart.AddMonths(1), TimeSpan.FromMinutes(1), MaxInquiries)
				};
		}

		private StartValueListOperationResponse StartOperation()
		{
			var id = Guid.NewGuid();
			lock (syncRoot)
				openOperations.Add(id);
			return new StartValueListOperationResponse { Success = true, HttpStatusCode = 200, OperationId = id };
		}

		private ValueListIndexResponse AddItems(ValueListIndexRequest request)
		{
			var started = DateTime.UtcNow;
			lock (syncRoot)
			{
				if (!openOperations.Contains(request.OperationId))
					return Failure<ValueListIndexResponse>(404, $"Operation '{request.OperationId}' not started.");
				foreach (var item in request.ValueListItems ?? Enumerable.Empty<ValueListItem>())
				{
					if (!valueListItems.TryGetValue(item.ValueListId, out var items))
						valueListItems[item.ValueListId] = items = new Dictionary<int, string>();
					items[item.ValueListItemId] = item.Name;
				}
			}
			return new ValueListIndexResponse { Success = true, HttpStatusCode = 200, IndexTime = (long)(DateTime.UtcNow - started).TotalMilliseconds };
		}

		private EndValueListOperationResponse EndOperation(EndValueListOperationRequest request)
		{
			lock (syncRoot)
				return openOperations.Remove(request.OperationId)
					? new EndValueListOperationResponse { Success = true, HttpStatusCode = 200 }
					: Failure<EndValueListOperationResponse>(404, $"Operation '{request.OperationId}' not started.");
		}
	}
}
