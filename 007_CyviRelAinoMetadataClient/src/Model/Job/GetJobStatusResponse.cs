/*
 * Wraps one JobStatus alongside the base outcome fields.
 */
namespace CyviRel.AinoMetadataClient.Model.Job
{
    public class GetJobStatusResponse : BaseResponse
    {
        public JobStatus Status { get; set; }
    }
}
