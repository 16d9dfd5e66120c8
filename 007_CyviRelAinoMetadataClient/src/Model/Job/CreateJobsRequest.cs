/*
 * Adds the listed jobs to the batch named by BatchId.
 */
using System.Collections.Generic;

namespace CyviRel.AinoMetadataClient.Model.Job
{
    public class CreateJobsRequest : BaseRequest
    {
        public string BatchId { get; set; }
        public List<Job> Jobs { get; set; }
    }
}
