/*
 * Names the batch whose status snapshot is requested, by BatchId.
 */
namespace CyviRel.AinoMetadataClient.Model.Batch
{
    public class GetBatchStatusRequest : BaseRequest
    {
        public string BatchId { get; set; }
    }
}
