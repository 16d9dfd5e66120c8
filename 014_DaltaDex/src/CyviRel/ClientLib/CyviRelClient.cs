/*
 * Connects to a server over one gRPC Channel and exposes a generated client for each RPC service,
 * all built on the same CyviRelCallInvoker. The static Local overloads find the port of a locally
 * installed server in the 64-bit registry and connect without TLS. The constructor can connect to
 * any host:port, with or without TLS. The three login methods and the two attach methods each
 * start a background logout of any previous session, then store the new session id both in
 * SessionId and on the shared invoker. IsLoggedIn checks the invoker's copy, and Disconnect shuts
 * the channel down so that Disconnected reports true.
 */
namespace CyviRel.ClientLib
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Grpc.Core;
    using Google.Protobuf;
    using Microsoft.Win32;
    using CyviRel.ClientLib.PInvoke;

    /// <summary>
    /// M-Files grpc.C++ client class.
    /// </summary>
    public class CyviRelClient
    {
       /// <summary>
       /// The single channel that every service client below shares; its Target is sent as the
       /// server host name at login, and its ShutdownToken is passed to every call this class
       /// makes.
       /// </summary>
       public Channel Channel { get; }
       public IRPCVaultExtensionMethods.IRPCVaultExtensionMethodsClient VaultExtensionMethodsClient { get; }
       public IRPCLogin.IRPCLoginClient LoginOperations { get; }
       public IRPCObjectOperations.IRPCObjectOperationsClient ObjectOperations { get; }
       public IRPCVault.IRPCVaultClient VaultOperations { get; }
       public IRPCVaults.IRPCVaultsClient VaultsOperations { get; }
       public IRPCTest.IRPCTestClient TestOperations { get; }
       public IRPCSearch.IRPCSearchClient SearchOperations { get; }
       public IRPCExtensionAuthentications.IRPCExtensionAuthenticationsClient ExtensionAuthenticationOperations { get; }
       public IRPCServerDataPush.IRPCServerDataPushClient ServerDataPushOperations { get; }
       public IRPCServerAdmin.IRPCServerAdminClient ServerAdminOperations { get; }
       public IRPCExternalLocationsAdmin.IRPCExternalLocationsAdminClient ExternalLocationsAdminOperations { get; }
       public IRPCFolderUISettings.IRPCFolderUISettingsClient FolderUISettingsOperations { get; }
       public IRPCExportedDataSetsAdmin.IRPCExportedDataSetsAdminClient DataExportAdminOperations { get; }
       public IRPCBackgroundOperationsAdmin.IRPCBackgroundOperationsAdminClient BackgroundOperations { get; }
       public IRPCAnonymousLoginOperations.IRPCAnonymousLoginOperationsClient AnonymousLoginOperations { get; }
       public IRPCUsersAdmin.IRPCUsersAdminClient UserOperations { get; }
       public IRPCUserGroupsAdmin.IRPCUserGroupsAdminClient UserGroupOperations { get; }
       public IRPCValueLists.IRPCValueListsClient ValueListsOperations { get; }
       public IRPCVaultsAdmin.IRPCVaultsAdminClient VaultsAdminOperations { get; }
       public IRPCVaultsAdminBasic.IRPCVaultsAdminBasicClient VaultsAdminBasicOperations { get; }
       /// <summary>
       /// Null until the first login or attach; each of those sets it together with the invoker's
       /// byte-array copy, which is the one IsLoggedIn checks.
       /// </summary>
       public ByteString SessionId { get; set; }
       /// <summary>
       /// True only once the channel state is Shutdown, for example after Disconnect; an idle or
       /// transiently failing channel still reports false.
       /// </summary>
       public Boolean Disconnected { get { return this.Channel.State == ChannelState.Shutdown; } }
       public IRPCSharedLinksPublic.IRPCSharedLinksPublicClient SharedLinksPublicClient { get; }
       public IRPCSharedLinks.IRPCSharedLinksClient SharedLinksClient { get; }
       public IRPCObjectTypesAdmin.IRPCObjectTypesAdminClient ObjectTypesAdminClient { get; }
       public IRPCWOPIOperationsPublic.IRPCWOPIOperationsPublicClient WOPIOperationsPublicClient { get; }
       public IRPCQueryVersion.IRPCQueryVersionClient QueryVersion { get; }
       public IRPCObjectTypes.IRPCObjectTypesClient ObjectTypesClient { get; }
       public IRPCViews.IRPCViewsClient ViewsClient { get; }
       public IRPCWOPIOperations.IRPCWOPIOperationsClient WOPIOperationsClient { get; }
       public IRPCWebCompanionOperation.IRPCWebCompanionOperationClient WebCompanionOperationClient { get; }
       public IRPCWebCompanionTaskOperation.IRPCWebCompanionTaskOperationClient WebCompanionTaskOperationClient { get; }
       public IRPCWebAccessAdmin.IRPCWebAccessAdminClient WebAccessAdminOperations { get; }
       public IRPCIndexingDataSource.IRPCIndexingDataSourceClient IndexingDataSource { get; }
       public IRPCNotificationRules.IRPCNotificationRulesClient NotificationRulesOperations { get; }
       public IRPCMetadataStructure.IRPCMetadataStructureClient MetadataStructureClient { get; }

       /// <summary>
       /// The invoker handed to every service client; login and attach write the raw session id
       /// bytes onto it.
       /// </summary>
       private CyviRelCallInvoker CallInvoker { get; }

       /// <summary>
       /// Tries to connect to a local default M-Files Server.
       /// </summary>
       /// <param name="version">The M-Files version of the server, e.g. '12.4.11034.7'.</param>
       /// <returns>New instance of CyviRelClient.</returns>
       public static CyviRelClient Local(String version)
       {
           // Load the server port from the registry.
           var bh = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
           // The version string goes straight into the key path, so it must match the installed
           // version exactly; OpenSubKey returns null rather than throwing when the key is absent,
           // which the check below turns into ArgumentException.
           var key = bh.OpenSubKey(@"SOFTWARE\Motive\M-Files\" + version + @"\Server\MFServer");
           if (key == null)
           {
               throw new ArgumentException("Version not found: " + version); 
           }

           // The as Int32? cast yields null when the value is missing or is stored as a non-DWORD
           // type such as a string, and both cases are reported as the server not running.
           var port = key.GetValue("gRPCLocalEndpoint") as Int32?;
           if (port == null)
           {
               throw new InvalidOperationException("Server not running");
           }
           // With a port of 5000 the target becomes "localhost:5000"; no scheme is added, because
           // Grpc.Core channel targets are plain host:port.
           string url = $"localhost:{port}";

           // Local connections always use an insecure channel.
           return new CyviRelClient(url, false);
       }

       /// <summary>
       /// Tries to connect to a local default M-Files Server.
       /// </summary>
       /// <returns>New instance of CyviRelClient.</returns>
       public static CyviRelClient Local()
       {
           // The current version (which this SDK was built for).
           return Local("26.1.15632.6");
       }
       
       /// <summary>
       /// Initializes a new instance of the <see cref="CyviRelClient"/> class.
       /// </summary>
       /// <param name="url">The server url. Example: "localhost:5000"</param>
       /// <param name="secure">Whether to use secure connection.</param>
       public CyviRelClient(String url, Boolean secure = false, String rootCertificates = null)
       {
           // Raises the limit on received metadata, headers and trailers, to 524288 bytes (512
           // KiB); server error details arrive in a binary trailer that
           // CyviRelGrpcException.TryFrom parses, and gRPC rejects metadata beyond this limit.
           var options = new List<ChannelOption>
           {
               new ChannelOption("grpc.max_metadata_size", 524288)
           };
           ChannelCredentials credentials;
           if (secure)
           {
               // Null or empty rootCertificates falls back to SslCredentials' default roots;
               // otherwise the given PEM text is used as the trusted roots.
               credentials = String.IsNullOrEmpty(rootCertificates)
                   ? new SslCredentials()
                   : new SslCredentials(rootCertificates);
           }
           else
           {
               // Plain-text HTTP/2; rootCertificates has no effect when secure is false.
               credentials = ChannelCredentials.Insecure;
           }
           this.Channel = new Channel(url, credentials, options);
           // All service clients are built on this one invoker rather than on the channel, so a
           // session id stored on it is shared by every one of them.
           this.CallInvoker = new CyviRelCallInvoker(this.Channel);
           this.LoginOperations = new IRPCLogin.IRPCLoginClient(this.CallInvoker);
           this.ObjectOperations = new IRPCObjectOperations.IRPCObjectOperationsClient(this.CallInvoker);
           this.VaultOperations = new IRPCVault.IRPCVaultClient(this.CallInvoker);
           this.VaultsOperations = new IRPCVaults.IRPCVaultsClient(this.CallInvoker);
           this.TestOperations = new IRPCTest.IRPCTestClient(this.CallInvoker);
           this.SearchOperations = new IRPCSearch.IRPCSearchClient(this.CallInvoker);
           this.ExtensionAuthenticationOperations =
               new IRPCExtensionAuthentications.IRPCExtensionAuthenticationsClient(this.CallInvoker);
           this.ServerDataPushOperations = new IRPCServerDataPush.IRPCServerDataPushClient(this.CallInvoker);
           this.ServerAdminOperations = new IRPCServerAdmin.IRPCServerAdminClient(this.CallInvoker);
           this.ExternalLocationsAdminOperations = 
               new IRPCExternalLocationsAdmin.IRPCExternalLocationsAdminClient(this.CallInvoker);
           this.FolderUISettingsOperations = new IRPCFolderUISettings.IRPCFolderUISettingsClient(this.CallInvoker);
           this.DataExportAdminOperations = new IRPCExportedDataSetsAdmin.IRPCExportedDataSetsAdminClient(this.CallInvoker);
           this.ObjectTypesAdminClient = new IRPCObjectTypesAdmin.IRPCObjectTypesAdminClient(this.CallInvoker);
           this.BackgroundOperations = new IRPCBackgroundOperationsAdmin.IRPCBackgroundOperationsAdminClient(this.CallInvoker);
           this.AnonymousLoginOperations = new IRPCAnonymousLoginOperations.IRPCAnonymousLoginOperationsClient(this.CallInvoker);
           this.UserOperations = new IRPCUsersAdmin.IRPCUsersAdminClient(this.CallInvoker);
           this.UserGroupOperations = new IRPCUserGroupsAdmin.IRPCUserGroupsAdminClient(this.CallInvoker);
           this.ValueListsOperations = new IRPCValueLists.IRPCValueListsClient(this.CallInvoker);
           this.VaultsAdminOperations = new IRPCVaultsAdmin.IRPCVaultsAdminClient(this.CallInvoker);
           this.VaultsAdminBasicOperations = new IRPCVaultsAdminBasic.IRPCVaultsAdminBasicClient(this.CallInvoker);
           this.SharedLinksPublicClient = new IRPCSharedLinksPublic.IRPCSharedLinksPublicClient(this.CallInvoker);
           this.SharedLinksClient = new IRPCSharedLinks.IRPCSharedLinksClient(this.CallInvoker);
           this.WOPIOperationsPublicClient = new IRPCWOPIOperationsPublic.IRPCWOPIOperationsPublicClient(this.CallInvoker);
           this.QueryVersion = new IRPCQueryVersion.IRPCQueryVersionClient(this.CallInvoker);
           this.ObjectTypesClient = new IRPCObjectTypes.IRPCObjectTypesClient(this.CallInvoker);
           this.ViewsClient = new IRPCViews.IRPCViewsClient(this.CallInvoker);
           this.WOPIOperationsClient = new IRPCWOPIOperations.IRPCWOPIOperationsClient(this.CallInvoker);
           this.VaultExtensionMethodsClient = new IRPCVaultExtensionMethods.IRPCVaultExtensionMethodsClient(this.CallInvoker);
           this.WebCompanionOperationClient = new IRPCWebCompanionOperation.IRPCWebCompanionOperationClient(this.CallInvoker);
           this.WebCompanionTaskOperationClient = new IRPCWebCompanionTaskOperation.IRPCWebCompanionTaskOperationClient(this.CallInvoker);
           this.WebAccessAdminOperations = new IRPCWebAccessAdmin.IRPCWebAccessAdminClient(this.CallInvoker);
           this.IndexingDataSource = new IRPCIndexingDataSource.IRPCIndexingDataSourceClient(this.CallInvoker);
           this.NotificationRulesOperations = new IRPCNotificationRules.IRPCNotificationRulesClient(this.CallInvoker);
           this.MetadataStructureClient = new IRPCMetadataStructure.IRPCMetadataStructureClient(this.CallInvoker);
       }

       /// <summary>
       /// Kept after the first GetDataPushStream so that later calls reuse one stream; Disconnect
       /// disposes it.
       /// </summary>
       private AsyncServerStreamingCall<ServerDataPushItem> DataPushCall { get; set; }

        /// <summary>
        /// Subscribe to an M-Files event server stream. Only required if event pushing is enabled in the server configuration.
        /// </summary>
        public IAsyncStreamReader<ServerDataPushItem> GetDataPushStream()
        {
            // The field is set only here, so later calls return the same reader and a stream that
            // has ended is not reopened.
            if (this.DataPushCall == null)
            {
                // Sends an empty request; items then arrive through ResponseStream for as long as
                // the call stays open.
                this.DataPushCall = this.ServerDataPushOperations.OpenServerDataPush(new OpenServerDataPushRequest());
            }

            return this.DataPushCall.ResponseStream;
        }

        /// <summary>
        /// Logs in as the Windows user running this process through an NTLM handshake. Each round
        /// sends the SSPI output token in a LogIn request and feeds the server's reply token into
        /// the next Update, until SSPI reports that no more rounds are needed. The last round's
        /// response supplies the session id and is returned.
        /// </summary>
        public async Task<LogInResponse> LogInCurrentUser(Guid vault)
        {
            LogInResponse response = null;
            // Null on the first round; on later rounds it carries the identifier the server
            // returned in the previous reply.
            AuthenticationAttemptIdentifier attemptId = null;
            // Null makes the first Update start a new security context with no input token.
            Byte[] data = null;
            using (var sspi = new SspiProvider("NTLM"))
            {
                SspiProvider.UpdateResult result;
                do
                {
                    // Each Update advances the same SSPI context, which is held inside the
                    // provider between rounds.
                    result = sspi.Update(data);
                    // A round with no output token sends nothing to the server; whether the loop
                    // goes on then depends only on result.Continue.
                    if (result.Output != null)
                    {
                        var environmentData = new EnvironmentData
                        {
                            ClientName = Environment.MachineName,
                            Timezone = new TimeZoneInformation(),
                            HostPlatform = "Windows"
                        };

                        var clientData = new ClientData
                        {
                            Version = GetVersion(),
                            Capabilities = new ClientCapabilities(),
                            Type = ClientType.WindowsDesktop
                        };

                        var loginData = new LoginData
                        {
                            ServerHostname = this.Channel.Target,
                            VaultGuid =  vault.ToString("b"),
                            IsAdministrative = false
                        };

                        var authData = new AuthDataClient ();
                        authData.Type = AuthDataType.Windows;
                        authData.Data = new AuthDataClientUnion();
                        authData.Data.Windows = new AuthDataClientUnion.Types.WindowsData
                            {
                                AuthData = ByteString.CopyFrom(result.Output),
                                AuthenticationAttemptIdentifier = attemptId
                            };

                        // Each round is awaited before the next Update because the next token is
                        // computed from the server's reply; ShutdownToken cancels the wait if the
                        // channel shuts down.
                        response = await this.LoginOperations.LogInAsync(
                            new LogInRequest
                            {
                                AuthenticationData = authData,
                                ClientData = clientData,
                                EnvironmentData = environmentData,
                                LoginData = loginData
                            },
                            cancellationToken: this.Channel.ShutdownToken);

                        // The server's Windows token from this reply becomes the input to the next
                        // Update round.
                        data = response.AuthenticationData.Data.Windows.AuthData.ToByteArray();
                        attemptId = response.AuthenticationData.AuthenticationAttemptIdentifier;
                    }
                }
                while (result.Continue);
            }

            // Log out old session
            if (SessionId != null)
            {
                // The previous session is logged out without awaiting the call, and before the
                // invoker's session id is replaced.
                this.LoginOperations.LogOutAsync(new LogOutRequest(), cancellationToken: this.Channel.ShutdownToken).Forget();
            }

            // Only the final round's response supplies the session id kept here.
            this.SessionId = response.SessionData.SessionId;
            // The invoker keeps its own byte-array copy; both must be set together, because
            // IsLoggedIn looks only at the invoker's copy.
            this.CallInvoker.SessionId = this.SessionId.ToByteArray();
            return response;
        }

        /// <summary>
        /// Logs in the user specified by the given credentials.
        /// </summary>
        /// <param name="credentialsType">Defines the format of the username and password credentials.</param>
        /// <param name="username">Username of the user to log in as.</param>
        /// <param name="password">Password of the user to log in as.</param>
        /// <param name="vault">The vault to log in to. Use MFID_NULL for non-vault-specific login
        ///     (e.g. when retrieving the vault list).</param>
        public async Task<LogInResponse> LogIn(CredentialsType credentialsType, 
            String username, String password, Guid vault)
        {
            // Delegates with isAdministrative set to false.
            var response = await this.LogIn(credentialsType, username, password, vault, false);
            return response;
        }
        
        /// <summary>
        /// Logs in the user specified by the given credentials.
        /// </summary>
        /// <param name="credentialsType">Defines the format of the username and password credentials.</param>
        /// <param name="username">Username of the user to log in as.</param>
        /// <param name="password">Password of the user to log in as.</param>
        /// <param name="vault">The vault to log in to. Use MFID_NULL for non-vault-specific login
        ///     (e.g. when retrieving the vault list).</param>
        public async Task<LogInResponse> LogIn(CredentialsType credentialsType, 
            String username, String password, Guid vault, Boolean isAdministrative)
        {
            // Environment and client data are built the same way in all three login methods.
            var environmentData = new EnvironmentData
            {
                ClientName = Environment.MachineName,
                Timezone = new TimeZoneInformation(),
                HostPlatform = "Windows"
            };

            // Version is the fixed value from GetVersion, and Type is WindowsDesktop in every
            // login path.
            var clientData = new ClientData
            {
                Version = GetVersion(),
                Capabilities = new ClientCapabilities(),
                Type = ClientType.WindowsDesktop
            };

            // isAdministrative is passed through from the caller; the other login paths send false
            // or leave it to the caller-built LoginData.
            var loginData = new LoginData
            {
                ServerHostname = this.Channel.Target, 
                VaultGuid = vault.ToString("b"),
                IsAdministrative = isAdministrative
            };

            // Credentials login needs a single request, unlike the handshake loop in
            // LogInCurrentUser. If this call throws, the logout below and the session assignments
            // are never reached, so the earlier session stays in place.
            var response = await this.LoginOperations.LogInAsync(
                new LogInRequest
                {
                    AuthenticationData = new AuthDataClient
                    {
                        Type = AuthDataType.Credentials,
                        Data = new AuthDataClientUnion
                        {
                            Credentials = new Credentials
                            {
                                Username = username,
                                Password = password,
                                Type = credentialsType
                            }
                        },
                        IsCertificateValidated = false
                    },
                    ClientData = clientData,
                    EnvironmentData = environmentData,
                    LoginData = loginData
                },
                cancellationToken: this.Channel.ShutdownToken);

            // Log out old session
            if (SessionId != null)
            {
                // Same background logout of the previous session as in the other login paths.
                this.LoginOperations.LogOutAsync(new LogOutRequest(), cancellationToken: this.Channel.ShutdownToken).Forget();
            }

            // The new session replaces the old one on both this property and the invoker.
            this.SessionId = response.SessionData.SessionId;
            this.CallInvoker.SessionId = this.SessionId.ToByteArray();
            return response;
        }

        /// <summary>
        /// Unlike the other login methods, the caller builds LoginData and AuthDataClient and they
        /// are sent as given; only environment and client data are added here.
        /// </summary>
        public async Task<LogInResponse> LogInAnonymous(LoginData loginData, 
            AuthDataClient authDataClient, Guid vault)
        {
            var environmentData = new EnvironmentData
            {
                ClientName = Environment.MachineName,
                Timezone = new TimeZoneInformation(),
                HostPlatform = "Windows"
            };

            var clientData = new ClientData
            {
                Version = GetVersion(),
                Capabilities = new ClientCapabilities(),
                Type = ClientType.WindowsDesktop
            };

            var response = await this.LoginOperations.LogInAsync(
                new LogInRequest
                {
                    EnvironmentData = environmentData,
                    ClientData = clientData,
                    LoginData = loginData,
                    AuthenticationData = authDataClient
                },
                cancellationToken: this.Channel.ShutdownToken);

            // Log out old session
            if (SessionId != null)
            {
                this.LoginOperations.LogOutAsync(new LogOutRequest(), cancellationToken: this.Channel.ShutdownToken).Forget();
            }

            // As in the other logins, the new session id replaces the old one on both this
            // property and the invoker.
            this.SessionId = response.SessionData.SessionId;
            this.CallInvoker.SessionId = this.SessionId.ToByteArray();
            return response;
        }

        /// <summary>
        /// Log out of the channel, if logged in.
        /// </summary>
        public void LogOut()
        {
           // A client with no session, or with a shut-down channel, returns here; otherwise
           // IsLoggedIn has already made a probe call to the server.
           if (!this.IsLoggedIn())
           {
              return;
           }

           // Blocking call that throws RpcException if the server answers with a non-OK status.
           this.LoginOperations.LogOut(new LogOutRequest(), cancellationToken: this.Channel.ShutdownToken);
        }

        /// <summary>
        /// Closes the communication channel.
        /// </summary>
        public void Disconnect()
        {
            // Disposing the push call cancels the stream before the channel goes down; the
            // null-conditional covers clients that never opened one.
            this.DataPushCall?.Dispose();

            // Captured first so that the error message can report the state both before and after
            // the attempt.
            var state = this.Channel.State;
            // Shutdown is skipped once the channel is already down, so Disconnect can be called
            // more than once.
            if (state != ChannelState.Shutdown)
            {
                try
                {
#pragma warning disable CS0618
                    Task.WaitAll(this.Channel.ShutdownAsync());
#pragma warning restore CS0618
                }
                catch (InvalidOperationException ex)
                {
                    // Rewraps with the channel state before and after the attempt and keeps the
                    // original as the inner exception.
                    throw new InvalidOperationException($"gRPC channel shutdown failed. Channel state was {state} " +
                        $"before the attempt, is {this.Channel.State} now.", ex);
                }
            }
        }

        /// <summary>
        /// Attaches an already open instance of M-Files (user app) to this channel.
        /// Should not be used in user code, it's a special case for the M-Files API interoperability
        /// and it wouldn't be sensible to expose this publicly.
        /// </summary>
        /// <param name="sessionId">The session id to attach to.</param>
        public void AttachCyviRelApiSessionId(String sessionId)
        {
            // Checked before the old session is logged out, so a shut-down client keeps its
            // previous session id.
            if (this.Channel.State == ChannelState.Shutdown)
            {
                throw new InvalidOperationException("Cannot attach session when channel has been shut down.");
            }

            // Log out old session
            if (SessionId != null)
            {
                // Same background logout of the previous session as in the login paths.
                this.LoginOperations.LogOutAsync(new LogOutRequest(), cancellationToken: this.Channel.ShutdownToken).Forget();
            }

            // The string must be valid Base64, or FormatException is thrown before the session ids
            // change.
            var bytes = Convert.FromBase64String(sessionId);
            // Only the first 48 bytes are kept: a decoded value shorter than 48 bytes makes
            // Array.Copy throw ArgumentException, and any extra bytes are dropped.
            var trimmedBytes = new Byte[48];
            Array.Copy(bytes, trimmedBytes, 48);

            // The invoker holds the trimmed array itself, while SessionId gets a separate copy
            // made by ByteString.CopyFrom.
            this.CallInvoker.SessionId = trimmedBytes;
            this.SessionId = ByteString.CopyFrom(this.CallInvoker.SessionId);
        }

        /// <summary>
        /// Attaches an already open instance of M-Files (user app) to this channel.
        /// Should not be used in user code, it's a special case for the M-Files API interoperability
        /// and it wouldn't be sensible to expose this publicly.
        /// </summary>
        /// <param name="sessionIdBytes">The session id to attach to.</param>
        public void AttachBinarySessionId(Byte[] sessionIdBytes)
        {
            // Same shutdown check as the Base64 variant, done before any state changes.
            if (this.Channel.State == ChannelState.Shutdown)
            {
                throw new InvalidOperationException("Cannot attach session when channel has been shut down.");
            }

            // Log out old session
            if (SessionId != null)
            {
                this.LoginOperations.LogOutAsync(new LogOutRequest(), cancellationToken: this.Channel.ShutdownToken).Forget();
            }

            // Same 48-byte trimming as the Base64 variant; a null array makes Array.Copy throw
            // ArgumentNullException.
            var trimmedBytes = new Byte[48];
            Array.Copy(sessionIdBytes, trimmedBytes, 48);

            this.CallInvoker.SessionId = trimmedBytes;
            this.SessionId = ByteString.CopyFrom(this.CallInvoker.SessionId);
        }

        /// <summary>
        /// Checks whether side this channel is logged in to an M-Files server.
        /// </summary>
        /// <returns>True if logged in.</returns>
        public Boolean IsLoggedIn()
        {
            // A shut-down channel cannot reach the server, so it counts as logged out without a
            // call.
            if (this.Channel.State == ChannelState.Shutdown)
            {
                return false;
            }

            // No session id on the invoker means that no login or attach has completed on this
            // client.
            if (this.CallInvoker.SessionId == null)
            {
                return false;
            }

            // It would be a good idea to implement a proper IsLoggedIn method.
            // However, now it is implemented by calling a service with a method.
            try
            {
                // The test call works as a probe: if it completes, the session is accepted; its
                // result is not otherwise used.
                var result = this.TestOperations.TestConnectionToVault(
                    new TestConnectionToVaultRequest(),
                    cancellationToken: this.Channel.ShutdownToken);
            }
            catch (RpcException ex)
            {
                // Only Unauthenticated counts as logged out; other failures, such as Unavailable,
                // are rethrown rather than reported as false.
                if (ex.StatusCode == StatusCode.Unauthenticated)
                {
                    // The session is not authenticated.
                    return false;
                }

                throw;
            }
            
            return true;
        }
        
        /// <summary>
        /// Fixed client version number sent in ClientData by every login method.
        /// </summary>
        private static UInt64 GetVersion()
        {
           return 0x3D2A0007ul;
        }
    }
}
