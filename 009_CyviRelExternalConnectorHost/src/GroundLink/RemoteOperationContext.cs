using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyviRel.Common;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.GroundLink;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
	/// <summary>
	/// Ground Link operation context for remote server applications and ground agents.
	/// </summary>
	/// <remarks>
	/// This implementation of <see cref="IOperationContext"/> is one part of the arrangement
	/// that allows server applications to implement their processing model logic as part of
	/// the server process while running the applications in separate application domains,
	/// using restrictive code access security. Instances of this class are serialized to the
	/// application's application domain, deserialized on the Ground Agent side and passed to
	/// the remote agents, where they can be used to connect the vault or retrieve the info that
	/// was used to connect the vault.
	/// </remarks>
    [Serializable]
    public class RemoteOperationContext : IOperationContext, IVaultAccessResolver, IServerLicenseStatusProvider, IMetadataStructureVersionIdProvider
	{
		/// <summary>
		/// Remote side vault cache to reuse the vault object on the Ground Agent domain.
		/// </summary>
		private static readonly Dictionary<string, CyviRelAPI.Vault> cachedVaultsBySessId = new Dictionary<string, CyviRelAPI.Vault>();

        /// <summary>
        /// The number of server processes that are attached to the vault, including the one listening to listener port.
        /// </summary>
        /// <remarks>Used by the client to detect whether all vault sessions have been successfully restored in multi-server setups.</remarks>
        public static int AttachedServerCount { get; set; } = 1;

        /// <summary>
        /// A static logger instance that will be used for reporting and error handling.
        /// </summary>
        public static GroundLinkLogger Logger { get; set; }

		/// <summary>
		/// Remote side vault object.
		/// </summary>
		[NonSerialized]
        CyviRelAPI.Vault vault;

		/// <summary>
		/// Serialized connection info to connect the object model to the vault.
		/// </summary>
		public CyviRel.GroundLink.CyviRelConnectionSettings Connection { get; set; }

		/// <summary>
		/// A single sign-on session id.
		/// </summary>
		public byte[] SessionId { get; set; }

		/// <summary>
		/// A vault object of single sign-on sessions.
		/// </summary>
        public CyviRelAPI.Vault TransactionVault
		{
			get
			{
                // Without a session id there is nothing to restore, and the getter returns null.
                if (vault == null && SessionId != null)
				{
                    // The restored vault is stored in the field, so one restore is done per
                    // instance; the field is not serialized, so every deserialized copy restores
                    // again.
                    if(FlaggedFeatures.Server.F25539_GroundLinkForServiceFabricAndMultiServer)
                        vault = RestoreMultiServerVault(maxRetries: 15);
                    else
                        vault = RestoreVault();
                }

				return vault;
			}

			set
			{
				vault = value;
				if (vault == null)
				{
					SessionId = null;
				}
				else
				{
					// LoginSessionID is expected to be Base64 text; the decoded bytes are what
					// travels with the context.
					SessionId = Convert.FromBase64String(vault.LoginSessionID);
				}
			}
		}

        /// <inheritdoc cref="IOperationContext.VaultAccess" />
        public Dictionary<CyviRelAPI.MFVaultAccess, bool> VaultAccess { get; set; }

        /// <summary>
        /// Defines the remote operation context server license status.
        /// </summary>
        public LicenseStatusData LicenseStatus { get; set; }

        /// <summary>
        /// Defines the metadata structure version id.
        /// </summary>
        /// <remarks>
        /// Used e.g. for caching.
        /// </remarks>
        public int? MetadataStructureVersionId { get; set; }

		/// <summary>
		/// Set a new LicenseStatus.
		/// </summary>
		/// <param name="licenseStatus"></param>
		public void SetServerLicenseStatus(CyviRelAPI.LicenseStatus licenseStatus)
		{
			// A null license status clears any earlier one and does not throw.
			if ( null == licenseStatus)
                this.LicenseStatus = null;
			else
                this.LicenseStatus = new LicenseStatusData(licenseStatus);
		}

        /// <summary>
        /// Defines the remote operation context server license status. 
        /// We can't serialize the external object, so we create a local class that implements the interface.
        /// </summary>
        [Serializable]
        public class LicenseStatusData : CyviRelAPI.LicenseStatus, CyviRelAPI.ILicenseStatus
        {
            public LicenseStatusData(CyviRelAPI.LicenseStatus licenseStatus)
			{
                this.EvaluationMode = licenseStatus.EvaluationMode;
                this.Expired = licenseStatus.Expired;
                this.EvaluationDaysLeft = licenseStatus.EvaluationDaysLeft;
                this.SerialNumber = licenseStatus.SerialNumber;
                this.NumOfNamedUserLicenses = licenseStatus.NumOfNamedUserLicenses;
                this.NumOfConcurrentUserLicenses = licenseStatus.NumOfConcurrentUserLicenses;
                this.NumOfReadonlyLicenses = licenseStatus.NumOfReadonlyLicenses;
			}

            public bool EvaluationMode { get; private set; }
            public bool Expired { get; private set; }
            public int EvaluationDaysLeft { get; private set; }
            public string SerialNumber { get; private set; }
            /// <summary>
            /// The license code is always null here, so it never travels with the serialized
            /// context.
            /// </summary>
            public string LicenseCode => null; // Only the serial number is really needed.
            public int NumOfNamedUserLicenses { get; private set; }
            public int NumOfConcurrentUserLicenses { get; private set; }
            public int NumOfReadonlyLicenses { get; private set; }
            public void ClearLicenseCode() { }
        }

        /// <summary>
        /// Return the  server license status object.
        /// </summary>
        /// <returns></returns>
        public CyviRelAPI.LicenseStatus GetServerLicenseStatus()
        {
            return this.LicenseStatus;
        }

		/// <summary>
		/// Constructs a default context.
		/// </summary>
		public RemoteOperationContext()
		{
		}

		/// <summary>
		/// Constructs a new context.
		/// </summary>
		/// <param name="vault">The vault to base the context on.</param>
		/// <param name="connection">The vault connection.</param>
        /// <param name="includeSessionAccessInfo">If set, the client application sends its permissions to the remote
        /// host (Ground Agent). The remote host will then keep a copy of the client private content access, to avoid
        ///  multiple inter-process hops when executing a component execution method containing checks to the content.</param>
        public RemoteOperationContext(CyviRelAPI.Vault vault, CyviRel.GroundLink.CyviRelConnectionSettings connection, bool includeSessionAccessInfo = false)
		: this(vault.LoginSessionID, connection, null, null)
		{
            // Each access right is computed once here, so CheckVaultAccess can answer without
            // calling back into the server.
            if (includeSessionAccessInfo)
                ResolveVaultAccess(vault.SessionInfo);

            // Reading this needs a call to the vault at construction time.
            this.MetadataStructureVersionId = vault.GetMetadataStructureVersionID();
		}

        /// <summary>
        /// Constructs a new context.
        /// </summary>
        /// <param name="sessionId">The session id of the new context.</param>
        /// <param name="connection">The vault connection.</param>
        /// <param name="licenseStatus"></param>
        /// <param name="mdsVerId"></param>
        public RemoteOperationContext(string sessionId, CyviRel.GroundLink.CyviRelConnectionSettings connection, CyviRelAPI.LicenseStatus licenseStatus = null, int? mdsVerId = null)
        {
            // A null session id leaves SessionId null, and then TransactionVault returns null.
            this.SessionId = sessionId == null ? null : Convert.FromBase64String(sessionId);
            this.Connection = connection;
            this.SetServerLicenseStatus(licenseStatus);
            this.MetadataStructureVersionId = mdsVerId;
        }

        private void ResolveVaultAccess(CyviRelAPI.SessionInfo sessionInfo)
        {
            VaultAccess = new Dictionary<CyviRelAPI.MFVaultAccess, bool>();

            foreach (CyviRelAPI.MFVaultAccess desiredVaultAccess in Enum.GetValues(typeof(CyviRelAPI.MFVaultAccess)))
                VaultAccess[desiredVaultAccess] = sessionInfo.CheckVaultAccess(desiredVaultAccess);
        }

        public bool CheckVaultAccess(CyviRelAPI.MFVaultAccess desiredVaultAccess)
        {
            // Rights missing from the precomputed table fall back to a live check, which can
            // restore the vault session.
            if (VaultAccess != null && VaultAccess.TryGetValue(desiredVaultAccess, out bool access))
                return access;

            return TransactionVault.SessionInfo.CheckVaultAccess(desiredVaultAccess);
        }

		/// <summary>
		/// Restores a vault session with a new vault object.
		/// </summary>
		/// <returns></returns>
		CyviRelAPI.Vault RestoreVault()
		{
			return new CyviRelAPI.CyviRelServerApplication().ConnectWithExistingVaultSession
			(
				SessionId,
				Connection.ProtocolSequence,
				Connection.NetworkAddress,
				Connection.Endpoint.ToString(),
				Connection.Encrypted
			);
		}

        /// <summary>
        /// Restores a vault session with a new ready and available vault object.
        /// </summary>
        /// <remarks>
        /// NOTE:
        /// Because multiple M-Files server processes are listening to vault, maybe on multiple network interfaces, it is
        /// a little bit a gamble as to which network interface is going to get the Ground Link request. Specially when trying
        /// to restore a vault session right after a restart. This method tries to evaluate which vault session's network
        /// interfaces is ready to service the vault requests.
        /// </remarks>
        /// <returns></returns>
        CyviRelAPI.Vault RestoreMultiServerVault(int maxRetries = 15)
        {
            // A cached vault is reused only if a test call on it succeeds; a broken entry is
            // dropped and restore continues.
            if (TryRestoreFromCache(GetSessionIdAsString(), out CyviRelAPI.Vault vault))
                return vault;

            // In single server environments, we don't need to be as thorough as in multi server environments.
            if (AttachedServerCount <= 1)
                return RestoreVault();

            for ( int retry = 0 ; retry < maxRetries; retry++ )
            {
                // Read again on each retry because AttachedServerCount is a settable static and
                // may change.
                int concurrentConnectionCount = AttachedServerCount;

                // By connecting to vault in parallel, we increase the odds of emptying the main listen port of connection requests.
                // In unencrypted environments, open the connection at least four times in parallel.
                if (!Connection.Encrypted && AttachedServerCount < 4)
                    concurrentConnectionCount = 4;

                var tasks = new Task<CyviRelAPI.Vault>[concurrentConnectionCount];
                for (int i = 0; i < tasks.Length; i++)
                {
                    // Exceptions are caught inside the tasks so that no faulted task is left unobserved.
                    tasks[i] = Task.Run(() => { try { return RestoreVault(); } catch (Exception) { return null; } });
                }

                Task.WaitAll(tasks);
                for (int i = 0; i < tasks.Length; i++)
                {
                    var vaultObject = tasks[i].Result;
                    if (vaultObject == null)
                        continue;

                    // Check that the restored vault object works.
                    try
                    {
                        // A connection can be made yet still fail on use, so each vault is tested
                        // before it is returned.
                        vaultObject.GetVaultServerAttachments();

                        Logger?.TraceInfo("Vault session restored. Retry: {0}/{1}, Connection: {2}/{3}", retry, maxRetries, i, concurrentConnectionCount);
                        return vaultObject;
                    }
                    catch (Exception)
                    {
                        // A failed test moves on to the next result; once every result in a retry
                        // fails, the next retry starts.
                        continue;
                    }
                }
            }

            Logger?.TraceInfo("Failed to restore vault session after {0} retries.", maxRetries);
            // Reached only after maxRetries rounds with no vault that passes the test; with
            // maxRetries 0 the loop never runs and this throws at once.
            throw new Exception("Failed to restore the vault session on the Ground Link proxy.");
        }

        /// <summary>
        /// Add a vault object to session vault cache, so that the exactly same object can be reused for the
        /// whole transaction.
        /// </summary>
        public void Cache()
        {
			lock (cachedVaultsBySessId)
			{
                // Reading TransactionVault can restore the session, and that happens while the
                // cache lock is held.
                cachedVaultsBySessId[GetSessionIdAsString()] = TransactionVault;
            }

            // Cleanup starts once there are more than twice AttachedServerCount entries, for
            // example five entries with two servers.
            if (cachedVaultsBySessId.Count > AttachedServerCount * 2)
                CleanUpCache();
		}

        private string GetSessionIdAsString()
        {
            // Hex without dashes, for example bytes 0A 1B becoming "0A1B", used as the cache key.
            return BitConverter.ToString(SessionId).Replace("-", "");
        }

        /// <summary>
        /// Try restoring a vault object from session vault cache.
        /// </summary>
        /// <param name="sessId">Session ID is the key</param>
        /// <param name="vault"></param>
        /// <returns></returns>
        static bool TryRestoreFromCache ( string sessId, out CyviRelAPI.Vault vault )
        {
            vault = null;

            lock (cachedVaultsBySessId)
                if (!cachedVaultsBySessId.TryGetValue ( sessId, out vault ) )
                    return false;
            
            // Check if vault object works, it might be at a network node that is down.
            try
            {
                vault.GetVaultServerAttachments();
                return true;
            }
            catch (Exception)
            {
                // The entry is removed only if it still holds this object, so a working vault
                // cached meanwhile by another thread is kept.
                lock (cachedVaultsBySessId)
                    if (cachedVaultsBySessId.TryGetValue(sessId, out var current) && current == vault)
                        cachedVaultsBySessId.Remove(sessId);

                return false;
            }
        }

        /// <summary>
        /// Removes the cached vault objects that no longer work.
        /// </summary>
        private static void CleanUpCache()
        {
            // To shorten the time spent in a lock keep two-phase cleanup. Allows keeping the cache locked only for dictionary operations.
            string[] allSessIds;
            lock (cachedVaultsBySessId)
                allSessIds = cachedVaultsBySessId.Keys.ToArray();

            // Each entry is tested outside the lock; TryRestoreFromCache drops those that fail.
            foreach (string sessId in allSessIds)
            {
                TryRestoreFromCache(sessId, out var dummy);
            }
        }

        /// <summary>
        /// Resolves the metadata structure version id.
        /// </summary>
        /// <returns></returns>
        public int ResolveMetadataStructureVersionId()
        {
            // Fetched from the vault only once and kept for later calls.
            if (!MetadataStructureVersionId.HasValue)
                MetadataStructureVersionId = TransactionVault.GetMetadataStructureVersionID();

            return MetadataStructureVersionId.Value;
        }
    }
}
