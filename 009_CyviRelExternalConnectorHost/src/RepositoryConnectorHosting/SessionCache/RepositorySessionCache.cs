using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Extensibility.Hosting.ExternalRepositories;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using ExtensionAuthenticationSpecialUserType = CyviRel.Common.Types.ExtensionAuthenticationSpecialUserType;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.SessionCache
{
    /// <summary>
    /// Provides caching of repository sessions.
    /// </summary>
    public class RepositorySessionCache
    {
        /// <summary>
        /// The host whose connections the cached sessions belong to.
        /// </summary>
        public RepositoryConnectorHost Host { get; }

        /// <summary>
        /// Provides caching of user repository sessions
        /// Maintains a queue of sessions per user authentication
        /// </summary>
        private readonly ConcurrentDictionary<EffectiveUser, RepositorySessionsOfUser> repositorySessionsByUser = new ConcurrentDictionary<EffectiveUser, RepositorySessionsOfUser>();

        /// <summary>
        /// Constructs a new instance of <see cref="RepositorySessionCache"/> and subscribes to the host events
        /// that invalidate cached sessions.
        /// </summary>
        /// <param name="host">The host.</param>
        internal RepositorySessionCache(RepositoryConnectorHost host)
        {
            this.Host = host;
            // Both handlers stay subscribed for the life of the host events; nothing here
            // unsubscribes them.
            this.Host.Events.ConnectionStatusChanged += HandleConnectionStatusUpdate;
            this.Host.Events.UserAuthenticationChanged += HandleUserAuthenticationUpdate;
        }

        /// <summary>
        /// Removes the sessions of a user from the cache.
        /// </summary>
        /// <param name="user">The user authentication.</param>
        /// <param name="sessionsOfUser">The sessions of user.</param>
        /// <returns><c>true</c> if successful; <c>false</c> otherwise.</returns>
        internal bool TryRemoveSessionsOfUser(EffectiveUser user, out RepositorySessionsOfUser sessionsOfUser)
        {
            return this.repositorySessionsByUser.TryRemove(user, out sessionsOfUser);
        }

        /// <summary>
        /// Restores the sessions of a user to the cache.
        /// </summary>
        /// <param name="user">The user to restore.</param>
        /// <param name="sessionsOfUser">The sessions of the user.</param>
        /// <returns><c>true</c> if successful; <c>false</c> otherwise.</returns>
        internal bool TryRestoreSessionsOfUser(EffectiveUser user, RepositorySessionsOfUser sessionsOfUser)
        {
            return this.repositorySessionsByUser.TryAdd(user, sessionsOfUser);
        }

        /// <summary>
        /// Gets (or creates) the <see cref="RepositorySessionsOfUser"/> object.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <returns>New or existing <see cref="RepositorySessionsOfUser"/>.</returns>
        private RepositorySessionsOfUser GetSessionsOfUser(EffectiveUser user)
        {
            // GetOrAdd may run the factory more than once under contention, but only one container
            // is stored per user.
            return this.repositorySessionsByUser.GetOrAdd(user, identity => new RepositorySessionsOfUser(identity, Host));
        }

        /// <summary>
        /// Gets a session, creates one if there is no cached session. Returns handle to the session 
        /// wrapped in an element that can be used to return the session back to the cache once it is done.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="ctx">The MFW call context.</param>
        /// <param name="connection">The stored connection.</param>
        /// <returns>Handle to repository session.</returns>
        public CacheableSession GetSession(ExtendedEffectiveUser user, CallContext ctx, ConnectionContext connection)
        {
            return GetSessionsOfUser(user).GetSession(user, ctx, connection);
        }

        /// <summary>
        /// Return a session to cache.
        /// </summary>
        /// <param name="user">The user authentication to use.</param>
        /// <param name="connectionId">The connection ID.</param>
        /// <param name="session">The session to cache.</param>
        /// <param name="maxCachedSessionAge">The maximum lifetime of the session.</param>
        public void ReturnSessionToCache(EffectiveUser user, string connectionId, CacheableSession session, TimeSpan maxCachedSessionAge)
        {
            RepositorySessionsOfUser sessionsOfUser = GetSessionsOfUser(user);

            // Per-user-type caps: anonymous 8, server 16, other and internal 64. An unknown type
            // throws before anything is cached, so the session is neither cached nor disposed
            // here.
            int maxCachedSessionCount = 8;
            switch (user.UserType)
            {
                case ExtensionAuthenticationSpecialUserType.EAUT_ANONYMOUS:
                    maxCachedSessionCount = 8;
                    break;
                case ExtensionAuthenticationSpecialUserType.EAUT_SERVER:
                    maxCachedSessionCount = 16;
                    break;
                case ExtensionAuthenticationSpecialUserType.EAUT_OTHER:
                case ExtensionAuthenticationSpecialUserType.EAUT_INTERNAL:
                    maxCachedSessionCount = 64;
                    break;
                default:
                    throw new ArgumentException("UserType");
            }

            sessionsOfUser.AddSessionToCache(connectionId, session, maxCachedSessionCount, maxCachedSessionAge);
        }

        /// <summary>
        ///  Probe result of <see cref="SessionCacheProbe.HasSessionForUser(CallContext, string)"/>.
        /// </summary>
        public bool HasSessionContext(CallContext ctx, string connectionId)
        {
            // Declared outside the try so the catch block can still reach whatever was resolved
            // before the failure.
            StoredConnection connection = null;
            ExtendedEffectiveUser user = null;
            try
            {
                connection = this.Host.GetConnection(connectionId, false);

                if(connection == null)
                {
                    return false;
                }

                // Resolving the user can itself throw ConnectorException, in which case user is
                // still null when the catch runs.
                user = AuthenticationHelper.ResolveEffectiveUser(ctx, connectionId, connection.CacheableConnection, DenyUserInteraction.No, ExplicitLogin.No, null);

                RepositorySessionsOfUser sessionsOfUser = null;
                if(this.repositorySessionsByUser.TryGetValue(user, out sessionsOfUser))
                {
                    // Only counts idle sessions sitting in the cache; sessions currently taken out
                    // are not counted.
                    return sessionsOfUser.GetSessionCount(connectionId) > 0;
                }

                return false;
            }
            catch(ConnectorException e)
            {
                // Credentials are removed only when the helper judges the failure to be a
                // credential problem; the exception is rethrown either way.
                if(AuthenticationHelper.CanRemoveInvalidCredentials(user, e))
                {
                    AuthenticationHelper.RemoveInvalidCredentials(ctx, user, connectionId, connection?.CacheableConnection, this.Host);
                }

                throw;
            }
        }

        /// <summary>
        /// Invalidates the cache by incrementing generation and disposing old sessions
        /// (as we cannot be sure if they have been disposed or not and the new sessions added to
        /// cache should be based on different connection credentials which may become invalid too soon).
        /// </summary>
        private void InvalidateCachedSessions(string connectionId)
        {
            // Invalidate all cached sessions for this connection ID. This scenario is needed if a vault connection 
            // has changed and the new connection has the same connection ID as the old one.
            foreach(var sessions in this.repositorySessionsByUser)
            {
                sessions.Value.InvalidateCachedSessions(connectionId);
            }
        }

        /// <summary>
        /// Invalidates the cached sessions of a user. This is needed when the user authentication has changed.
        /// (even if the change was deemed valid).
        /// </summary>
        /// <param name="connectionId"></param>
        /// <param name="user"></param>
        private void InvalidateCachedSessionsOfUser(string connectionId, EffectiveUser user)
        {
            RepositorySessionsOfUser sessions = null;
            // A user with no cached sessions has nothing to invalidate, so no container is created
            // for them.
            if(this.repositorySessionsByUser.TryGetValue(user, out sessions))
            {
                sessions.InvalidateCachedSessions(connectionId);
            }
        }

        /// <summary>
        /// Invalidates the cached sessions of a connection when its status changes.
        /// </summary>
        /// <param name="source">The event source.</param>
        /// <param name="args">The event arguments.</param>
        private void HandleConnectionStatusUpdate(object source, ConnectionStatusEventArgs args)
        {
            switch(args.Reason)
            {
                case ConnectionStatusEventArgs.StatusChange.ConfigurationUpdated:
                case ConnectionStatusEventArgs.StatusChange.Invalidated:
                    InvalidateCachedSessions(args.ConnectionId);
                    break;
                default:
                    // Any status other than Updated or Removed throws out of the event handler
                    // into whoever raised the event.
                    throw new NotImplementedException(string.Format("Reason: {0}", args.Reason));
            }
        }

        /// <summary>
        /// Invalidates the cached sessions of a user when the user authentication changes.
        /// </summary>
        /// <param name="source">The event source.</param>
        /// <param name="args">The event arguments.</param>
        private void HandleUserAuthenticationUpdate(object source, UserAuthenticationChangeEventArgs args)
        {
            // Only that user's sessions for that connection are dropped; other users keep theirs.
            InvalidateCachedSessionsOfUser(args.ConnectionId, args.User);
        }
    }
}
