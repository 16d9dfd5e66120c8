/*
 * Adds no fields; only the base outcome fields report the cancel.
 */
namespace CyviRel.AinoMetadataClient.Model.Batch
{
    public class CancelBatchResponse : BaseResponse
    {
    }
}
