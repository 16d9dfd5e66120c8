// Stand-in for the vault server's COM API (see README): a session on an in-memory vault (VaultStore).
using System;

namespace CyviRelAPI
{
	public partial class Vault : MarshalByRefObject
	{
		private VaultStore store;

		/// <summary>A vault object that is not yet connected to a vault.</summary>
		public Vault()
		{
		}

		protected Vault(VaultStore store, int userID)
		{
			this.store = store;
			var user = store.Users[userID];
			SessionInfo = new SessionInfo { UserID = user.ID, AccountName = user.LoginName, VaultRoles = user.VaultRoles }.For(this);
		}

		/// <summary>The in-memory vault this session works on (the server's side of the stand-in).</summary>
		public VaultStore Store => store ?? throw new InvalidOperationException("The vault object is not connected to a vault.");

		// Virtual, so that a call after '?.' (a direct call otherwise, which Mono makes without the proxy) reaches an object in another application domain.
		public virtual SessionInfo SessionInfo { get; private set; }

		public VaultObjectOperations ObjectOperations => new VaultObjectOperations(this);
		public VaultObjectPropertyOperations ObjectPropertyOperations => new VaultObjectPropertyOperations(this);
		public VaultObjectSearchOperations ObjectSearchOperations => new VaultObjectSearchOperations(this);
		public VaultObjectTypeOperations ObjectTypeOperations => new VaultObjectTypeOperations(this);
		public VaultClassOperations ClassOperations => new VaultClassOperations(this);
		public VaultPropertyDefOperations PropertyDefOperations => new VaultPropertyDefOperations(this);
		public VaultNamedValueStorageOperations NamedValueStorageOperations => new VaultNamedValueStorageOperations(this);
		public VaultExtensionMethodOperations ExtensionMethodOperations => new VaultExtensionMethodOperations(this);
		public VaultUserOperations UserOperations => new VaultUserOperations(this);

		/// <summary>Makes this vault object a session on the same vault as the other, for the same user.</summary>
		public void CloneFrom(Vault vault)
		{
			store = vault.Store;
			SessionInfo = vault.SessionInfo;
		}

		// Virtual, so that a call after '?.' (a direct call otherwise, which Mono makes without the proxy) reaches an object in another application domain.
		public virtual string GetGUID() => Store.GUID;

		public VaultManagementOperationsAccess ManagementOperationsAccess => new VaultManagementOperationsAccess(this);
		public VaultNotificationOperations NotificationOperations => new VaultNotificationOperations(this);

		public VaultServerAttachments GetVaultServerAttachments()
		{
			var attachments = new VaultServerAttachments();
			// The in-memory vault is up to date on each server at once: its latest timestamp is now.
			var now = DateTime.UtcNow;
			var latest = new TimestampClass { Year = (uint)now.Year, Month = (uint)now.Month, Day = (uint)now.Day, Hour = (uint)now.Hour, Minute = (uint)now.Minute, Second = (uint)now.Second, Fraction = (uint)(now.Ticks % TimeSpan.TicksPerSecond * 100) };
			lock (Store.SyncRoot)
				foreach (var server in Store.ServerAttachments)
					attachments.Add(-1, new VaultServerAttachment { ServerID = server, HostName = server, IsCurrent = attachments.Count == 0, LatestTimestamp = latest });
			return attachments;
		}

		public string Name => Store.Name;

		internal void RestoreSession(string sessionID)
		{
			loginSessionID = sessionID;
		}

		public int GetMetadataStructureVersionID() => Store.MetadataStructureVersionID;

		/// <summary>The server's licence; the stand-in's licence side always refuses (no serial, expired).</summary>
		public LicenseStatus GetServerLicenseStatus() => new ServerLicenseStatus();
	}

	public class VaultClass : Vault
	{
		public VaultClass()
		{
		}

		internal VaultClass(VaultStore store, int userID) : base(store, userID)
		{
		}
	}

	/// <summary>The base of the operation groups: each works on the store of the session it came from.</summary>
	public abstract class VaultOperations : MarshalByRefObject
	{
		protected readonly Vault vault;

		protected VaultOperations(Vault vault)
		{
			this.vault = vault;
		}

		protected VaultStore Store => vault.Store;

		protected static T Get<T>(System.Collections.Generic.Dictionary<int, T> items, int id, string what) =>
			items.TryGetValue(id, out var item) ? item : throw new ArgumentException($"{what} {id} does not exist.");
	}
}
