using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
    /// <summary>
    /// A cancelable sponsor to be used server side.
    /// </summary>
    public class CancelableServerSideSponsor
        : ISponsor
    {
        /// <summary>
        /// MarshalByRefObjects being sponsored.
        /// </summary>
        private readonly HashSet<MarshalByRefObject> sponsoredObjs = new HashSet<MarshalByRefObject>();

        /// <summary>
        /// Flag for denoting whether this sponsor has been canceled and should no longer
        /// be used.
        /// </summary>
        private bool canceled = false;

        // CTOR
        public CancelableServerSideSponsor()
        {
        }

        /// <summary>
        /// Denotes whether this sponsor is still active.
        /// </summary>
        public bool IsCanceled
        {
            get
            {
                return this.canceled;
            }
        }

        /// <summary>
        /// Cancel all sponsored objects and stop the sponsor from being further used.
        /// </summary>
        public void Cancel()
        {
            // Cancel is idempotent. It unregisters from every lease under the lock, so no new
            // registrations can arrive while it runs.
            lock(this.sponsoredObjs)
            {
                if (this.canceled)
                    return;

                this.canceled = true;

                foreach(var mbr in sponsoredObjs)
                {
                    (mbr.GetLifetimeService() as ILease)?.Unregister(this);
                }

                sponsoredObjs.Clear();
            }
        }

        #region CyviRel.ExternalConnectorHost.GroundLink.CancelableServerSideSponsor

        /// <summary>
        /// Registers an marshal by ref object to be sponsored by this sponsor
        /// when the situation is on the server side.
        /// </summary>
        /// <param name="obj">A marshal by ref object type.</param>
        public void Register(object obj)
        {
            // Only local objects can be sponsored. Proxies are rejected; objects that are not
            // MarshalByRefObject are silently ignored.
            if (RemotingServices.IsTransparentProxy(obj))
                throw new ArgumentException("Object must be local.");

            if (!(obj is MarshalByRefObject mbr))
                return;

            lock(this.sponsoredObjs)
            {
                if(this.canceled)
                {
                    throw new InvalidOperationException(
                        "Sponsor is canceled.");
                }

                // The object is marshaled so it has a lifetime lease. Objects without an ILease
                // are not tracked.
                RemotingServices.Marshal(mbr);

                if (mbr.GetLifetimeService() is ILease lease)
                {
                    lease.Register(this);
                    sponsoredObjs.Add(mbr);
                }
            }
        }

        /// <summary>
        /// Unregisters an object from this sponsor corresponsing to returning the
        /// initial lease time.
        /// </summary>
        /// <param name="obj">A marshal by ref object type.</param>
        public void Unregister(object obj)
        {
            // The lease is unregistered outside the lock; only the set update is locked.
            if (!(obj is MarshalByRefObject mbr))
                return;

            (mbr.GetLifetimeService() as ILease)?.Unregister(this);

            lock (this.sponsoredObjs)
            {
                sponsoredObjs.Remove(mbr);
            }
        }

        /// <summary>
        /// Renews the lease of an object being sponsored.
        /// </summary>
        /// <param name="lease">Lease.</param>
        /// <returns>Lease time.</returns>
        public TimeSpan Renewal(ILease lease)
        {
            if (lease == null)
                throw new ArgumentNullException(nameof(lease));

            // Renewal is only allowed on an active or renewing lease; any other state throws.
            if (lease.CurrentState != LeaseState.Active && lease.CurrentState != LeaseState.Renewing)
                throw new InvalidOperationException();

            lock(this.sponsoredObjs)
            {
                // Once canceled, returning zero lets the lease expire so the remote object can be
                // collected.
                if(this.canceled)
                {
                    lease.Unregister(this);
                    return TimeSpan.Zero;
                }
                else
                    return lease.InitialLeaseTime;
            }
        }

        #endregion
    }
}
