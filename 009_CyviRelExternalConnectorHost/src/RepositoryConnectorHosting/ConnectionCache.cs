/*
 * Keeps the host's live external repository connections and decides, per connection id, whether
 * callers get a usable connection or a NotFound, NotAvailable or Unresponsive status. Connections
 * are loaded per connector service by CreateConnectionsFromService and replaced or dropped by
 * InvalidateConnection; both keep the handle dictionary, the per-service id lists, object
 * tracking, content indexers, logging and per-connection event subscriptions in step. Failed or
 * slow operations mark a connection unresponsive, and later lookups start throttled background
 * pings that clear the mark when a ping comes back within the timeout. Indexing-option change
 * notifications go to the server vault whenever a connection becomes unresponsive, recovers, or is
 * reconfigured.
 */
namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    using CyviRel.Common.Types;
    using CyviRel.Extensibility.Applications;
    using CyviRel.Extensibility.ExternalRepositories;
    using CyviRel.Extensibility.ExternalRepositories.Exceptions;
    using CyviRel.ExternalConnectorHost.ApplicationHosting;
    using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
    using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions;
    using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing;
    using CyviRelAPI;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// A cache for external repository connectors.
    /// </summary>
    internal class ConnectionCache
    {
        /// <summary>
        /// Source of the per-connection event raisers, the error reporter, the server vault access
        /// and the ping used by the responsiveness test.
        /// </summary>
        RepositoryConnectorHost host;
        /// <summary>
        /// Linked to the host's stop token, so queued responsiveness tests are cancelled once the
        /// host stops.
        /// </summary>
        CancellationTokenSource stop;
        /// <summary>
        /// Indexers are rebuilt or disabled through this collection whenever a connection is added,
        /// recreated or cleaned.
        /// </summary>
        ContentIndexerCollection contentIndexers;
        /// <summary>
        /// Told of each connection change; it is passed null when a connection is removed or fails
        /// to load.
        /// </summary>
        ObjectTracker objectTracker;
        /// <summary>
        /// Looked up only when InvalidateConnection recreates a connection, to find the remote
        /// domain of the application.
        /// </summary>
        IRemoteDomainMap domainMap;

        /// <summary>
        /// Gets the connection handles associated with the connectors.
        /// </summary>
        ConcurrentDictionary<string, StoredConnection> connectionHandles =
            new ConcurrentDictionary<string, StoredConnection>();

        /// <summary>
        /// Connection ids by routable service guids.
        /// </summary>
        ConcurrentDictionary<string, List<string>> connectionIdsByService =
            new ConcurrentDictionary<string, List<string>>();

        /// <summary>
        /// The last time a connection was tested for responsiveness.
        /// Keys are connection IDs.
        /// </summary>
        ConcurrentDictionary<string, UnresponsiveConnection> unresponsiveConnections =
            new ConcurrentDictionary<string, UnresponsiveConnection>();

        /// <summary>
        /// Connections that are currently being ping tested.
        /// </summary>
        ConcurrentDictionary<string, object> responsivenessTestInProgress =
            new ConcurrentDictionary<string, object>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionCache"/> class.
        /// </summary>
        /// <param name="host">The remote domain hosting the external repository connector instances.</param>
        /// <param name="contentIndexers">The indexers of the connections.</param>
        internal ConnectionCache(
            RepositoryConnectorHost host,
            ContentIndexerCollection contentIndexers,
            ObjectTracker objectTracker,
            IRemoteDomainMap domainMap)
        {
            this.host = host;
            // A linked source lets this cache cancel its own tasks without cancelling the host
            // token.
            this.stop = CancellationTokenSource.CreateLinkedTokenSource(host.StopToken);
            this.contentIndexers = contentIndexers;
            this.objectTracker = objectTracker;
            this.domainMap = domainMap;
            // Any host-wide status change for a connection clears its unresponsive mark.
            this.host.Events.ConnectionStatusChanged += this.HandleConnectionStatusChanged;
        }

        /// <summary>
        /// Get the number of currently active connections.
        /// </summary>
        public int GetConnectionCount()
        {
            // GetActiveConnections is a lazy iterator, so counting it also starts background
            // responsiveness tests for each connection that is marked unresponsive.
            return this.GetActiveConnections().Count();
        }

        /// <summary>
        /// Gets the repository connections.
        /// </summary>
        public Dictionary<string, RepositoryConnection> GetRepositoryConnections()
        {
            var connections = new Dictionary<string, RepositoryConnection>();

            // Only ids that have a stored handle are listed; ids known to a service but never
            // loaded do not appear here.
            foreach (var connectionId in this.connectionHandles.Keys)
            {
                StoredConnection connection;
                connections.Add(connectionId, this.GetRepositoryConnection(connectionId, out connection));
            }

            return connections;
        }

        /// <summary>
        /// Get repository connection. Does not check if the connection is unresponsive.
        /// </summary>
        /// <param name="connectionId">ID of the connection to get.</param>
        /// <param name="connection">Stored connection, if found, as an output.</param>
        /// <returns>The connection.</returns>
        RepositoryConnection GetRepositoryConnection(string connectionId, out StoredConnection connection)
        {
            RepositoryConnection repositoryConnection = null;
            // The private overload sets the status in every case and sets the output connection
            // whenever a handle exists, even when it returns false.
            if (this.TryGetConnection(connectionId, out var status, out connection))
            {
                repositoryConnection = RepositoryConnection.Create(connectionId, status.State.ToRepositoryConnectionStatus(), AuthenticationHelper.IsBackgroundUserAccessible(connectionId, connection.CacheableConnection, this.host.ServerVaultDataAccess));
            }
            else if (status.State == ConnectionState.Unresponsive)
            {
                // An unresponsive connection still has a stored handle, so the background-user
                // check can run on it as for an enabled one.
                repositoryConnection = RepositoryConnection.Create(connectionId, status.State.ToRepositoryConnectionStatus(), AuthenticationHelper.IsBackgroundUserAccessible(connectionId, connection.CacheableConnection, this.host.ServerVaultDataAccess));
            }
            else
            {
                // Covers NotFound and NotAvailable; a NotAvailable connection may still have a
                // handle, but it is reported as not background-user accessible.
                repositoryConnection = RepositoryConnection.Create(connectionId, status.State.ToRepositoryConnectionStatus(), false);
            }

            return repositoryConnection;
        }

        /// <summary>
        /// Get repository connection indexing options.
        /// </summary>
        /// <returns>Repository connection indexing options.</returns>
        public Dictionary<string, RepositoryConnectionIndexingOptions> GetRepositoryConnectionIndexingOptions()
        {
            var indexingOptions = new Dictionary<string, RepositoryConnectionIndexingOptions>();
            foreach (var connectionId in this.connectionHandles.Keys)
            {
                StoredConnection connection;
                var repositoryConnection = this.GetRepositoryConnection(connectionId, out connection);
                RepositoryConnectionIndexingOptions options = null;
                // The connection is non-null for enabled, unresponsive and NotAvailable handles
                // alike, so their declared search index options are reported even when the
                // connection cannot be used right now.
                if (connection != null)
                {
                    var searchIndexOptions = connection.CacheableConnection.Declaration.SearchIndexOptions;
                    options = RepositoryConnectionIndexingOptions.Create(repositoryConnection, searchIndexOptions.MetadataIndexingOptions.Enabled, searchIndexOptions.FiledataIndexingOptions.Enabled, searchIndexOptions.CombinedIndexingOptions.Enabled, searchIndexOptions.IndexAccessControlLists);
                }
                else
                {
                    // Reached only if the handle vanished between reading the keys and the lookup.
                    options = RepositoryConnectionIndexingOptions.CreateDisabled(repositoryConnection);
                }

                indexingOptions.Add(connectionId, options);
            }

            return indexingOptions;
        }

        /// <summary>
        /// Gets the currently active connections.
        /// </summary>
        public IEnumerable<KeyValuePair<string, StoredConnection>> GetActiveConnections()
        {
            // Iterating a ConcurrentDictionary does not lock it, so entries added or removed
            // during the loop may or may not be seen.
            foreach (var connection in this.connectionHandles)
            {
                UnresponsiveConnection unresponsiveState;
                if (this.unresponsiveConnections.TryGetValue(connection.Key, out unresponsiveState))
                {
                    // Fire-and-forget; the connection is left out of the result while it stays
                    // marked unresponsive.
                    this.TestConnectionReponsivenessAsync(connection.Value, unresponsiveState.UnresponsiveAt);
                }
                else
                {
                    yield return connection;
                }
            }
        }

        /// <summary>
        /// Gets the connection status for the connection id.
        /// </summary>
        /// <returns>Connection status.</returns>
        public ConnectionStatus GetConnectionStatus(string connectionId)
        {
            // The status is filled on every path, so callers always get NotFound, NotAvailable,
            // Unresponsive or Enabled.
            this.TryGetConnection(connectionId, out var returnedConnection, out var storedConnection);
            return returnedConnection;
        }

        /// <summary>
        /// Gets a connection from the cache if it is valid.
        /// </summary>
        public StoredConnection GetConnection(string connectionId, bool throwExceptionIfNotFound)
        {
            if (this.TryGetConnection(connectionId, out var status, out var connection))
            {
                return connection;
            }

            if (!throwExceptionIfNotFound)
            {
                return null;
            }
            else
            {
                // Maps each refusal state to its own exception type so callers can tell an unknown
                // id (NotFound) from a known but unloaded or unusable one (NotAvailable) and from
                // a slow one (Unresponsive).
                switch (status.State)
                {
                    case ConnectionState.NotFound:
                        throw new NotFoundException(string.Format(ErrorStrings.ConnectionNotFound, connectionId));
                    case ConnectionState.NotAvailable:
                        throw new ConnectionUnavailableException(connectionId);
                    case ConnectionState.Unresponsive:
                        throw new UnresponsiveConnectionException(connectionId);
                    default:
                        throw new InvalidOperationException($"The state of the connection {connectionId} was unexpected {status.State};");
                }
            }
        }

        /// <summary>
        /// Checks that a connection is available in the cache.
        /// </summary>
        public bool TryGetConnection(string connectionId, out StoredConnection connection)
        {
            if (this.TryGetConnection(connectionId, out var status, out var storedConnection))
            {
                connection = storedConnection;
                return true;
            }
            connection = null;
            return false;
        }

        /// <summary>
        /// Finds any connections that exist in the cache but are no longer there in the repository connector.
        /// </summary>
        /// <param name="existingConnections">Connections that exist in the repository connector.</param>
        public IEnumerable<string> FindRemovedConnections(HashSet<string> existingConnections)
        {
            var existingConnectionsCopy = new List<string>();
            // Taking the same lock as InvalidateConnection keeps the key snapshot from being taken
            // in the middle of a replacement.
            lock (this.connectionHandles)
            {
                existingConnectionsCopy.AddRange(connectionHandles.Keys);
            }
            var removedConnections = new List<string>();

            foreach (var cached in existingConnectionsCopy)
            {
                // Example: cached ids A, B and C with existingConnections holding A and C yields
                // just B; ids present only in existingConnections are ignored.
                if (!existingConnections.Contains(cached))
                {
                    removedConnections.Add(cached);
                }
            }

            return removedConnections;
        }

        /// <summary>
        /// Create new connections from the connections present in the provided service (before they are used).
        /// </summary>
        public void CreateConnectionsFromService(
            Vault adminVault,
            RemoteRef<IService> serviceHandle,
            IApplicationContext appContext)
        {
            // Services that do not host repository connectors are ignored without error.
            if (!(serviceHandle.Target is IRepositoryConnectorService repositoryConnectorService))
            {
                return;
            }

            // Every id the service reports is later recorded for it, including ids that fail to
            // load or cannot open sessions, which lets TryGetConnection report those as
            // NotAvailable rather than NotFound.
            var connectionIDs = repositoryConnectorService.GetRepositoryConnectionIds(new OperationContext() { TransactionVault = adminVault }, true);
            var availableConnectionsInService = new Dictionary<string, CacheableConnection>();
            foreach (var connectionId in connectionIDs)
            {
                try
                {
                    // This vault is just for scanning through the external objecttypes, allowing us to optimize things
                    // So we don't need to give any credentials here.

                    var vault = adminVault;
                    // Outside unit tests each connection gets its own clone of the admin vault
                    // instead of sharing the admin vault object.
                    if (UnitTestStatus.NotTesting)
                    {
                        vault = new Vault();
                        vault.CloneFrom(adminVault);
                    }

                    var extConnectionOperationContext = new OperationContext()
                    {
                        TransactionVault = vault
                    };

                    var connectionRef = RemoteRef.Wrap(
                        repositoryConnectorService.CreateRepositoryConnection(
                            extConnectionOperationContext,
                            connectionId));

                    var connection = new CacheableConnection(connectionRef);
                    // Connections that cannot open sessions are dropped here, before any tracking,
                    // indexer or event registration is done for them.
                    if (!connectionRef.Target.CanOpenSessions)
                    {
                        continue;
                    }

                    // Only warns; a questionable configuration does not stop the connection from
                    // loading.
                    this.ReportConnectionConfigurationValidity(connectionId, connection);

                    this.objectTracker.UpdateTrackingState(connectionId, connection);

                    var repositoryConnection = RepositoryConnection.CreateActive(connectionId, AuthenticationHelper.IsBackgroundUserAccessible(connectionId, connection, this.host.ServerVaultDataAccess));

                    // A newly created connection is reported as active with its background-user
                    // accessibility, so indexing can start for it.
                    this.contentIndexers.CreateOrUpdateIndexersForConnection(repositoryConnection, connection, appContext);

                    // Handlers are subscribed before the handle is stored; HandleOperationFailed
                    // looks the id up in the handle dictionary, so failures raised before
                    // AddConnections runs are ignored.
                    this.RegisterConnectionSpecificEventHandlers(connectionId);

                    availableConnectionsInService.Add(connectionId, connection);
                }
                catch (Exception exception)
                {
                    // Undoes whatever steps already ran for this id, then the loop moves on so one
                    // broken connection does not block the others.
                    this.CleanConnectionDependencies(connectionId);
                    this.host.ApplicationHost.ErrorReporter.ReportError(
                        this.host.GetConnectionFullNameAndId(connectionId),
                        string.Format(
                            ErrorStrings.NoExtRepConnectionMsg,
                            connectionId,
                            CrossDomainException.Format(exception))
                        );
                }
            }

            // Handles and logging are added only after the whole loop, and only for the
            // connections that got through every step above.
            this.AddConnections(repositoryConnectorService, availableConnectionsInService, appContext);
            // Replaces the whole id list for this service rather than merging it, so ids the
            // service no longer reports stop counting as known.
            this.connectionIdsByService.AddOrUpdate(repositoryConnectorService.Guid.ToString(), connectionIDs.ToList(), (key, oldValue) => { return connectionIDs.ToList(); });
        }

        /// <summary>
        /// External connection has been invalidated. Usually triggered by our Management UI when configuration changed.
        /// </summary>
        public void InvalidateConnection(
            IOperationContext operationContext,
            IRepositoryConnectorService serviceCbn,
            IApplicationContext applicationContextCbn,
            Guid applicationGuid,
            string connectionId,
            bool recreate)
        {
            // Serializes invalidations with each other and with FindRemovedConnections; other
            // readers of the dictionaries do not take this lock.
            lock (this.connectionHandles)
            {
                try
                {
                    StoredConnection newConnection = null;
                    // Without recreate the connection is only torn down: newConnection stays null
                    // and the removal path below runs.
                    if (recreate)
                    {
                        // If we're recreating, the application Guid must exist in the remote domain map.
                        var remoteDomain = this.domainMap.GetRemoteDomainByApplicationGuid(applicationGuid);

                        try
                        {
                            // Anyway, it shouldn't be null before we call any methods on it.
                            if (remoteDomain == null)
                            {
                                // Argument checks throw inside the inner try, so a missing input
                                // is reported like any creation failure and leads to removal
                                // instead of escaping.
                                throw new ArgumentNullException(nameof(remoteDomain));
                            }
                            if (serviceCbn == null)
                            {
                                throw new ArgumentNullException(nameof(serviceCbn));
                            }
                            if (applicationContextCbn == null)
                            {
                                throw new ArgumentNullException(nameof(applicationContextCbn));
                            }
                            newConnection = new StoredConnection(
                                connectionId,
                                RemoteRef.Wrap(serviceCbn.CreateRepositoryConnection(
                                    operationContext,
                                    connectionId)),
                                applicationContextCbn,
                                RemoteRef.Wrap(serviceCbn));
                        }
                        catch (Exception err)
                        {
                            // A failed recreate is reported but not rethrown; newConnection stays
                            // null, so the old connection is removed and its indexers are
                            // disabled.
                            this.host.ApplicationHost.ErrorReporter.ReportError(
                                this.host.GetConnectionFullNameAndId(connectionId),
                                string.Format(ErrorStrings.ReloadinRepositoryFailed, err.ToString()));
                        }
                    }

                    StoredConnection currentConnection = null;
                    // The existing handle is read before any change so its handlers and logging
                    // can be cleaned up below.
                    var connectionExisting = this.connectionHandles.TryGetValue(connectionId, out currentConnection);
                    if (recreate && newConnection != null)
                    {
                        if (connectionExisting)
                        {
                            // Replaces the handle in place, stopping the old connection's logging
                            // before starting the new one's.
                            this.TryUpdateConnectionNts(connectionId, newConnection, currentConnection);
                        }
                        else
                        {
                            this.TryAddConnectionNts(connectionId, newConnection);
                        }
                    }

                    // Handlers were only registered for connections that could open sessions, so
                    // only those are unsubscribed; the old unresponsive mark is dropped in the
                    // same step.
                    if (currentConnection != null && currentConnection.CacheableConnection.CanOpenSessions)
                    {
                        this.UnregisterConnectionSpecificEventHandlers(connectionId);
                        this.unresponsiveConnections.TryRemove(connectionId, out var removedValue);
                    }
                    // Unsubscribing before subscribing keeps exactly one handler pair per id when
                    // a connection is replaced by another one that can open sessions.
                    if (newConnection != null && newConnection.CacheableConnection.CanOpenSessions)
                    {
                        this.RegisterConnectionSpecificEventHandlers(connectionId);
                    }

                    // Also resets currentConnection: it becomes the removed handle, or null when
                    // none was stored.
                    if (newConnection == null)
                    {
                        this.TryRemoveConnection(connectionId, out currentConnection);
                    }

                    // Passing null tells the tracker the connection is gone.
                    this.objectTracker.UpdateTrackingState(connectionId, newConnection?.CacheableConnection);

                    RepositoryConnection repositoryConnection = null;
                    if (newConnection != null)
                    {
                        repositoryConnection = RepositoryConnection.CreateActive(connectionId, AuthenticationHelper.IsBackgroundUserAccessible(connectionId, newConnection.CacheableConnection, this.host.ServerVaultDataAccess));
                    }
                    else
                    {
                        repositoryConnection = RepositoryConnection.CreateDisabled(connectionId);
                    }

                    // The application context may be null on the non-recreate path; the indexers
                    // then receive a disabled connection with no connection object.
                    this.contentIndexers.CreateOrUpdateIndexersForConnection(repositoryConnection, newConnection?.CacheableConnection, applicationContextCbn);

                    // Recreate raises ConfigurationUpdated and a plain invalidation raises
                    // Invalidated, so listeners can tell a reload from a teardown.
                    if (recreate)
                    {
                        this.host.Events.ConnectionConfigurationUpdated(connectionId);
                    }
                    else
                    {
                        this.host.Events.ConnectionInvalidated(connectionId);
                    }

                    // Notify indexing option change only if the connection has gone through at least once.
                    if ((currentConnection != null && currentConnection.CacheableConnection.CanOpenSessions) || (newConnection != null && newConnection.CacheableConnection.CanOpenSessions))
                    {
                        // Run on a separate task so the server vault call is not made while the
                        // handle lock is held.
                        Task.Run(() => { this.NotifyIndexingOptionsChange(connectionId); });
                    }

                    // Refreshes the service's known ids so a removed id turns from NotAvailable
                    // into NotFound on the next lookup.
                    if (serviceCbn != null)
                    {
                        var connectionIDs = serviceCbn.GetRepositoryConnectionIds(operationContext, false);
                        this.connectionIdsByService.AddOrUpdate(serviceCbn.Guid.ToString(), connectionIDs.ToList(), (key, oldValue) => { return connectionIDs.ToList(); });
                    }
                }
                catch (Exception)
                {
                    // On any unexpected failure the connection is fully cleaned so a later load
                    // can start from scratch, and the exception still reaches the caller.
                    this.CleanConnectionDependencies(connectionId);
                    throw;
                }
            }
        }

        /// <summary>
        /// Notify that we need to process the authentication again for connection.
        /// </summary>
        /// <param name="connectionId">Connection to process.</param>
        /// <param name="user">User to rebind the authentication data to.</param>
        public void NotifyUserAuthenticationChanged(string connectionId, EffectiveUser user)
        {
            this.host.Events.UserAuthenticationUpdated(connectionId, user);
        }

        /// <summary>
        /// Is a connection known by id.
        /// </summary>
        public bool IsConnectionKnown(string connectionId)
        {
            var result = false;
            // Searches the per-service id lists only, so an id is known even when its handle was
            // never stored or was dropped.
            foreach (var v in this.connectionIdsByService)
            {
                var connectionIds = v.Value.Where(c => c == connectionId);
                if (connectionIds.Any())
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Checks that a connection is available in the cache.
        /// </summary>
        private bool TryGetConnection(
            string connectionId,
            out ConnectionStatus status,
            out StoredConnection connection)
        {
            // Decision order: missing handle, handle that cannot open sessions, unresponsive mark,
            // then enabled. Example: an id listed by a service but absent from the handles gives
            // NotAvailable with a null connection.
            if (!this.connectionHandles.TryGetValue(connectionId, out var storedConnection))
            {
                // The loop does not stop at the first match; the outcome is the same either way.
                bool foundId = false;
                foreach (var v in this.connectionIdsByService)
                {
                    var connectionIds = v.Value.Where(c => c == connectionId);
                    if (connectionIds.Any())
                    {
                        foundId = true;
                    }
                }

                if (foundId)
                {
                    // The id belongs to some service but has no handle, for example because it
                    // failed to load or could not open sessions.
                    status = ConnectionStatus.CreateDisabled(connectionId, ConnectionState.NotAvailable);
                }
                else
                {
                    status = ConnectionStatus.CreateDisabled(connectionId, ConnectionState.NotFound);
                }

                connection = null;
                return false;
            }

            // The handle is returned alongside the refusal so callers such as
            // GetRepositoryConnection can still read its declaration.
            if (!storedConnection.CacheableConnection.CanOpenSessions)
            {
                status = ConnectionStatus.CreateDisabled(connectionId, ConnectionState.NotAvailable);
                connection = storedConnection;
                return false;
            }

            // A lookup of an unresponsive connection also starts a throttled background ping, so
            // normal traffic drives its recovery.
            if (this.unresponsiveConnections.TryGetValue(connectionId, out var unresponsiveState))
            {
                this.TestConnectionReponsivenessAsync(storedConnection, unresponsiveState.UnresponsiveAt);
                status = ConnectionStatus.CreateDisabledWithReason(connectionId, ConnectionState.Unresponsive, unresponsiveState.Reason);
                connection = storedConnection;
                return false;
            }

            // Only this path returns true, which is why the public TryGetConnection and
            // GetConnection hand out only enabled connections.
            status = ConnectionStatus.CreateEnabled(connectionId);
            connection = storedConnection;
            return true;
        }

        /// <summary>
        /// Each entry is wrapped with the shared application context and a reference to its owning
        /// service.
        /// </summary>
        void AddConnections(
            IRepositoryConnectorService repositoryConnectorService,
            IEnumerable<KeyValuePair<string, CacheableConnection>> availableConnectionsInService,
            IApplicationContext appContext)
        {
            foreach (var connectionPair in availableConnectionsInService)
            {
                this.TryAddConnectionNts(
                    connectionPair.Key,
                    new StoredConnection(
                        connectionPair.Key,
                        connectionPair.Value,
                        appContext,
                        RemoteRef.Wrap(repositoryConnectorService)));
            }
        }

        /// <summary>
        /// TryAdd leaves an already stored handle in place; logging is started for the passed
        /// connection after the add.
        /// </summary>
        void TryAddConnectionNts(string connectionId, StoredConnection connection)
        {
            this.connectionHandles.TryAdd(connectionId, connection);
            this.StartLogging(connectionId, connection);
        }

        /// <summary>
        /// Old logging stops first so two logging sessions for the same id do not overlap.
        /// </summary>
        void TryUpdateConnectionNts(string connectionId, StoredConnection connection, StoredConnection oldConnection)
        {
            this.StopLogging(connectionId, oldConnection);
            // TryUpdate swaps only if the stored value is still oldConnection.
            this.connectionHandles.TryUpdate(connectionId, connection, oldConnection);
            this.StartLogging(connectionId, connection);
        }

        /// <summary>
        /// Cleans all connection dependencies so that connection can be refreshed later.
        /// </summary>
        void CleanConnectionDependencies(string connectionId)
        {
            // Removal also drops any unresponsive mark and stops logging when a handle existed.
            StoredConnection connection = null;
            this.TryRemoveConnection(connectionId, out connection);
            this.UnregisterConnectionSpecificEventHandlers(connectionId);
            this.objectTracker.UpdateTrackingState(connectionId, null);
            var repositoryConnection = RepositoryConnection.CreateDisabled(connectionId);
            // A disabled connection with null connection and context makes the indexers stop work
            // for this id.
            this.contentIndexers.CreateOrUpdateIndexersForConnection(repositoryConnection, null, null);
        }

        /// <summary>
        /// Asynchronously provoke a connectivity problem if the connection is unresponsive.
        /// </summary>
        void TestConnectionAlivenessAsync(StoredConnection connection)
        {
            // An existing mark supplies its timestamp, so the period throttle applies from when
            // the connection was marked unresponsive.
            if (this.unresponsiveConnections.TryGetValue(connection.Id, out var unresponsiveState))
            {
                this.TestConnectionReponsivenessAsync(connection, unresponsiveState.UnresponsiveAt);
            }
            else
            {
                // With no mark, a constant timestamp stands in for the last test time.
                this.TestConnectionReponsivenessAsync(connection, Constants.ZeroFileTimeUtc);
            }
        }

        /// <summary>
        /// Asynchronously provoke a connectivity problem if the connection is unresponsive.
        /// </summary>
        void TestConnectionReponsivenessAsync(StoredConnection connection, DateTime lastTimeoutTestAt)
        {
            // Connections with the check turned off are never pinged and are never marked
            // unresponsive by this path.
            if (!connection.ResponsivenessCheck.Enabled)
            {
                return;
            }

            // Cheap pre-check on the calling thread so repeated lookups within one period do not
            // queue tasks.
            if (this.HasTestedResponsivenessRecently(connection, lastTimeoutTestAt, DateTime.UtcNow))
            {
                // We have already tested recently.
                return;
            }

            Task.Run(
                () =>
                {
                    // One lock object per connection id, created on first use and reused
                    // afterwards.
                    var isAlreadyBeingTested = this.responsivenessTestInProgress.GetOrAdd(connection.Id, new object());
                    // TryEnter rather than Enter: if a test for this id is already running, this
                    // one is dropped instead of waiting, so at most one ping per connection runs
                    // at a time.
                    if (!Monitor.TryEnter(isAlreadyBeingTested))
                    {
                        return;
                    }

                    try
                    {
                        var pingStartsAt = DateTime.UtcNow;
                        // Re-checks under the lock, because the earlier check ran before the task
                        // started and another test may have finished in between.
                        if (this.unresponsiveConnections.TryGetValue(connection.Id, out var unresponsiveState)
                            && this.HasTestedResponsivenessRecently(connection, lastTimeoutTestAt, unresponsiveState.UnresponsiveAt))
                        {
                            return;
                        }

                        // The ping is synchronous here; its wall-clock duration decides the
                        // outcome.
                        this.host.PingNoUserInteraction(CallContext.Background, connection);
                        var pingReturnedAt = DateTime.UtcNow;

                        // Example: with TimeoutInSeconds 10, a ping taking 4 seconds clears the
                        // mark, while one taking 12 seconds counts as a failure.
                        if (pingStartsAt.AddSeconds(connection.ResponsivenessCheck.TimeoutInSeconds) > pingReturnedAt)
                        {
                            // Operation was quick enough.
                            this.unresponsiveConnections.TryRemove(connection.Id, out var removedUnresponsiveState);
                            this.NotifyIndexingOptionsChange(connection.Id);
                            return;
                        }
                        else
                        {
                            // Operation was slow.
                            this.ResponsivenessCheckFailed(connection, pingReturnedAt, null);
                            return;
                        }
                    }
                    catch (Exception err)
                    {
                        // A throwing ping is treated like a timeout, with the exception's message
                        // used as the reason.
                        this.ResponsivenessCheckFailed(connection, DateTime.UtcNow, err);
                        return;
                    }
                    finally
                    {
                        // Reached only after TryEnter succeeded, so the monitor is always held
                        // when it is exited.
                        Monitor.Exit(isAlreadyBeingTested);
                    }
                },
                this.stop.Token
                ).ContinueWith(
                    task =>
                    {
                        // The body catches its own exceptions, so this reports faults raised
                        // outside that try block; a task cancelled by the stop token is not
                        // faulted and is not reported.
                        if (task.IsFaulted)
                        {
                            this.host.ApplicationHost.ErrorReporter.ReportError(connection.GetConnectionFullNameAndId(), task.Exception);
                        }
                    }
                    );
        }

        /// <summary>
        /// Result of recording an unresponsive mark: None when an existing later mark was kept, New
        /// when no mark existed, Updated when a mark was replaced.
        /// </summary>
        enum UnresponsiveConnectionStatusUpdate
        {
            None,
            New,
            Updated
        }

        /// <summary>
        /// Records the failure, notifies indexing only on a first-time mark, and reports the
        /// failure according to the connection's settings.
        /// </summary>
        void ResponsivenessCheckFailed(StoredConnection connection, DateTime failedAt, Exception errCbn)
        {
            // A timeout without an exception gets a fixed message naming the connection id.
            var reason = errCbn != null ? errCbn.Message : string.Format(ErrorStrings.ResponsivenessCheckTimedOut, connection.Id);
            var newUnresponsiveState = new UnresponsiveConnection(DateTime.UtcNow, reason);
            var updateStatus = this.UpdateUnresponsiveConnectionStatus(connection.Id, newUnresponsiveState);

            // Only the transition from responsive to unresponsive changes indexing options;
            // repeated failures while already unresponsive do not notify again.
            if (updateStatus == UnresponsiveConnectionStatusUpdate.New)
            {
                this.NotifyIndexingOptionsChange(connection.Id);
            }

            // Nothing is reported when the stored mark was newer, so a stale failure result stays
            // silent.
            if (updateStatus != UnresponsiveConnectionStatusUpdate.None && connection.ResponsivenessCheck.ReportErrors)
            {
                if (errCbn == null)
                {
                    string msg = string.Format(ErrorStrings.ResponsivenessCheckTimedOut, connection.Id);
                    this.host.ApplicationHost.ErrorReporter.ReportWarning(connection.Id, msg);
                }
                else
                {
                    this.host.ApplicationHost.ErrorReporter.ReportError(connection.GetConnectionFullNameAndId(), errCbn);
                }
            }
        }

        /// <summary>
        /// Keeps whichever mark has the later timestamp and tells the caller whether its own value
        /// ended up stored.
        /// </summary>
        UnresponsiveConnectionStatusUpdate UpdateUnresponsiveConnectionStatus(string connectionId, UnresponsiveConnection updatedStatus)
        {
            var valueExisted = false;
            var currentValue = this.unresponsiveConnections.AddOrUpdate(
                connectionId,
                updatedStatus,
                (id, previous) =>
                {
                    valueExisted = true;
                    // Example: stored 10:00:05 and new 10:00:03 keeps the stored value (result
                    // None); new 10:00:07 replaces it (result Updated); equal times keep the
                    // stored value but still return Updated.
                    return updatedStatus.UnresponsiveAt <= previous.UnresponsiveAt ? previous : updatedStatus;
                });

            // Comparing timestamps detects whether the update delegate kept the previous value.
            if (currentValue.UnresponsiveAt != updatedStatus.UnresponsiveAt)
            {
                return UnresponsiveConnectionStatusUpdate.None;
            }

            // valueExisted is set only when the update delegate ran, which means a mark was
            // already present.
            return valueExisted ? UnresponsiveConnectionStatusUpdate.Updated : UnresponsiveConnectionStatusUpdate.New;
        }

        /// <summary>
        /// Tells the server vault to re-read the connection's indexing options; used after
        /// recovery, first failure and invalidation.
        /// </summary>
        void NotifyIndexingOptionsChange(string connectionId)
        {
            this.host.ServerVaultDataAccess.NotifyIndexingOptionsChange(CallContext.Background.CallInformation, connectionId);
        }

        /// <summary>
        /// Removes a connection (if it exists) by connection id.
        /// </summary>
        /// <returns>Was removing succesful.</returns>
        bool TryRemoveConnection(string connectionId, out StoredConnection connection)
        {
            // The mark is dropped even when no handle is stored, so a later reload starts without
            // an old unresponsive state.
            this.unresponsiveConnections.TryRemove(connectionId, out var connectionUnused);
            if (this.connectionHandles.TryRemove(connectionId, out connection))
            {
                this.StopLogging(connectionId, connection);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Registers event handlers of this class against a connection.
        /// </summary>
        void RegisterConnectionSpecificEventHandlers(string connectionId)
        {
            // The raisers are fetched per id from the host, so subscriptions follow the id and not
            // a particular connection object.
            var eventRaisers = this.host.ConnectionEvents(connectionId);
            eventRaisers.ObjectsChanged += this.HandleObjectsChanged;
            eventRaisers.OperationFailed += this.HandleOperationFailed;
        }

        /// <summary>
        /// Unregisters event handlers of this class against a connection.
        /// </summary>
        void UnregisterConnectionSpecificEventHandlers(string connectionId)
        {
            var eventRaisers = this.host.ConnectionEvents(connectionId);
            // Must remove the same handler pair that was registered, otherwise handlers from a
            // torn-down connection keep firing.
            eventRaisers.OperationFailed -= this.HandleOperationFailed;
            eventRaisers.ObjectsChanged -= this.HandleObjectsChanged;
        }

        /// <summary>
        /// Starts connection logging.
        /// </summary>
        void StartLogging(string connectionId, StoredConnection connection)
        {
            // Logging settings come from the connection's own declaration, so a recreated
            // connection may log differently from the one it replaced.
            var declaration = connection.CacheableConnection.Declaration;
            TraceHelper.StartLogging(connection.Id, declaration.DisplayName, declaration.DebugOptions.LoggingOptions, connection.ApplicationContext, this.host.ApplicationHost.ErrorReporter, null);
        }

        /// <summary>
        /// Stops connection logging.
        /// </summary>
        void StopLogging(string connectionId, StoredConnection connection)
        {
            var declaration = connection.CacheableConnection.Declaration;
            // Uses the declaration of the connection being stopped, which in an update is the old
            // one.
            TraceHelper.StopLogging(connection.Id, declaration.DisplayName, declaration.DebugOptions.LoggingOptions, this.host.ApplicationHost.ErrorReporter, null);
        }

        /// <summary>
        /// Handles the ObjectsChanged event of a connection.
        /// </summary>
        void HandleObjectsChanged(object source, ObjectEventArgs args)
        {
            // Only removed objects are forwarded; each is identified by its original ObjVer.
            var eventArgs = args;
            this.host.ServerVaultDataAccess.RemoveObjects(CallContext.Background.CallInformation,
                eventArgs.RemovedObjects.Select(ro => ro.OriginalObjVer));
        }

        /// <summary>
        /// Handles the OperationFailed event of a connection.
        /// </summary>
        void HandleOperationFailed(object source, ConnectionOperationFailedEventArgs args)
        {
            // Only failures flagged as likely timeouts on a stored connection start a test; other
            // failures leave the responsiveness state alone.
            if (args.MaybeTimeout && this.connectionHandles.TryGetValue(args.ConnectionId, out var connection))
            {
                this.TestConnectionAlivenessAsync(connection);
            }
        }

        /// <summary>
        /// Handle connection status changed.
        /// </summary>
        void HandleConnectionStatusChanged(object source, ConnectionStatusEventArgs args)
        {
            // A configuration update or invalidation clears the mark, so the next lookup judges
            // the connection by its other state.
            this.unresponsiveConnections.TryRemove(args.ConnectionId, out var removedStatus);
        }

        /// <summary>
        /// Cross-check with vault and report in case we have an errorenous configuration.
        /// </summary>
        void ReportConnectionConfigurationValidity(string connectionId, CacheableConnection connection)
        {
            RepositoryConnectorDeclaration declaration = connection.Declaration;
            // Warns only when the background user cannot reach the connection and at least one
            // association method is enabled.
            if (!AuthenticationHelper.IsBackgroundUserAccessible(connectionId, connection, this.host.ServerVaultDataAccess))
            {
                // Not indexable with the username + password (as such).
                if (declaration.AssociationOptions.AssociationMethods.Any(method => method.Enabled == true))
                {
                    // Automatic user association method is on. This means that (possibly) some useful user accounts will be created during search index.
                    this.host.ApplicationHost.ErrorReporter.ReportWarning(declaration.DisplayName, ErrorStrings.AutomaticUserAssociationRequiresIndexerUser);
                }
            }
        }

        /// <summary>
        /// Tells whether a test ran within the last period; the throttle compares only against the
        /// current clock.
        /// </summary>
        bool HasTestedResponsivenessRecently(StoredConnection connection, DateTime lastTimeoutTestAt, DateTime testStartedAt)
        {
            // Example: PeriodInSeconds 60 with the last test at 10:00:00 returns true until
            // 10:01:00, so no new ping is started before then.
            return lastTimeoutTestAt.AddSeconds(connection.ResponsivenessCheck.PeriodInSeconds) >= DateTime.UtcNow;
        }

        /// <summary>
        /// Unresponsive mark kept per connection id in unresponsiveConnections; the timestamp
        /// drives the test throttle and the reason is shown in the Unresponsive status.
        /// </summary>
        class UnresponsiveConnection
        {
            public UnresponsiveConnection(DateTime unresponsiveAt, string reason)
            {
                this.UnresponsiveAt = unresponsiveAt;
                this.Reason = reason;
            }

            /// <summary>
            /// Moment in time, when the connection was deemed as unresponsive.
            /// </summary>
            public DateTime UnresponsiveAt { get; private set; }

            /// <summary>
            /// The most recent cause of the unresponsiveness.
            /// </summary>
            public string Reason { get; private set; }
        }
    }
}
