using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.Hosting.ExternalRepositories;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using ExtensionAuthenticationSpecialUserType = CyviRel.Common.Types.ExtensionAuthenticationSpecialUserType;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.SessionCache
{
    /// <summary>
    /// Provides caching of repository sessions of a single user.
    /// </summary>
    public class RepositorySessionsOfUser
    {
        /// <summary>
        /// Not referenced in this class; the limit actually applied comes from the caller of
        /// AddSessionToCache.
        /// </summary>
        private const int MaxCachedInstancesPerConnection = 10;


        /// <summary>
        /// Stores a SessionCache container
        /// with session instances and generations.
        /// </summary>
        private ConcurrentDictionary<string, SessionCache> sessionCaches = new ConcurrentDictionary<string, SessionCache>();

        private RepositoryConnectorHost host;

        /// <summary>
        /// Stores the user authentication.
        /// </summary>
        private EffectiveUser User { get; }

        /// <summary>
        /// Constructs a new instance of <see cref="RepositorySessionsOfUser"/>
        /// </summary>
        /// <param name="user"></param>
        public RepositorySessionsOfUser(EffectiveUser user, RepositoryConnectorHost host)
        {
            this.User = user;
            this.host = host;
        }




        /// <summary>
        /// Provides a repository session
        /// </summary>
        /// <param name="effectiveUser">The effective user</param>
        /// <param name="context">The context.</param>
        /// <returns>Session instance and generation ID</returns>
        public CacheableSession GetSession(ExtendedEffectiveUser effectiveUser, CallContext ctx, ConnectionContext context)
        {
            SessionCache sessionCache = GetSessionCacheForConnection(effectiveUser, ctx, context.Id);

            // Expired sessions met while taking are disposed, so null means a new session must be
            // opened.
            var sessionTuple = sessionCache.TakeSession(context.Connection.MaxCachedSessionAge);

            if(sessionTuple == null)
            {
                var authenticationResult = AuthenticationHelper.ForUser(
                    effectiveUser,
                    ctx,
                    context.Id, 
                    context.Connection, 
                    this.host, 
                    userConfiguration =>
                    {
                        return context.Connection.Open(userConfiguration);
                    },
                    NullResult.Retry);

                // The session is wrapped as a remote reference before any further calls are made
                // on it.
                var sessionLocal = RemoteRef.Wrap(authenticationResult.Result);

                if(effectiveUser.IsAuthenticationRequired)
                {
                    

                    // Checks whether a server-level extension authentication exists for this
                    // connection, using the background call context rather than the caller's.
                    bool hasServerAuth = this.host.ServerVaultDataAccess.IsExtensionAuthenticationSet(
                        CallContext.Background.CallInformation,
                        ExtensionAuthenticationSpecialUserType.EAUT_SERVER,
                        context.Id);

                    // Groups are updated on every login in EveryLogin mode. In SyncWithServerLogin
                    // mode they are skipped only when group replication is on, the session is an
                    // IUserDataSource and server authentication is set.
                    bool canReplicateGroups = context.Connection.Declaration.AssociationOptions.LoginGroupAssociation == LoginGroupAssociation.EveryLogin
                                    || (context.Connection.Declaration.AssociationOptions.LoginGroupAssociation == LoginGroupAssociation.SyncWithServerLogin
                                        && !(context.Connection.Declaration.AssociationOptions.GroupReplication
                                        && (sessionLocal.Target is IUserDataSource) && hasServerAuth));

                    var request = new HostUserDataRequest()
                        .SetUserInfo(RequestPartUsage.Update)
                        .SetGroupMemberships(canReplicateGroups ? RequestPartUsage.Update : RequestPartUsage.None);

                    // The request always updates user info; group memberships are requested only
                    // when canReplicateGroups is true.
                    UserData user = RemoteCallControl.Extended(() => sessionLocal.Target.GetCurrentUserData(request));

                    // Only anonymous users have authentication data written back, and only when
                    // the helper asked for it.
                    if(effectiveUser.UserType == ExtensionAuthenticationSpecialUserType.EAUT_ANONYMOUS && authenticationResult.UpdateAuthenticationDataToCache)
                    {
                        string userName = user.UserInfo.UserName;
                        ctx.AddOrUpdateExtensionAuthentication(
                            effectiveUser.UserId,
                            effectiveUser.UserType,
                            context.Id,
                            userName,
                            authenticationResult.AuthenticationResponse);
                    }

                    // Handle mapping our VAULT user to the external user.
                    // This is a no-op if this happens to be a login by the vault service user.
                    if(context.Connection.Declaration.AssociationOptions.LoginUserAssociation &&
                        context.Connection.Declaration.AuthenticationMode == ExtensionAuthenticationMode.Combined
                        && effectiveUser.UserType == ExtensionAuthenticationSpecialUserType.EAUT_ANONYMOUS)
                    {
                        CyviRel.Common.Types.RepositoryAclSubject subject = new CyviRel.Common.Types.RepositoryAclSubject()
                        {
                            RepositoryDisplayName = context.Connection.Declaration.DisplayName,
                            RepositoryName = context.Id,
                            RepositorySubjectId = user.Identity.Id,
                            RepositorySubjectName = user.UserInfo.UserName,
                            RepositorySubjectType = CyviRel.Common.Types.Acl.AccessControlEntrySubjectType.ACSST_USER
                        };
                        // Stays null when memberships are absent or group replication is not
                        // allowed, so only the user itself is associated.
                        List<CyviRel.Common.Types.RepositoryAclSubject> memberships = null;
                        // Primary User Groups and User UserMemberships are embedded in the UserData we already had, just project relevant parts.
                        if(user.Memberships != null && canReplicateGroups)
                        {
                            memberships = user.Memberships.UserGroups.Select(ug => new CyviRel.Common.Types.RepositoryAclSubject()
                            {
                                RepositoryDisplayName = context.Connection.Declaration.DisplayName,
                                RepositoryName = context.Id,
                                RepositorySubjectId = ug.Identity.Id,
                                RepositorySubjectName = ug.Name,
                                RepositorySubjectType = CyviRel.Common.Types.Acl.AccessControlEntrySubjectType.ACSST_USER_GROUP
                            }).ToList();
                        }
                        this.host.ServerVaultDataAccess.AssociateUser(
                            ctx.CallInformation,
                            context.Id,
                            subject,
                            memberships);

                    }
                }
                // The new session is stamped with the container's current generation. If the cache
                // is invalidated before the session is returned, AddSession disposes it instead of
                // caching it.
                sessionTuple = new CacheableSession(sessionCache.Generation, sessionLocal, authenticationResult.StoreHandle);
            }

            return sessionTuple;
        }

        /// <summary>
        /// Returns or creates the session cache container of the connection.
        /// </summary>
        /// <param name="connectionId"></param>
        /// <returns></returns>
        public SessionCache GetSessionCacheForConnection(EffectiveUser effectiveUser, CallContext ctx, string connectionId)
        {
            // The user we are storing sessions must be the same as claimed in the parameters.
            if(
                effectiveUser.UserType != this.User.UserType ||
                (effectiveUser.UserType == ExtensionAuthenticationSpecialUserType.EAUT_ANONYMOUS && effectiveUser.UserId != this.User.UserId))
            {
                throw new InvalidOperationException("Cannot take repository session from the cache of another user.");
            }
            // A connection seen for the first time starts at generation 0.
            return this.sessionCaches.GetOrAdd(connectionId, (key) =>
            {
                // Create a new cache container for sessions and store with 0 as generation.
                return new SessionCache(generation: 0);
            }
            );
        }

        /// <summary>
        /// Returns a session to cache.
        /// </summary>
        /// <param name="connectionId"></param>
        /// <param name="session">The session to store</param>
        /// <param name="maxCachedSessionCount">Configuration setting, how many sessions are maximum retained in the cache</param>
        /// <param name="maxCachedSessionAge">Configuration setting, what is the maximum age of the instances (dispose older ones to release resources)</param>
        public void AddSessionToCache(string connectionId, CacheableSession session, int maxCachedSessionCount, TimeSpan maxCachedSessionAge)
        {
            StoredConnection connection = null;

            // If the connection is no longer known to the host, the session falls through to
            // disposal below instead of being cached.
            if(this.host.TryGetConnection(connectionId, out connection))
            {
                this.sessionCaches.GetOrAdd(connectionId, (key) =>
                {
                    // Create a new cache container for sessions and store with 0 as generation.
                    return new SessionCache(generation: 0);
                }
                ).AddSession(session: session, maxCachedSessionCount: maxCachedSessionCount, maxCachedSessionAge: maxCachedSessionAge);
                // Clearing the local makes the Dispose call below a no-op once the session has
                // been handed to the cache.
                session = null; // Keep in the cache.
            }

            (session as IDisposable)?.Dispose();
        }

        /// <summary>
        /// Gets the count of cached sessions.
        /// </summary>
        /// <param name="connectionId"></param>
        /// <returns></returns>
        public int GetSessionCount(string connectionId)
        {
            SessionCache cache = null;
            if(this.sessionCaches.TryGetValue(connectionId, out cache))
            {
                return cache.SessionCount;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Invalidates the cache by incrementing generation and disposing old sessions
        /// (as we cannot be sure if they have been disposed or not and the new sessions added to
        /// cache should be based on different connection credentials which may become invalid too soon).
        /// </summary>
        public void InvalidateCachedSessions(string connectionId)
        {
            // Serializes invalidations so two concurrent calls cannot both base their new
            // generation on the same old container.
            lock(this.sessionCaches)
            {
                SessionCache existingCache = null;
                if(this.sessionCaches.TryGetValue(connectionId, out existingCache))
                {
                    // Replacing the container, rather than clearing it, makes sessions stamped
                    // with the old generation fail the generation check in AddSession.
                    SessionCache newCache = new SessionCache(generation: existingCache.Generation + 1);
                    if(!this.sessionCaches.TryUpdate(connectionId, newCache, existingCache))
                    {
                        // Should never happen
                        throw new ApplicationException("Session cache update failed for connection " + connectionId + ".");
                    }
                    // Disposal happens after the swap, so no new taker can receive a session from
                    // the old container.
                    existingCache.DisposeOldSessions();
                }
            }
        }
        /// <summary>
        /// Represents a cache of <see cref="IRepositorySession"/> for a single user (of type EAUT_OTHER).
        /// </summary>
        /// <remarks>All cached sessions are returned back to the server application domain to be disposed on behalf of us.
        /// </remarks>
        public class SessionCache
        {
            /// <summary>
            /// Gets the configuration generation of the cached sessions.
            /// </summary>
            public int Generation { get; private set; }

            /// <summary>
            /// Gets the number of cached sessions.
            /// </summary>
            public int SessionCount => Sessions.Count();

            /// <summary>
            /// Concurrent bag of the cached sessions.
            /// </summary>
            private ConcurrentBag<CacheableSession> Sessions { get; } = new ConcurrentBag<CacheableSession>();

            /// <summary>
            /// Constructs a new instance of <see cref="SessionCache"/>.
            /// </summary>
            /// <param name="generation"></param>
            public SessionCache(int generation)
            {
                this.Generation = generation;
            }

            /// <summary>
            /// Adds a session to this cache.
            /// </summary>
            /// <param name="session"></param>
            /// <param name="maxCachedSessionCount"></param>
            /// <param name="maxCachedSessionAge"></param>
            public void AddSession(CacheableSession session, int maxCachedSessionCount, TimeSpan maxCachedSessionAge)
            {
                // A session is kept only if its generation matches, the bag is under the cap and
                // the session is younger than the max age. Otherwise it is dropped, e.g. with a
                // cap of 8 the ninth return is disposed.
                if(Generation == session.Generation && SessionCount < maxCachedSessionCount && session.SessionAge < maxCachedSessionAge)
                {
                    Sessions.Add(session);
                }
                else
                {
                    (session as IDisposable)?.Dispose();
                }
            }

            /// <summary>
            /// Takes one session from the cache and returns it with it's generation ID.
            /// Disposes the old instances encountered along the way.
            /// </summary>
            /// <returns></returns>
            public CacheableSession TakeSession(TimeSpan maxAge)
            {
                CacheableSession session;
                // Keeps taking until a young enough session turns up; each expired one is disposed
                // along the way.
                while(Sessions.TryTake(out session))
                {
                    if(session.SessionAge >= maxAge)
                    {
                        (session.Session?.Target as IDisposable)?.Dispose();
                        // Cleared so an expired last item is not returned when the bag runs out.
                        session = null;
                    }
                    else
                    {
                        break;
                    }
                }
                return session;
            }

            /// <summary>
            /// Disposes the old sessions in this cache. To be called after we increment the generation of the cache and don't want to use the old sessions anymore (they
            /// may be disposed already from the outside!).
            /// </summary>
            public void DisposeOldSessions()
            {
                CacheableSession session = null;
                while(Sessions.TryTake(out session))
                {
                    try
                    {
                        (session.Session?.Target as IDisposable)?.Dispose();
                    }
                    catch(Exception)
                    {
                        // Next time we will not get to those instances anymore
                        // Swallow the exception.
                    }
                }
            }
        }
    }
}
