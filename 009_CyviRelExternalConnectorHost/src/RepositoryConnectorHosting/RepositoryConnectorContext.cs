using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.SessionCache;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    /// <summary>
    /// A context (an object held for the duration of an M-Files API call)
    /// containing references to the session and provider of the connection.
    /// </summary>
    public sealed class RepositoryConnectorContext : IDisposable
    {
		/// <summary>
		/// The underlying context providing information about the connection.
		/// </summary>
		ConnectionContext ConnectionContext { get; set; }

		/// <summary>
		/// Caching provider.
		/// </summary>
		RepositorySessionCache Cache { get; set; }

		/// <summary>
		/// Holder for the session, including pool management information.
		/// </summary>
		CacheableSession CacheableSession { get; set; }
        /// <summary>
        /// Null once Close has run, since Close clears the holder; Close uses this to detect a
        /// second call.
        /// </summary>
        public IRepositorySession Session => this.CacheableSession?.Session?.Target;

        /// <summary>
        /// The user to which this context has been authenticated to.
        /// This may differ from the connection's default user.
        /// </summary>
        EffectiveUser SessionUser { get; set; }

        /// <summary>
        /// Call context
        /// </summary>
        public CallContext CallContext { get; }

		/// <summary>
		/// Indicates whether this RepositoryConnectorContext is "detached", meaning that closing it will not
		/// return the session to the cache (it will not attempt to downgrade its connection level to "Standard"
		/// and return it to the cache).
		/// </summary>
		public bool IsDetached { get; set; }

		/// <summary>
		/// Indicates whether the user of the session can see all objects in the repository.
		/// </summary>
		/// <remarks>
		/// In case the session user is an administrator user, the user might not be able to see all objects.
		/// </remarks>
		public bool CanUserSeeAllObjects { get; private set; }

        /// <summary>
        /// Gets if the session belongs to user that does have all permissions, including ObjectPermissions.
        /// If user does not have authority to all permissions, a separate session must be used to get those
        /// permissions.
        /// </summary>
        public bool UseDedicatedContextForPermissions { get; private set; }

		/// <summary>
		/// Built per context from the connection's declaration and info; used to turn filtered
		/// objects into not-found responses.
		/// </summary>
		public ObjectFilter ObjectFilter { get; private set; }

		public RepositoryConnectorHost Host => Cache.Host;

        #region SetupContext

        public RepositoryConnectionContext ConnectionOpContext { get; }

        /// <summary>
        /// Takes a pooled session for the user. The caller owns the returned context and must Close
        /// it to give the session back to the pool.
        /// </summary>
        public static RepositoryConnectorContext CreateContext(ExtendedEffectiveUser effectiveUser, CallContext ctx, ConnectionContext connection, RepositorySessionCache sessionCache, INativeConverter nativeConverter)
		{
            CacheableSession session = sessionCache.GetSession(effectiveUser, ctx, connection);
            return new RepositoryConnectorContext(connection, effectiveUser, session, sessionCache, nativeConverter, ctx);
        }

        /// <summary>
        /// Drains every session currently pooled for the user on this connection, wrapping each in
        /// its own context. A null take is skipped, so the result can be shorter than the count
        /// seen at the start.
        /// </summary>
        public static IList<RepositoryConnectorContext> GetAllExistingContextsByUser(EffectiveUser effectiveUser, CallContext ctx, ConnectionContext connection, RepositorySessionsOfUser sessions, RepositorySessionCache sessionCache, INativeConverter nativeConverter)
        {
	        RepositorySessionsOfUser.SessionCache sessionCacheForUser = sessions.GetSessionCacheForConnection(effectiveUser, ctx, connection.Id);
	        IList<RepositoryConnectorContext> contexts = new List<RepositoryConnectorContext>();
	        while (sessionCacheForUser.SessionCount > 0)
	        {
		        // The wait is unbounded, so this only returns once a session is handed out or the
		        // cache yields null.
		        CacheableSession session = sessionCacheForUser.TakeSession(TimeSpan.MaxValue);
				if (session != null)
					contexts.Add(new RepositoryConnectorContext(connection, effectiveUser, session, sessionCache, nativeConverter, ctx));
	        }

            return contexts;
		}

		private RepositoryConnectorContext(ConnectionContext connection, EffectiveUser sessionUser, CacheableSession session, RepositorySessionCache providers, INativeConverter nativeConverter, CallContext callContext)
        {
            // Every context must hold a session; Close relies on a null session meaning "already
            // closed".
            if (session == null) throw new ArgumentNullException(nameof(session));
            ConnectionContext = connection;
            this.CallContext = callContext;

            Cache = providers;
            ConnectionInfo = Connection.GetConnectionInfo();
            SessionUser = sessionUser;
            CacheableSession = session;

            // Only background-user calls are treated as seeing every object.
            CanUserSeeAllObjects = callContext.IsBackgroundUser();
            // When not every account can read all permissions, permissions come from a second
            // context authenticated as the permissions user.
            UseDedicatedContextForPermissions = !this.ConnectionInfo.AccountCapabilities.AnyAccountCanFetchAllPermissions;

			this.Declaration = RemoteRef.Wrap( Connection.Declaration );
			this.ObjectFilter = new ObjectFilter(connection.Id, this.Declaration, ConnectionInfo);
			// Built last because it reads ConnectionId, Connection and Host, which depend on the
			// fields set above.
			this.ConnectionOpContext = new RepositoryConnectionContext(this.ConnectionId, this.Connection, this.Host, callContext);
		}
        #endregion

        public IServerVaultDataAccess ServerAccess => CallContext.ServerAccess;

		public INativeConverter NativeConverter => this.ConnectionOpContext.NativeConverter;

		public RemoteRef<RepositoryConnectorDeclaration> Declaration { get; private set; }

		public MappedRepositoryConnectorDeclaration MappedDeclaration => this.Connection.MappedDeclaration;

		/// <summary>
		/// Gets the connection information, including (but not limited to) its state and connection settings.
		/// </summary>
		/// <remarks>
		/// <para>Returned value may be a snapshot and may be outdated. Returned value is thread-unsafe: using it
		/// from background thread may result in an inconsistent view.</para>
		/// </remarks>
		public CacheableConnection Connection => this.ConnectionContext.Connection;

		public ConnectionInfo ConnectionInfo { get; private set; }

		public string ConnectionId => this.ConnectionContext.Id;

		public bool ImplementsFolderSource => this.Session is IFolderSource;

		public CyviRel.Common.Types.ClientCapabilities ClientCapabilities => this.CallContext.CallInformation.ClientCapabilities;

		/// <summary>
		/// Resolves the user for the given call without user interaction or explicit login, then
		/// takes a pooled session for that user on this same connection.
		/// </summary>
		public RepositoryConnectorContext CreateContext(CallContext ctx)
        {
            ExtendedEffectiveUser effectiveUser = AuthenticationHelper.ResolveEffectiveUser(ctx, ConnectionId, Connection, DenyUserInteraction.Yes, ExplicitLogin.No, null);
            CacheableSession session = Cache.GetSession(effectiveUser, ctx, this.ConnectionContext);
            return new RepositoryConnectorContext(this.ConnectionContext, effectiveUser, session, Cache, this.NativeConverter, ctx);
        }

        public RepositoryConnectorContext CreateContextForFetchingPermissions()
        {
            try
            {
                // Authenticates as the call's permissions identity rather than the current session
                // user.
                return CreateContext(CallContext.Permissions);
            }
            catch (ConnectorException connectorException)
            {
                // A wrong password or missing account for the permissions identity is reported as
                // access denied; other connector errors pass through unchanged.
                if (connectorException.HasErrorOfType(ErrorType.InvalidPassword, ErrorType.NotFound))
                    throw new AccessDeniedException(ErrorStrings.AuthenticatingPermissionsContextFailed, connectorException);
                throw;
            }
        }

        public IIconProvider AcquireResourceProvider()
        {
            var provider = Session as IIconProvider;
            if (provider == null)
                throw new NotSupportedException(Session.GetType().Name + " is not a resource provider.");
            return provider;
        }

        public IFolderSource AcquireFolderSource()
        {
		    var provider = Session as IFolderSource;
		    if (provider == null)
			    throw new NotSupportedException(Session.GetType().Name + " is not a folder source.");
		    return provider;
        }

        public IObjectController AcquireObjectController()
        {
            var provider = this.Session as IObjectController;
            // A session that cannot change objects makes the connection read-only for this
            // operation.
            if (provider == null)
                throw new System.Data.ReadOnlyException();
            return provider;
        }

		public bool UseLegacyCompatibilityModeForLocationDataIssue()
        {
            return this.ConnectionContext.UseLegacyCompatibilityModeForLocationDataIssue();
        }

		/// <summary>
		/// Closes this context and returns its session back to the session pool.
		/// </summary>
		public void Close()
        {
            // A second Close throws instead of returning the same session to the pool twice.
            if (Session == null)
                throw new InvalidOperationException("The context provider context has been closed already.");

            // A detached context shares its session with another context, so only the non-detached
            // one returns it to the pool.
            if (!IsDetached)
            {
                // Return the session to the cache
                Cache.ReturnSessionToCache(SessionUser, ConnectionId, CacheableSession, Connection.MaxCachedSessionAge);
            }
            CacheableSession = null;
        }

        /// <summary>
        /// Detaches the current context from the pool. Detaching allows sharing the same session with multiple contexts. Should be used only for reading permissions.
        /// </summary>
		public RepositoryConnectorContext Detach()
        {
            // Only one context may be marked detached; the new context is not detached and keeps
            // ownership of returning the shared session.
            if( this.IsDetached )
            {
                throw new InvalidOperationException("Cannot double-detach.");
            }
            this.IsDetached = true;
            return new RepositoryConnectorContext(this.ConnectionContext, this.SessionUser, this.CacheableSession, this.Cache, this.NativeConverter, this.CallContext);
        }

        #region Dispose pattern

		/// <summary>
		/// Disposes the RepositoryConnectorContext, allowing implicit cleanup.
		/// </summary>
        public void Dispose()
        {
            // Disposes the session on a thread-pool thread, so Dispose returns before the session
            // has finished disposing.
            Task.Run(() =>
            {
                (Session as IDisposable)?.Dispose();
            });
        }

        #endregion
    }
}
