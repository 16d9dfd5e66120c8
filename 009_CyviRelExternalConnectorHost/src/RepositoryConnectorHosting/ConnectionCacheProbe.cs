namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    /// <summary>
    /// Provides special access to <see cref="ConnectionCache"/> for test purposes.
    /// </summary>
    public class ConnectionCacheProbe
    {
        /// <summary>
        /// Test-only access to the cache; it adds no behaviour of its own.
        /// </summary>
        ConnectionCache cache;

        internal ConnectionCacheProbe(ConnectionCache cache)
        {
            this.cache = cache;
        }

        /// <summary>
        /// Checks that a connection is available in the cache.
        /// </summary>
        public bool TryGetConnection(string connectionId, out StoredConnection connection)
        {
            // Same rules as the cache: only a connection that is responsive and can open sessions
            // is returned.
            return this.cache.TryGetConnection(connectionId, out connection);
        }
    }
}
