/*
 * Turns the results of repository connector operations into object-change and failure events and
 * raises them for each connection, alongside connection status and user authentication events. One
 * of the RaiseObjectEvents methods sorts an operation's results into new, removed and updated
 * lists, and TriggerObjectChangedEventsIfNeeded hands any non-empty set to a background task.
 * Object and failure events go through one ConnectionEventInvoker per connection name. ForInvoking
 * creates it on first use and keeps it in a dictionary guarded by a reader-writer lock, so
 * subscribers obtained from ForSystem receive what the host raises. Status and authentication
 * events fire synchronously on the caller's thread.
 */
using CyviRel.Extensibility;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    public class RepositoryConnectorHostEvents
      : IDisposable
    {
        /// <summary>
        /// Raised synchronously for configuration updates and invalidation, so handlers run on the
        /// thread that calls ConnectionConfigurationUpdated or ConnectionInvalidated.
        /// </summary>
        public event EventHandler<ConnectionStatusEventArgs> ConnectionStatusChanged;
        public event EventHandler<UserAuthenticationChangeEventArgs> UserAuthenticationChanged;

        private RepositoryConnectorHost host;
        /// <summary>
        /// Guards every read and write of eventsBySystem; it is disposed in Dispose, after which
        /// ForInvoking and ForSystem can no longer be used.
        /// </summary>
        private ReaderWriterLockSlim eventsLock = new ReaderWriterLockSlim();
        /// <summary>
        /// Keyed by connection name with the default case-sensitive string comparison, so names
        /// differing only in case get separate invokers.
        /// </summary>
        private Dictionary<string, ConnectionEventInvoker> eventsBySystem = new Dictionary<string, ConnectionEventInvoker>();

        public RepositoryConnectorHostEvents(RepositoryConnectorHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// Returns the same cached invoker that the Raise methods use, so handlers attached to the
        /// result see the events raised for that name.
        /// </summary>
        public ConnectionEvents ForSystem(string externalRepositoryName)
        {
            return this.ForInvoking(externalRepositoryName);
        }

        /// <summary>
        /// Lets the host call the raising methods of ConnectionEvents: the new modifier hides the
        /// base members of the same names with internal ones that forward their arguments
        /// unchanged.
        /// </summary>
        class ConnectionEventInvoker
            : ConnectionEvents
        {
            internal ConnectionEventInvoker(RepositoryConnectorHost host, string connectionId)
                : base(host, connectionId)
            {
            }

            internal new void RaiseObjectsChangedEvent(
                ConnectorOperationForEvents operation,
                IReadOnlyCollection<ConnectorCallResult> newObjects,
                IReadOnlyCollection<ConnectorCallResult> probablyRemovedObjects,
                IReadOnlyCollection<ConnectorCallResult> updatedObjects,
                bool canUserSeeAllObjects)
            {
                base.RaiseObjectsChangedEvent(operation, newObjects, probablyRemovedObjects, updatedObjects, canUserSeeAllObjects);
            }

            internal new void RaiseOperationFailedEvent(
                Exception error)
            {
                base.RaiseOperationFailedEvent(error);
            }
        }

        internal void RaiseObjectEventsFromVisiblityResponse(RepositoryConnectionContext context, IConnectorOperationResultForEvents<VersionVisibilityCheckResponse> affectedObjects)
        {
            var removedObjects = new List<ConnectorCallResult>();
            var newObjects = new List<ConnectorCallResult>();

            // Updated objects share this list with objects that became invisible but still have a
            // visible version. The list is passed as the updated-objects argument, and the
            // new-objects argument is always an empty list here.
            newObjects.AddRange(affectedObjects.UpdatedObjects.Select(changedObject => ConnectorCallResult.ConstructFrom(context, changedObject)));

            foreach (var affectedObject in affectedObjects.PotentiallyChangedObjects)
            {
                if (IsRemoved(affectedObject.Error))
                {
                    removedObjects.Add(ConnectorCallResult.ConstructFrom(context, affectedObject));
                }
                else if (affectedObject.Successful && !affectedObject.Visible)
                {
                    // Example: an object that is no longer visible and has a null
                    // LatestVisibleVersion is reported as removed; successful visible objects and
                    // errors other than ObjectNotFound raise nothing.
                    if (affectedObject.LatestVisibleVersion != null)
                    {
                        newObjects.Add(ConnectorCallResult.ConstructFrom(context, affectedObject));
                    }
                    else
                    {
                        removedObjects.Add(ConnectorCallResult.ConstructFrom(context, affectedObject));
                    }
                }
            }

            this.TriggerObjectChangedEventsIfNeeded(context, affectedObjects.Operation, new List<ConnectorCallResult>(), removedObjects, newObjects);
        }

        /// <summary>
        /// Only a non-null error of type ObjectNotFound counts; a null error or any other error
        /// type leaves the object to the other checks.
        /// </summary>
        private static bool IsRemoved(ErrorInfo error)
        {
            if (error != null && error.Type == ErrorType.ObjectNotFound)
            {
                return true;
            }

            return false;
        }

        internal void RaiseObjectEventsFromConnectorCallResult(RepositoryConnectionContext context, IConnectorOperationResultForEvents<ConnectorCallResult> affectedObjects)
        {
            var newObjects = new List<ConnectorCallResult>();
            var staleObjectsAccessed = new List<ConnectorCallResult>();
            var removedObjects = new List<ConnectorCallResult>();

            // UpdatedObjects are reported as updated without any check of their version
            // identities.
            staleObjectsAccessed.AddRange(affectedObjects.UpdatedObjects);

            // Results that fit none of the branches below raise nothing, for example both
            // identities null, an original marked latest, or a failure that is not ObjectNotFound.
            foreach (var affectedObject in affectedObjects.PotentiallyChangedObjects)
            {
                if (IsRemoved(affectedObject.Error))
                {
                    removedObjects.Add(affectedObject);
                }
                else if (affectedObject.Successful)
                {
                    // Branch order matters. A current version with no original is new. The
                    // original is only dereferenced when both identities are set. Identities are
                    // compared by reference unless the type overloads !=.
                    if (affectedObject.CurrentObjectVersionIdentity != null && affectedObject.OriginalObjectVersionIdentity == null)
                    {
                        newObjects.Add(affectedObject);
                    }
                    else if (affectedObject.CurrentObjectVersionIdentity != null && !affectedObject.OriginalObjectVersionIdentity.IsLatest && affectedObject.CurrentObjectVersionIdentity != affectedObject.OriginalObjectVersionIdentity)
                    {
                        staleObjectsAccessed.Add(affectedObject);
                    }
                    else if (affectedObject.CurrentObjectVersionIdentity == null && affectedObject.OriginalObjectVersionIdentity != null)
                    {
                        removedObjects.Add(affectedObject);
                    }
                }
            }

            this.TriggerObjectChangedEventsIfNeeded(context, affectedObjects.Operation, newObjects, removedObjects, staleObjectsAccessed);
        }

        /// <summary>
        /// Raised on the thread pool so the caller never waits on listeners; ErrorReporter wraps
        /// the call so a listener exception is reported against the connection's name.
        /// </summary>
        /// <summary>Raises the events of objects whose data an operation read or changed.</summary>
        internal void RaiseObjectEventsFromObjectVersionDataResponse(RepositoryConnectionContext context, IConnectorOperationResultForEvents<ObjectVersionDataResponse> affectedObjects)
        {
            // Merges UpdatedObjects and PotentiallyChangedObjects into one converted list before
            // handing it to RaiseObjectEventsFromConnectorCallResult, so the split between the two
            // is not passed on.
            this.RaiseObjectEventsFromConnectorCallResult(context, new ConnectorOperationResultForEvents<ConnectorCallResult>(new OperationContextForEvents(affectedObjects.Operation),
                affectedObjects.UpdatedObjects.Concat(affectedObjects.PotentiallyChangedObjects).Select(response => ConnectorCallResult.ConstructFrom(context, response)).ToList()));
        }

        /// <summary>
        /// Uses the same per-name invoker as object events, so handlers obtained from
        /// ForSystem(connectionId) receive the error; the invoker is created inside the task if
        /// none exists yet.
        /// </summary>
        internal void RaiseOperationFailedEvent(string connectionId, Exception error)
        {
            Task.Run(() => {
                this.host.ApplicationHost.ErrorReporter.ReportError(
                    this.host.GetConnectionFullNameAndId(connectionId),
                    () => {
                        this.ForInvoking(connectionId).RaiseOperationFailedEvent(error);
                    });
            });
        }

        internal void ConnectionConfigurationUpdated(string connectionId)
        {
            // Copying the delegate first means that an unsubscribe on another thread after the
            // null check cannot make the invocation a call through null.
            var handlers = this.ConnectionStatusChanged;
            if (handlers != null)
            {
                var status = new ConnectionStatusEventArgs(connectionId, ConnectionStatusEventArgs.StatusChange.ConfigurationUpdated);
                handlers(this, status);
            }
        }

        internal void UserAuthenticationUpdated(string connectionId, EffectiveUser user)
        {
            // Uses the same copy-then-check pattern as ConnectionConfigurationUpdated; the user is
            // passed to handlers as given.
            var handlers = this.UserAuthenticationChanged;
            if (handlers != null)
            {
                var status = new UserAuthenticationChangeEventArgs(connectionId, user);
                handlers(this, status);
            }
        }

        internal void ConnectionInvalidated(string connectionId)
        {
            var handlers = this.ConnectionStatusChanged;
            if (handlers != null)
            {
                var status = new ConnectionStatusEventArgs(connectionId, ConnectionStatusEventArgs.StatusChange.Invalidated);
                handlers(this, status);
            }
        }
        private ConnectionEventInvoker ForInvoking(string externalRepositoryName)
        {
            // Fast path: once an invoker exists, calls only need shared access.
            this.eventsLock.EnterReadLock();
            try
            {
                ConnectionEventInvoker invoker = null;
                if (this.eventsBySystem.TryGetValue(externalRepositoryName, out invoker))
                {
                    return invoker;
                }
            }
            finally
            {
                this.eventsLock.ExitReadLock();
            }

            // The read lock must be released first, because ReaderWriterLockSlim without recursion
            // enabled throws when a thread holding a read lock asks for the write lock.
            this.eventsLock.EnterWriteLock();
            try
            {
                ConnectionEventInvoker invoker = null;
                // Checked again because another thread may have added the same name between the
                // two locks; without it a second invoker would replace the first, and its
                // subscribers would stop receiving events.
                if (!this.eventsBySystem.TryGetValue(externalRepositoryName, out invoker))
                {
                    invoker = new ConnectionEventInvoker(this.host, externalRepositoryName);
                    this.eventsBySystem[externalRepositoryName] = invoker;
                }

                return invoker;
            }
            finally
            {
                this.eventsLock.ExitWriteLock();
            }
        }

        private void TriggerObjectChangedEventsIfNeeded(
            RepositoryConnectionContext context,
            ConnectorOperationForEvents operation,
            List<ConnectorCallResult> newObjects,
            List<ConnectorCallResult> removedObjects,
            List<ConnectorCallResult> staleObjectsAccessed)
        {
            // Both values are read now, on the caller's thread, so the task raises with the
            // context values as they were at this call.
            var externalRepositoryConnectionId = context.ConnectionId;
            var canUserSeeAllObjects = context.CanUserSeeAllObjects;

            // Nothing is scheduled when all three lists are empty.
            if (newObjects.Any() || removedObjects.Any() || staleObjectsAccessed.Any())
            {
                // StartNew uses TaskScheduler.Current, which is the thread pool unless the caller
                // runs inside a task on another scheduler. The lists reach handlers as they are
                // and are not copied.
                Task.Factory.StartNew(() =>
                {
                    this.host.ApplicationHost.ErrorReporter.ReportError(
                        this.host.GetConnectionFullNameAndId(externalRepositoryConnectionId),
                        () =>
                        {
                            this.ForInvoking(externalRepositoryConnectionId).RaiseObjectsChangedEvent(
                                operation,
                                newObjects,
                                removedObjects,
                                staleObjectsAccessed,
                                canUserSeeAllObjects);
                        });
                });
            }
        }
        /// <summary>
        /// The disposedValue check makes repeat calls do nothing. The host and the dictionary are
        /// also cleared when disposing is false, though the public Dispose always passes true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    // dispose managed state (managed objects).
                    this.eventsLock.Dispose();
                }

                // Object references are cleared to prevent the memory from leaking if the reference to the RepositoryConnectorHostEvents
                // object is forgotten.
                this.host = null;
                this.eventsBySystem.Clear();
                this.eventsBySystem = null;

                this.disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Finalizer has not been implemented.")]
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }

        private bool disposedValue = false; // To detect redundant calls
    }
}
