/*
 * Raises change and failure notifications for one external repository connection, each tagged with
 * that connection's id. Derived code calls the protected raisers. A change notification carries
 * new, removed and updated results, but when the user cannot see all objects, removals are not
 * reported directly and are handed to a background visibility check on the host instead. A failure
 * notification uses a connector-specific argument form when the exception allows it.
 */
using CyviRel.Common.Logging;
using CyviRel.Common.Types;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Native.Core.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    public class ConnectionEvents
    {
        private string ExternalRepositoryConnectionId { get; set; }
        private RepositoryConnectorHost host;

        public event EventHandler<ObjectEventArgs> ObjectsChanged;
        public event EventHandler<ConnectionOperationFailedEventArgs> OperationFailed;

        public ConnectionEvents(RepositoryConnectorHost host, string connectionId)
        {
            this.host = host;
            ExternalRepositoryConnectionId = connectionId;
        }

        protected void RaiseObjectsChangedEvent(ConnectorOperationForEvents operation, IReadOnlyCollection<ConnectorCallResult> newObjects, IReadOnlyCollection<ConnectorCallResult> probablyRemovedObjects, IReadOnlyCollection<ConnectorCallResult> updatedObjects, bool canUserSeeAllObjects)
        {
            // Copying the delegate to a local means a handler that unsubscribes between the null
            // check and the call cannot leave a null to invoke.
            EventHandler<ObjectEventArgs> handlers = ObjectsChanged;

            if (handlers != null)
            {
                var realRemovedObjects = probablyRemovedObjects;

                // First, we need to double check that the object was really removed, because we only know the ObjID and the entire operation was removed.
                // This is not as straightforward in this case as it is when we are removing single objects.
                if (!canUserSeeAllObjects && realRemovedObjects.Any())
                {
                    // Pairs each result's original object version with the latest-version marker,
                    // so visibility is checked against the current version.
                    var objvers = new ObjVerCollection(realRemovedObjects.Select(r => new ObjVer(r.OriginalObjVer, ObjVerVersion.Latest())).ToList());
                    // The check runs as a fire-and-forget task, and any error goes to the error
                    // reporter under the connection's full name and id, not to this caller.
                    Task.Factory.StartNew(() =>
                    {
                        this.host.ApplicationHost.ErrorReporter.ReportError(
                            host.GetConnectionFullNameAndId(this.ExternalRepositoryConnectionId),
                            () => this.host.VerifyVersionVisibility(CallContext.Background, VersionVisibilityCheckContext.Unknown, objvers));
                    });
                    // Unverified removals are dropped, so handlers only receive removals when the
                    // user can see all objects.
                    realRemovedObjects = new List<ConnectorCallResult>();
                }

                // No event fires when all three collections are empty, including when only
                // unverified removals were present.
                if (newObjects.Any() || realRemovedObjects.Any() || updatedObjects.Any())
                {
                    var args = new ObjectEventArgs(this.ExternalRepositoryConnectionId, operation, newObjects, realRemovedObjects, updatedObjects);
                    // The host, not this instance, is passed as the sender.
                    handlers(host, args);
                }
            }
        }

        protected void RaiseOperationFailedEvent(Exception error)
        {
            EventHandler<ConnectionOperationFailedEventArgs> handlers = this.OperationFailed;

            if (handlers != null)
            {
                ConnectionOperationFailedEventArgs args;
                // A ConnectorException selects the typed constructor overload, and any other
                // exception uses the general one.
                if (error is ConnectorException typedException)
                    args = new ConnectionOperationFailedEventArgs(this.ExternalRepositoryConnectionId, typedException);
                else
                    args = new ConnectionOperationFailedEventArgs(this.ExternalRepositoryConnectionId, error);

                handlers(this, args);
            }
        }
    }
}
