using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.Extensibility.Hosting;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.SessionCache
{
    /// <summary>
    /// Probes the <see cref="RepositorySessionCache" /> in order to verify the login to a vault has been done successfully. This will trigger crawling
    /// if the login / user association has been deferred. This class only answers if there is a session in the cache, and does not actually acquires
    /// a session.
    /// </summary>
    public class SessionCacheProbe
    {
        /// <summary>
        /// The cache to probe.
        /// </summary>
        private RepositorySessionCache sessionCache;

        /// <summary>
        /// Initializes a new instance of <see cref="SessionCacheProbe"/>.
        /// </summary>
        /// <param name="cacheToProbe">The cache to probe.</param>
        internal SessionCacheProbe(RepositorySessionCache cacheToProbe)
        {
            this.sessionCache = cacheToProbe;
        }

        /// <summary>
        /// Gets a value indicating whether the cache has a session for a user.
        /// </summary>
        /// <param name="ctx">The call context.</param>
        /// <param name="connectionId">The connection ID.</param>
        /// <returns>Probe result of <see cref="RepositorySessionCache.HasSessionContext(CallContext, string)"/>.</returns>
        public bool HasSessionForUser(CallContext ctx, string connectionId)
        {
            // Can throw ConnectorException from resolving the user; credentials may be removed
            // before that exception propagates.
            return this.sessionCache.HasSessionContext(ctx, connectionId);
        }
    }
}
