/*
 * Asks for a batch's job results; Limit is 100 unless set.
 */
namespace CyviRel.AinoMetadataClient.Model.Batch
{
    public class GetBatchResultsRequest : BaseRequest
    {
        public string BatchId { get; set; }
        public int Limit { get; set; } = 100;
    }
}
