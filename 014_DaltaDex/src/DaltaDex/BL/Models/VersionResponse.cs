/*
 * Wraps one string Value as a version reply.
 */
namespace DaltaDex.BL.Models
{
    public class VersionResponse
    {
        public string Value { get; set; }
    }
}
