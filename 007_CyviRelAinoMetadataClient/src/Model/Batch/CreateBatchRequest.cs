/*
 * Starts a batch from a BatchConfiguration sent to the create endpoint.
 */
namespace CyviRel.AinoMetadataClient.Model.Batch
{
    public class CreateBatchRequest : BaseRequest
    {
        public BatchConfiguration Configuration { get; set; }
    }
}
