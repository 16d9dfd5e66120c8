/*
 * Implements IAinoMetadataClient over HTTP. Each method forwards its request object to one fixed
 * path through the base class's PostJsonAsync or GetJsonAsync, passes the caller's cancellation
 * token through, and returns the typed response task. The constructor first rebuilds the
 * configuration so that a JSON serializer setting is always present. The calls form id-linked
 * flows: CreateBatchAsync yields a BatchId, and the job creation, status, results, report and
 * cancel requests carry that BatchId.
 */
using CyviRel.AinoMetadataClient.Model;
using CyviRel.AinoMetadataClient.Model.Batch;
using CyviRel.AinoMetadataClient.Model.Job;
using CyviRel.AinoMetadataClient.Model.RateLimiting;
using CyviRel.AinoMetadataClient.Model.ValueList;
using CyviRel.AinoMetadataClient.Serialization;
using CyviRel.ServerBackends.Client.Http;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.AinoMetadataClient
{
    public class AinoMetadataHttpClient : AbstractClient, IAinoMetadataClient
    {
        /// <summary>  
        /// Constructor.  
        /// </summary>
        /// <param name="configuration">The configuration to use with this client.</param>  
        public AinoMetadataHttpClient(HttpClientConfiguration configuration)
            : base(ApplyAinoMetadataSerializationSettings(configuration))
        {

        }

        /// <summary>
        /// Builds a new configuration and leaves the caller's unchanged, copying the listed
        /// connection fields one by one. Any HttpClientConfiguration member not named here keeps
        /// its default, so a member added to that type must also be copied here to reach the base
        /// class. Caller-supplied JsonSerializerSettings are kept as given, so the fallback below
        /// applies only when that member is null.
        /// </summary>
        private static HttpClientConfiguration ApplyAinoMetadataSerializationSettings(HttpClientConfiguration configuration)
        {
            return new HttpClientConfiguration
            {
                // copy common http related fields from the original configuration 
                Endpoint = configuration.Endpoint, 
                VaultGuid = configuration.VaultGuid, 
                ClientId = configuration.ClientId, 
                ClientSecret = configuration.ClientSecret, 
                ApiKey = configuration.ApiKey, 
                Timeout = configuration.Timeout, 
                RequestHeaders = configuration.RequestHeaders,
                SerialNumber=configuration.SerialNumber,
                CloudManagementApiServerGuid = configuration.CloudManagementApiServerGuid,

                // fall back to Aino Metadata custom settings (camelcase, string enums etc.) when none are given
                JsonSerializerSettings = configuration.JsonSerializerSettings ?? new AinoMetadataJsonSerializerSettings()
            };
        }

        /// <summary>
        /// The create, cancel, report and value-list calls use PostJsonAsync, while the status,
        /// results and rate-limit lookups use GetJsonAsync; every call passes the same true flag
        /// ahead of the token.
        /// </summary>
        public Task<CreateBatchResponse> CreateBatchAsync(
            CreateBatchRequest request,
            CancellationToken cancellationToken)
        {
            return PostJsonAsync<CreateBatchRequest, CreateBatchResponse>("/batch/create", request, true, cancellationToken);
        }

        public Task<CreateJobsResponse> AddJobsToBatchAsync(
            CreateJobsRequest request,
            CancellationToken cancellationToken)
        {
            return PostJsonAsync<CreateJobsRequest, CreateJobsResponse>("/job/create", request, true, cancellationToken);
        }

        public Task<CancelBatchResponse> CancelBatchAsync(
            CancelBatchRequest request,
            CancellationToken cancellationToken)
        {
            return PostJsonAsync<CancelBatchRequest, CancelBatchResponse>("/batch/cancel", request, true, cancellationToken);
        }

        public Task<GetBatchResultsResponse> GetBatchResultsAsync(
            GetBatchResultsRequest request,
            CancellationToken cancellationToken)
        {
            // The request's Limit is 100 unless the caller sets another value.
            return GetJsonAsync<GetBatchResultsRequest, GetBatchResultsResponse>("/batch/results", request, true, cancellationToken);
        }

        public Task<GetBatchStatusResponse> GetBatchStatusAsync(
            GetBatchStatusRequest request,
            CancellationToken cancellationToken)
        {
            return GetJsonAsync<GetBatchStatusRequest, GetBatchStatusResponse>("/batch/status", request, true, cancellationToken);
        }

        public Task<GetJobResultsResponse> GetJobResultsAsync(
            GetJobResultsRequest request,
            CancellationToken cancellationToken)
        {
            return GetJsonAsync<GetJobResultsRequest, GetJobResultsResponse>("/job/results", request, true, cancellationToken);
        }

        public Task<GetJobStatusResponse> GetJobStatusAsync(
            GetJobStatusRequest request,
            CancellationToken cancellationToken)
        {
            return GetJsonAsync<GetJobStatusRequest, GetJobStatusResponse>("/job/status", request, true, cancellationToken);
        }

        public Task<ReportJobVaultStatusResponse> ReportJobVaultStatusAsync(
            ReportJobVaultStatusRequest request,
            CancellationToken cancellationToken)
        {
            // Sends one JobVaultState per JobId for the given batch; the response sorts outcomes
            // per job, and each failure carries a Retryable flag.
            return PostJsonAsync<ReportJobVaultStatusRequest, ReportJobVaultStatusResponse>("/job/report", request, true, cancellationToken);
        }

        public Task<GetRateLimitStatusResponse> GetRateLimitStatusAsync(
            GetRateLimitStatusRequest request,
            CancellationToken cancellationToken)
        {
            return GetJsonAsync<GetRateLimitStatusRequest, GetRateLimitStatusResponse>("/ratelimit/status", request, true, cancellationToken);
        }

        public Task<StartValueListOperationResponse> StartValueListOperationAsync(
            StartValueListOperationRequest request,
            CancellationToken cancellationToken)
        {
            // Opens a value-list operation; the returned OperationId is what the
            // AddValueListItemsAsync and EndValueListOperationAsync requests then carry.
            return PostJsonAsync<StartValueListOperationRequest, StartValueListOperationResponse>("/valuelistitem/start", request, true, cancellationToken);
        }

        public Task<ValueListIndexResponse> AddValueListItemsAsync(
            ValueListIndexRequest request, 
            CancellationToken cancellationToken)
        {
            return PostJsonAsync<ValueListIndexRequest, ValueListIndexResponse>("/valuelistitem/create", request, true, cancellationToken);
        }

        public Task<EndValueListOperationResponse> EndValueListOperationAsync(
            EndValueListOperationRequest request,
            CancellationToken cancellationToken)
        {
            return PostJsonAsync<EndValueListOperationRequest, EndValueListOperationResponse>("/valuelistitem/end", request, true, cancellationToken);
        }
    }
}
