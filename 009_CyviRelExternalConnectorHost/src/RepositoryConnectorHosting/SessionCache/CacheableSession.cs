using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.Extensibility.ExternalRepositories;
using System;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.SessionCache
{
    /// <summary>
    /// Provides caching of <see cref="IRepositorySession"/>.
    /// Can provide <see cref="IRepositorySession"/>.
    /// </summary>
    public class CacheableSession
    {
        /// <summary>
        /// Stores the generation (indicates a particular version of the connection settings).
        /// </summary>
        public int Generation { get; }
        /// <summary>
        /// Stored instance of <see cref="IRepositorySession"/>
        /// </summary>
        public RemoteRef<IRepositorySession> Session { get; }

        /// <summary>
        /// Stored instance of <see cref="IAuthenticationDataStore"/>
        /// </summary>
        private RemoteRef<IAuthenticationDataStore> storeHandle = default;

        /// <summary>
        /// The age of the session.
        /// </summary>
        public TimeSpan SessionAge
        {
            // Measured from construction in UTC, so returning a session to the cache does not
            // reset its age.
            get => DateTime.UtcNow - Created;
        }

        /// <summary>
        /// Timestamp when the session was created (i.e does not update when the session gets updated.
        /// </summary>
        private DateTime Created { get; }

        /// <summary>
        /// Constructs a new instance of <see cref="CacheableSession"/>
        /// </summary>
        /// <param name="generation">The connection generation.</param>
        /// <param name="sessionHandle">The <see cref="IRepositorySession"/> (stored remote).</param>
        /// <param name="storeHandle">The <see cref="IAuthenticationDataStore"/> (stored remote).</param>
        public CacheableSession(int generation, RemoteRef<IRepositorySession> sessionHandle, RemoteRef<IAuthenticationDataStore> storeHandle)
        {
            this.Generation = generation;
            this.Session = sessionHandle;
            this.Created = DateTime.UtcNow;
            // The store handle is kept alongside the session so both live and die with the same
            // cache entry.
            this.storeHandle = storeHandle;
        }
    }
}
