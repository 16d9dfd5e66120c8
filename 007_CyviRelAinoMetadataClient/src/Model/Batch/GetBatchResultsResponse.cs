/*
 * JobResults starts as an empty list, so a reply without that field yields no entries rather than
 * null.
 */
using CyviRel.AinoMetadataClient.Model.Job;
using System.Collections.Generic;

namespace CyviRel.AinoMetadataClient.Model.Batch
{
    public class GetBatchResultsResponse : BaseResponse
    {
        public List<JobResults> JobResults { get; set; } = new List<JobResults>();
    }
}
