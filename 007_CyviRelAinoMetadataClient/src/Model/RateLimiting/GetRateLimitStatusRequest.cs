/*
 * Has no fields beyond the base version field.
 */
namespace CyviRel.AinoMetadataClient.Model.RateLimiting
{
    public class GetRateLimitStatusRequest : BaseRequest
    {

    }
}
