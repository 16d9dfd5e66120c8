/*
 * Names the batch to cancel by the BatchId from batch creation.
 */
namespace CyviRel.AinoMetadataClient.Model.Batch
{
    public class CancelBatchRequest : BaseRequest
    {
        public string BatchId { get; set; }
    }
}
