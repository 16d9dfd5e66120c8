/*
 * Splits job outcomes into failures and successes; both lists start empty, so a reply that omits
 * either field yields no entries instead of null.
 */
using System.Collections.Generic;

namespace CyviRel.AinoMetadataClient.Model.Job
{
    public class CreateJobsResponse : BaseResponse
    {
        public IEnumerable<JobOperationFailure> FailedJobs { get; set; } = new List<JobOperationFailure>();
        public IEnumerable<JobOperationSuccess> SuccessfulJobs { get; set; } = new List<JobOperationSuccess>();
    }
}
