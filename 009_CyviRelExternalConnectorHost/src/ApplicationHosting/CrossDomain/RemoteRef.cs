using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Runtime.Remoting.Lifetime;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain
{
	/// <summary>
	/// Provides non-generic functions for convenience.
	/// </summary>
	internal static class RemoteRef
	{
		public static RemoteRef<TType> Wrap<TType>(this TType reference)
			where TType : class
		{
			return new RemoteRef<TType>(reference);
		}
	}
	
	public class RemoteRef<T>
		where T : class
	{
		private readonly Sponsor sponsor;

		public T Target { get; private set; }

		/// <summary>
		/// False once the lease was released or when the target had no lease to sponsor.
		/// </summary>
		public bool IsSponsored => this.sponsor != null && this.sponsor.IsActive;

		[EditorBrowsable(EditorBrowsableState.Never)]
		public ISponsor TargetSponsor => this.sponsor;

		public RemoteRef(T target)
		{
			if (ReferenceEquals(target, this))
				throw new ArgumentException();

			this.Target = target;

			// Value types don't have leases. Neither do object types with infinite lease time.
			var lease = (target as MarshalByRefObject)?.GetLifetimeService() as ILease;
			if (lease != null)
			{
				// The weak reference lets the sponsor stop renewing after this wrapper is
				// collected, instead of keeping the target alive forever.
				this.sponsor = new Sponsor(new WeakReference(this), lease);
			}
			else
			{
				// We don't need a finalizer because we won't hold a sponsor.
				GC.SuppressFinalize(this);
			}
		}

		~RemoteRef()
		{
			// NOTE #1: Captured task gets finalized before sponsor, thus use Fire&Forget
			// NOTE #2: That releases sponsor as explained in Release
			Task.Run(new Action(() => Release()));
		}

		public void Release()
		{
			this.sponsor?.Release();
			GC.SuppressFinalize(this);
			this.Target = null;
		}
		public class Sponsor : MarshalByRefObject, ISponsor
		{
			private readonly WeakReference remoteRefHandle;
			private ILease targetLease;

			public bool IsActive => this.targetLease != null;

			public Sponsor(WeakReference remoteRefHandle, ILease targetLease)
			{
				if (remoteRefHandle == null)
				{
					throw new ArgumentNullException(nameof(remoteRefHandle));
				}

				if (!remoteRefHandle.IsAlive)
				{
					throw new ArgumentException("WeakReference not alive.");
				}

				if (targetLease == null)
				{
					throw new ArgumentNullException(nameof(targetLease));
				}

				this.remoteRefHandle = remoteRefHandle;
				this.targetLease = targetLease;
				this.targetLease.Register(this);
			}

			public override object InitializeLifetimeService()
			{
				var lease = (ILease)base.InitializeLifetimeService();
				// Sponsors itself, so the sponsor's own lease in the target domain does not expire
				// while it is still needed.
				lease?.Register(this);
				return lease;
			}

			public void Release()
			{
				this.SafeUnregister(this.targetLease);
				this.targetLease = null;
				// GetLifetimeService checks whether object has been disconnected and in this case doesn't return a lease.
				// That means after disconnection this the 2nd SafeUnregister does nothing.
				this.SafeUnregister(this.GetLifetimeService() as ILease);
			}

			private void SafeUnregister(ILease lease)
			{
				try
				{
					lease?.Unregister(this);
				}
				catch (Exception)
				{
				}
			}

			public TimeSpan Renewal(ILease lease)
			{
				if (this.targetLease == null || !this.remoteRefHandle.IsAlive)
				{
					// Only clears the lease when it is the one asking, so a call from its own
					// lease still unregisters the target lease.
					if (this.targetLease == lease)
						this.targetLease = null;

					this.Release();

					// A zero renewal lets the lease expire, ending sponsorship after the wrapper
					// is gone or released.
					return TimeSpan.Zero;
				}

				return lease.InitialLeaseTime;
			}
		}
	}
}
