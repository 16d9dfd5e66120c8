/*
 * Identifies one job by its BatchId together with its JobId.
 */
namespace CyviRel.AinoMetadataClient.Model.Job
{
    public class GetJobResultsRequest : BaseRequest
    {
        public string BatchId { get; set; }

        public string JobId { get; set; }
    }
}
