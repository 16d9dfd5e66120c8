/*
 * Request that identifies one batch by its BatchId, plus the base version.
 */
namespace CyviRel.AinoMetadataClient.Model.Batch
{
    public class GetBatchReportRequest : BaseRequest
    {
        public string BatchId { get; set; }
    }
}
