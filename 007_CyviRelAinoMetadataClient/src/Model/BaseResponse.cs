/*
 * Holds the outcome fields that every response model here inherits.
 */
namespace CyviRel.AinoMetadataClient.Model
{
    public abstract class BaseResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int HttpStatusCode { get; set; }
    }
}
