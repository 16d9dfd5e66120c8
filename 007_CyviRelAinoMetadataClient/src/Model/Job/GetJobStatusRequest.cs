/*
 * Identifies one job by its BatchId and JobId for a status lookup.
 */
namespace CyviRel.AinoMetadataClient.Model.Job
{
    public class GetJobStatusRequest : BaseRequest
    {
        public string BatchId { get; set; }
        public string JobId { get; set; }
    }
}
