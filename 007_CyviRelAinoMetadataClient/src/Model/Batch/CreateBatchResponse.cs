/*
 * Returns the BatchId that all later batch and job requests carry.
 */
namespace CyviRel.AinoMetadataClient.Model.Batch
{
    public class CreateBatchResponse : BaseResponse
    {
        public string BatchId { get; set; }
    }
}
