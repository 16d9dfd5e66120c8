/*
 * Returns the rate limiter's Statistics object as Status.
 */
using CyviRel.ServerBackends.RateLimiter.Client;

namespace CyviRel.AinoMetadataClient.Model.RateLimiting
{
    public class GetRateLimitStatusResponse : BaseResponse
    {
        public Statistics Status { get; set; }
    }
}
