using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain
{
	/// <summary>
	/// Keeps the leases of the objects registered with it renewed until it is disposed, so that proxies held in this
	/// domain stay connected.
	/// </summary>
	public class Sponsor : MarshalByRefObject, ISponsor, IDisposable
	{
		private readonly List<ILease> leases = new List<ILease>();
		private bool disposed;

		/// <summary>Sponsors the object's lease; an object without one (or null) is left alone.</summary>
		public void Register(MarshalByRefObject target)
		{
			if (!(target?.GetLifetimeService() is ILease lease))
				return;
			lock (this.leases)
			{
				if (this.disposed)
					return;
				lease.Register(this);
				this.leases.Add(lease);
			}
		}

		public TimeSpan Renewal(ILease lease) => this.disposed ? TimeSpan.Zero : lease.InitialLeaseTime;

		/// <summary>The sponsor itself lives until it is disposed.</summary>
		public override object InitializeLifetimeService() => null;

		public void Dispose()
		{
			lock (this.leases)
			{
				this.disposed = true;
				foreach (var lease in this.leases)
				{
					try
					{
						lease.Unregister(this);
					}
					catch (Exception)
					{
						// The target's domain may be gone.
					}
				}
				this.leases.Clear();
			}
		}
	}
}
