/*
 * Wraps one BatchStatus snapshot alongside the base outcome fields.
 */
namespace CyviRel.AinoMetadataClient.Model.Batch
{
    public class GetBatchStatusResponse : BaseResponse
    {
        public BatchStatus BatchStatus { get; set; }
    }
}
