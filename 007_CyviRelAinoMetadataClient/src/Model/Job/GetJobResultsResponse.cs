/*
 * Carries the JobResults of the single job requested.
 */
namespace CyviRel.AinoMetadataClient.Model.Job
{
    public class GetJobResultsResponse : BaseResponse
    {
        public JobResults JobResults { get; set; }
    }
}
