/*
 * Holds only a class-level logger and declares no methods.
 */
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;

namespace CyviRel.AinoMetadata
{
    public static class UserGroupMembershipValidator
    {
        private static readonly ILogger logger = LogManager.GetLogger(typeof(UserGroupMembershipValidator));

        
    }
}
