/*
 * Keeps one shared status record for a ground-side app and guards it with a reader-writer lock.
 * Each setter takes the write lock and changes only the fields it is given. GetStatus takes the
 * read lock only long enough to clone the record, then fills the live connection fields from the
 * status provider.
 */
using System;
using System.Collections.Generic;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
	public class GroundAppStatusManager
	{
		public virtual Guid AppGuid { get; private set; }

		readonly IClientStatusProvider statusProvider;
		readonly GroundLinkStatusInfo status = new GroundLinkStatusInfo();
		readonly System.Threading.ReaderWriterLockSlim statusLock = new System.Threading.ReaderWriterLockSlim();

		public GroundAppStatusManager(IClientStatusProvider statusProvider)
		{
			if (statusProvider == null)
				throw new ArgumentNullException(nameof(statusProvider));
			this.statusProvider = statusProvider;
		}

		public virtual void ClearConnections()
		{
			using (this.statusLock.Write())
			{
				status.Connections.Clear();
			}
		}

		/// <summary>
		/// Creates the entry for an instance on first use. A null argument leaves that field as it
		/// was, so a call with only a name keeps the earlier CanConnect and HasStagedConfig values.
		/// </summary>
		public virtual void SetConnection(string instance, string displayName = null, bool? isValid = null, bool? hasStaged = null)
		{
			using (this.statusLock.Write())
			{
				if (!status.Connections.TryGetValue(instance, out GroundLinkConnectionStatusInfo conn))
				{
					conn = new GroundLinkConnectionStatusInfo();
					status.Connections.Add(instance, conn);
				}
				if (displayName != null)
					conn.Name = displayName;
				if (isValid != null)
					conn.CanConnect = isValid.Value;
				if (hasStaged != null)
					conn.HasStagedConfig = hasStaged.Value;
			}
		}

		public virtual void SetAppInfo(Guid guid, string name)
		{
			using (this.statusLock.Write())
			{
				// Once a non-empty guid is stored, the app identity is fixed. A later call with
				// the same guid and name rewrites the same values, while a different guid or name
				// throws ArgumentException.
				if (status.Guid != Guid.Empty)
				{
					if (status.Guid != guid || status.Name != name)
						throw new ArgumentException();
				}
				status.Guid = guid;
				status.Name = name;
				this.AppGuid = guid;
			}
		}

		public virtual void SetRemoteVaultInfo(string name, string guid)
		{
			using (this.statusLock.Write())
			{
				status.VaultGuid = guid;
				status.VaultName = name;
			}
		}

		public virtual void SetAppCompatible()
		{
			using (this.statusLock.Write())
			{
				// Clears only the Incompatible bit and leaves other flags as they were. It also
				// resets errors to an empty list and drops the license error.
				status.Flags &= ~GroundLinkStatusFlags.Incompatible;
				status.Errors = new List<string>();
				status.LicenseError = null;
			}
		}

		public virtual void SetAppIncompatible(List<string> errors, string licenseError)
		{
			using (this.statusLock.Write())
			{
				status.Flags |= GroundLinkStatusFlags.Incompatible;
				status.Errors = errors;
				status.LicenseError = licenseError;
			}
		}

		public virtual void SetRemoteLicenseError(string error)
		{
			using (this.statusLock.Write())
			{
				status.RemoteLicenseError = error;
			}
		}

		public virtual void SetDebugMode(bool debug)
		{
			using (this.statusLock.Write())
			{
				status.Debug = debug;
			}
		}

		public virtual void SetStatus(GroundLinkStatusFlags info = GroundLinkStatusFlags.None, bool set = true, List<string> errors = null, string licenseError = null, string remoteLicenseError = null)
		{
			using (this.statusLock.Write())
			{
				// None leaves the flags untouched. With set false, the given bits are cleared
				// instead of added; for example, Incompatible with set false clears that bit. Null
				// arguments keep existing values, so this method cannot clear errors or license
				// errors.
				if (info != GroundLinkStatusFlags.None)
				{
					if (set)
						status.Flags |= info;
					else
						status.Flags &= ~info;
				}
				if (errors != null)
					status.Errors = errors;
				if (licenseError != null)
					status.LicenseError = licenseError;
				if (remoteLicenseError != null)
					status.RemoteLicenseError = remoteLicenseError;
			}
		}

		public virtual GroundLinkStatusInfo GetStatus()
		{
			GroundLinkStatusInfo info;

			using (this.statusLock.Read())
			{
				// The provider is queried after the lock is released.
				info = status.Clone();
			}

			// If the provider is not multi-server, the cast yields null and the multi-server
			// fields below come out null.
			var multiStatusProvider = statusProvider as IMultiServerClientStatusProvider;

			info.CanConnect = statusProvider.IsRunning;
			info.IsConnected = statusProvider.IsConnected;
			info.TimeOfDisconnect = statusProvider.TimeOfDisconnect;
			info.TimeOfConnectTry = statusProvider.TimeOfConnectTry;
			info.LastConnectionError = statusProvider.LastError;
			info.ServerConnections = multiStatusProvider?.GetServerConnectionStatuses();
			info.NextScheduledReconnect = multiStatusProvider?.NextScheduledReconnect;
			info.NextScheduledHealthCheck = multiStatusProvider?.NextScheduledHealthCheck;
			info.Connecting = multiStatusProvider?.Connecting;
			// Uses the host's local time, not UTC.
			info.ServerTime = DateTime.Now;

			return info;
		}
	}
}
