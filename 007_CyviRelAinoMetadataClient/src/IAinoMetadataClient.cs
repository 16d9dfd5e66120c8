/*
 * Defines the contract that AinoMetadataHttpClient implements, so callers can depend on the
 * interface rather than on the HTTP class. Each member takes one request model derived from
 * BaseRequest and a cancellation token, and it returns a task of the matching BaseResponse
 * subtype. The members fall into batch, job, rate-limit and value-list groups. The BatchId from
 * CreateBatchAsync links the batch and job groups, and the OperationId from
 * StartValueListOperationAsync links the value-list calls.
 */
using CyviRel.AinoMetadataClient.Model;
using CyviRel.AinoMetadataClient.Model.Batch;
using CyviRel.AinoMetadataClient.Model.Job;
using CyviRel.AinoMetadataClient.Model.RateLimiting;
using CyviRel.AinoMetadataClient.Model.ValueList;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.AinoMetadataClient
{
    public interface IAinoMetadataClient
    {
        // Batch
        Task<CreateBatchResponse> CreateBatchAsync(CreateBatchRequest request, CancellationToken cancellationToken);
        Task<CreateJobsResponse> AddJobsToBatchAsync(CreateJobsRequest request, CancellationToken cancellationToken);
        Task<CancelBatchResponse> CancelBatchAsync(CancelBatchRequest request, CancellationToken cancellationToken);
        Task<GetBatchStatusResponse> GetBatchStatusAsync(GetBatchStatusRequest request, CancellationToken cancellationToken);

        // Job
        Task<GetJobStatusResponse> GetJobStatusAsync(GetJobStatusRequest request, CancellationToken cancellationToken);
        Task<ReportJobVaultStatusResponse> ReportJobVaultStatusAsync(ReportJobVaultStatusRequest request, CancellationToken cancellationToken);
        Task<GetBatchResultsResponse> GetBatchResultsAsync(GetBatchResultsRequest request, CancellationToken cancellationToken);
        Task<GetJobResultsResponse> GetJobResultsAsync(GetJobResultsRequest request, CancellationToken cancellationToken);

        /// <summary>
        /// Its request has no fields beyond the base version, so the rate-limit status is not tied
        /// to any batch or job.
        /// </summary>
        Task<GetRateLimitStatusResponse> GetRateLimitStatusAsync(GetRateLimitStatusRequest request, CancellationToken cancellationToken);

        // ValueList
        Task<StartValueListOperationResponse> StartValueListOperationAsync(StartValueListOperationRequest request, CancellationToken cancellationToken);
        Task<ValueListIndexResponse> AddValueListItemsAsync(ValueListIndexRequest request, CancellationToken cancellationToken);
        Task<EndValueListOperationResponse> EndValueListOperationAsync(EndValueListOperationRequest request, CancellationToken cancellationToken);
    }
}
