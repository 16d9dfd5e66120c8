/*
 * Wraps one gRPC channel and the generated service clients for a server, and keeps the session id
 * they run under. A client is built from an address or, through Local, from a port read from the
 * registry; every service client is created in the constructor over one shared CyviRelCallInvoker.
 * The LogIn methods, LogInCurrentUser's NTLM handshake and the Attach methods each end by storing
 * the new session id both in SessionId and on the call invoker, and each first fires a logout for
 * any earlier session. IsLoggedIn probes the server with a test call, and Disconnect closes the
 * data push stream and then the channel, after which Disconnected reports true.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Google.Protobuf;
using Grpc.Core;
using Microsoft.Win32;

namespace CyviRel.ClientLib
{
    /// <summary>
    /// CyviRelClient contextual wrapper.
    /// </summary>
    public class CyviRelClient
    {
        /// <summary>
        /// Number of bytes kept from an attached session id; longer input is cut to this length,
        /// and shorter input makes Array.Copy throw.
        /// </summary>
        private const int CtidSize = 48;

        /// <summary>
        /// Finds the port of a locally running server for the given version under the 64-bit
        /// registry view of HKEY_LOCAL_MACHINE and returns an insecure client for localhost. A
        /// missing version key gives ArgumentException. Example: a stored port of 7766 yields the
        /// target "localhost:7766".
        /// </summary>
        public static CyviRelClient Local(string version)
        {
            var registryKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)
                .OpenSubKey($@"SOFTWARE\Motive\M-Files\{version}\Server\MFServer");
            if (registryKey == null)
            {
                throw new ArgumentException($"Version not found: {version}");
            }
            // GetValue returns null for a missing value, and the pattern also fails for a
            // non-integer value such as a string, so both cases are reported as the server not
            // running.
            if (!(registryKey.GetValue("gRPCLocalEndpoint") is int port))
            {
                throw new InvalidOperationException("Server not running");
            }

            return new CyviRelClient($"localhost:{port}");
        }

        /// <summary>
        /// Same as Local(version), using the fixed version string below.
        /// </summary>
        public static CyviRelClient Local()
        {
            return Local("26.1.15632.6");
        }


        /// <summary>
        /// CyviRelClient constructor.
        /// </summary>
        /// <param name="url">The network address of the service.</param>
        /// <param name="secure">Specify to true to use secure connection.</param>
        /// <param name="rootCertificates"></param>
        public CyviRelClient(string url, bool secure = false, string? rootCertificates = null)
        {
            // Raises the received metadata limit to 512 * 1024 = 524288 bytes, leaving room for
            // trailers such as the serialized error stack read by CyviRelGrpcException.
            var channelOptions = new List<ChannelOption>
            {
                new ChannelOption("grpc.max_metadata_size", 512 * 1024) // 512 KB
            };
            // With secure set and a null or empty rootCertificates, default SSL credentials are
            // used; a non-empty string is passed as the root certificates; with secure false,
            // rootCertificates is ignored and the channel is plaintext.
            var credentials = secure
                ? (string.IsNullOrEmpty(rootCertificates)
                    ? new SslCredentials()
                    : new SslCredentials(rootCertificates)) // If no certificate is provided, system-default certificate
                                                            // authorities are used.
                : ChannelCredentials.Insecure;

            // The channel is created only here and the property has no setter, so after Disconnect
            // a new client is needed.
            Channel = new Channel(url, credentials, channelOptions);
            // Every service client below is built on this one invoker, which is also where the
            // login and attach methods store the session id bytes.
            CallInvoker = new CyviRelCallInvoker(Channel);

            LoginOperations = new IRPCLogin.IRPCLoginClient(CallInvoker);
            ObjectOperations = new IRPCObjectOperations.IRPCObjectOperationsClient(CallInvoker);
            VaultOperations = new IRPCVault.IRPCVaultClient(CallInvoker);
            VaultsOperations = new IRPCVaults.IRPCVaultsClient(CallInvoker);
            TestOperations = new IRPCTest.IRPCTestClient(CallInvoker);
            SearchOperations = new IRPCSearch.IRPCSearchClient(CallInvoker);
            ExtensionAuthenticationOperations = new IRPCExtensionAuthentications.IRPCExtensionAuthenticationsClient(CallInvoker);
            ServerDataPushOperations = new IRPCServerDataPush.IRPCServerDataPushClient(CallInvoker);
            ServerAdminOperations = new IRPCServerAdmin.IRPCServerAdminClient(CallInvoker);
            ExternalLocationsAdminOperations = new IRPCExternalLocationsAdmin.IRPCExternalLocationsAdminClient(CallInvoker);
            FolderUISettingsOperations = new IRPCFolderUISettings.IRPCFolderUISettingsClient(CallInvoker);
            DataExportAdminOperations = new IRPCExportedDataSetsAdmin.IRPCExportedDataSetsAdminClient(CallInvoker);
            ObjectTypesAdminClient = new IRPCObjectTypesAdmin.IRPCObjectTypesAdminClient(CallInvoker);
            BackgroundOperations = new IRPCBackgroundOperationsAdmin.IRPCBackgroundOperationsAdminClient(CallInvoker);
            AnonymousLoginOperations = new IRPCAnonymousLoginOperations.IRPCAnonymousLoginOperationsClient(CallInvoker);
            UserOperations = new IRPCUsersAdmin.IRPCUsersAdminClient(CallInvoker);
            UserGroupOperations = new IRPCUserGroupsAdmin.IRPCUserGroupsAdminClient(CallInvoker);
            ValueListsOperations = new IRPCValueLists.IRPCValueListsClient(CallInvoker);
            VaultsAdminOperations = new IRPCVaultsAdmin.IRPCVaultsAdminClient(CallInvoker);
            VaultsAdminBasicOperations = new IRPCVaultsAdminBasic.IRPCVaultsAdminBasicClient(CallInvoker);
            SharedLinksPublicClient = new IRPCSharedLinksPublic.IRPCSharedLinksPublicClient(CallInvoker);
            SharedLinksClient = new IRPCSharedLinks.IRPCSharedLinksClient(CallInvoker);
            WOPIOperationsPublicClient = new IRPCWOPIOperationsPublic.IRPCWOPIOperationsPublicClient(CallInvoker);
            QueryVersion = new IRPCQueryVersion.IRPCQueryVersionClient(CallInvoker);
            ObjectTypesClient = new IRPCObjectTypes.IRPCObjectTypesClient(CallInvoker);
            ViewsClient = new IRPCViews.IRPCViewsClient(CallInvoker);
            WOPIOperationsClient = new IRPCWOPIOperations.IRPCWOPIOperationsClient(CallInvoker);
            VaultExtensionMethodsClient = new IRPCVaultExtensionMethods.IRPCVaultExtensionMethodsClient(CallInvoker);
            WebCompanionOperationClient = new IRPCWebCompanionOperation.IRPCWebCompanionOperationClient(CallInvoker);
            WebCompanionTaskOperationClient = new IRPCWebCompanionTaskOperation.IRPCWebCompanionTaskOperationClient(CallInvoker);
            WebAccessAdminOperations = new IRPCWebAccessAdmin.IRPCWebAccessAdminClient(CallInvoker);
            IndexingDataSource = new IRPCIndexingDataSource.IRPCIndexingDataSourceClient(CallInvoker);
            NotificationRulesOperations = new IRPCNotificationRules.IRPCNotificationRulesClient(CallInvoker);
            MetadataStructureClient = new IRPCMetadataStructure.IRPCMetadataStructureClient(CallInvoker);

        }


        /// <summary>
        /// Its Target is sent as the server host name at login, and its ShutdownToken is passed to
        /// login and logout calls so they are cancelled once the channel shuts down.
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
        /// Gets or sets current server session ID.
        /// </summary>
        public ByteString? SessionId { get; set; }


        /// <summary>
        /// Gets whether the client has been disconnected.
        /// </summary>
        public bool Disconnected => Channel.State == ChannelState.Shutdown;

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
        /// Holds the session id bytes set by the login and attach methods; IsLoggedIn treats null
        /// as not logged in.
        /// </summary>
        private CyviRelCallInvoker CallInvoker { get; }

        /// <summary>
        /// Null until GetDataPushStream is first called; disposed by Disconnect.
        /// </summary>
        private AsyncServerStreamingCall<ServerDataPushItem> DataPushCall { get; set; }
        /// <summary>
        /// Opens the server data push call with an empty request on first use and returns the same
        /// response stream on every later call, so all callers read from one shared stream.
        /// </summary>
        public IAsyncStreamReader<ServerDataPushItem> GetDataPushStream()
        {
            if (DataPushCall == null)
                DataPushCall = ServerDataPushOperations.OpenServerDataPush(new OpenServerDataPushRequest());
            return DataPushCall.ResponseStream;
        }

        /// <summary>
        /// Logs in as the current Windows user through an NTLM handshake. Update(null) produces the
        /// first token; each token is sent in a LogIn request with the attempt identifier from the
        /// previous reply, and the token in the server's reply becomes the next input, until SSPI
        /// reports that no further round is needed. The session from the last reply then replaces
        /// any earlier one.
        /// </summary>
        public async Task<LogInResponse> LogInCurrentUser(Guid vault)
        {
            // Overwritten by each round trip; only the last reply's session is kept.
            LogInResponse response = null!;

            // The provider's credentials handle is freed when the using block ends, even if a call
            // throws.
            using (var sspi = new SspiProvider("NTLM"))
            {
                // Starts at its default for the first request; afterwards each request carries the
                // identifier returned in the previous reply.
                var authenticationAttemptIdentifier = default(AuthenticationAttemptIdentifier);
                byte[]? input = null;
                SspiProvider.UpdateResult update;
                do
                {
                    update = sspi.Update(input);
                    // A round can finish without a token to send; then no request is made and only
                    // the Continue flag decides whether to loop.
                    if (update.Output != null)
                    {
                        var environmentData = new EnvironmentData
                        {
                            ClientName = System.Environment.MachineName,
                            Timezone = new TimeZoneInformation
                            {
                                // Not supported.
                            },
                            HostPlatform = "Windows"
                        };
                        var clientData = new ClientData
                        {
                            Version = GetVersion(),
                            Capabilities = new ClientCapabilities
                            {
                                // Not supported.
                            },
                            Type = ClientType.WindowsDesktop
                        };
                        // The "b" format writes the vault GUID as 32 hex digits in hyphenated
                        // groups enclosed in braces.
                        var loginData = new LoginData
                        {
                            ServerHostname = Channel.Target,
                            VaultGuid = vault.ToString("b"),
                            IsAdministrative = false
                        };
                        // CopyFrom copies the SSPI output, so the request does not share that
                        // array.
                        var authData =
                            new AuthDataClient
                            {
                                Type = AuthDataType.Windows,
                                Data = new AuthDataClientUnion
                                {
                                    Windows = new AuthDataClientUnion.Types.WindowsData
                                    {
                                        AuthData = ByteString.CopyFrom(update.Output),
                                        AuthenticationAttemptIdentifier = authenticationAttemptIdentifier
                                    }
                                }
                            };
                        // Passing the channel's ShutdownToken cancels a pending request if the
                        // channel is shut down meanwhile.
                        response = await LoginOperations.LogInAsync(new LogInRequest
                        {
                            AuthenticationData = authData,
                            ClientData = clientData,
                            EnvironmentData = environmentData,
                            LoginData = loginData
                        }, cancellationToken: Channel.ShutdownToken);
                        // The Windows token in the reply becomes the next input to Update.
                        input = response.AuthenticationData.Data.Windows.AuthData.ToByteArray();
                        authenticationAttemptIdentifier = response.AuthenticationData.AuthenticationAttemptIdentifier;
                    }
                } while (update.Continue);
            }

            // Any earlier session is logged out without awaiting the call; this is issued before
            // the invoker's session id is replaced below.
            if (SessionId != null)
            {
                LoginOperations.LogOutAsync(new LogOutRequest
                {
                }, cancellationToken: Channel.ShutdownToken).Forget();
            }

            // SessionId and the invoker's bytes are set together; the invoker receives the
            // separate array produced by ToByteArray.
            SessionId = response.SessionData.SessionId;
            CallInvoker.SessionId = SessionId.ToByteArray();
            return response;
        }

        /// <summary>
        /// Logs in using specified credentials. Cancels any previous session.
        /// </summary>
        /// <param name="credentialsType"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="vault"></param>
        /// <returns></returns>
        public async Task<LogInResponse> LogIn(CredentialsType credentialsType, string username, string password, Guid vault)
        {
            // Non-administrative login.
            return await LogIn(credentialsType, username, password, vault, false);
        }

        /// <summary>
        /// Logs in using specified credentials. Cancels any previous session.
        /// </summary>
        /// <remarks>
        /// In case of a windows login, you can use a expresionless <paramref name="username"/>
        /// Example of a windows user name without domain address. e.g: <code>string userName = Environment.UserName;</code>
        /// </remarks>
        /// <param name="credentialsType"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="vault"></param>
        /// <param name="isAdministrative"></param>
        /// <returns></returns>
        public async Task<LogInResponse> LogIn(CredentialsType credentialsType, string username, string password, Guid vault, bool isAdministrative)
        {
            // Environment and client data are built the same way in all three login methods:
            // machine name, empty timezone and capabilities, Windows host platform and desktop
            // client type.
            var environmentData = new EnvironmentData
            {
                ClientName = System.Environment.MachineName,
                Timezone = new TimeZoneInformation
                {
                    // Not supported.
                },
                HostPlatform = "Windows"
            };
            // Version is the fixed number from GetVersion.
            var clientData = new ClientData
            {
                Version = GetVersion(),
                Capabilities = new ClientCapabilities
                {
                    // Not supported.
                },
                Type = ClientType.WindowsDesktop
            };
            // ServerHostname is the channel target as given to the constructor, for example
            // "localhost:7766" when built by Local.
            var loginData = new LoginData
            {
                ServerHostname = Channel.Target,
                VaultGuid = vault.ToString("b"),
                IsAdministrative = isAdministrative
            };

            // Credentials are sent as given in a single request, with IsCertificateValidated sent
            // as false.
            var response = await LoginOperations.LogInAsync(new LogInRequest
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
                EnvironmentData = environmentData,
                ClientData = clientData,
                LoginData = loginData
            }, cancellationToken: Channel.ShutdownToken);
            // The earlier session's logout is fired only after the new login has returned; if
            // LogInAsync throws, SessionId and the invoker keep the old session.
            if (SessionId != null)
            {
                LoginOperations.LogOutAsync(new LogOutRequest
                {
                }, cancellationToken: Channel.ShutdownToken).Forget();
            }

            // Both ids are updated together so SessionId and CallInvoker.SessionId stay in step.
            SessionId = response.SessionData.SessionId;
            CallInvoker.SessionId = SessionId.ToByteArray();
            return response;
        }

        /// <summary>
        /// Logs in with a <see cref="AuthDataClient"/> and a <see cref="LoginData"/> object that is passed as parameters. Cancels any previous session.
        /// This method can be used to log in with <see cref="AuthDataClient.Data"/>.Credentials.Type = <see cref="CredentialsType.Anonymous"/>
        /// and LoginData.<see cref="LoginData.IsAnonymous"/> = <code>true</code>
        /// in order to perform cross-domain M-Files Web login while using browser scripting.
        /// </summary>
        /// <param name="loginData"></param>
        /// <param name="authDataClient"></param>
        /// <param name="vault"></param>
        /// <returns></returns>
        public async Task<LogInResponse> LogInAnonymous(LoginData loginData, AuthDataClient authDataClient, Guid vault)
        {
            // Unlike LogIn, loginData and authDataClient go into the request as given, so the
            // caller fills in the host name, vault and authentication fields.
            var environmentData = new EnvironmentData
            {
                ClientName = System.Environment.MachineName,
                Timezone = new TimeZoneInformation
                {
                    // Not supported.
                },
                HostPlatform = "Windows"
            };
            var clientData = new ClientData
            {
                Version = GetVersion(),
                Capabilities = new ClientCapabilities
                {
                    // Not supported.
                },
                Type = ClientType.WindowsDesktop
            };

            var response = await LoginOperations.LogInAsync(new LogInRequest
            {
                EnvironmentData = environmentData,
                ClientData = clientData,
                LoginData = loginData,
                AuthenticationData = authDataClient
            }, cancellationToken: Channel.ShutdownToken);
            // As in LogIn, the old session is logged out only after the new login has returned.
            if (SessionId != null)
            {
                LoginOperations.LogOutAsync(new LogOutRequest
                {
                }, cancellationToken: Channel.ShutdownToken).Forget();
            }

            SessionId = response.SessionData.SessionId;
            CallInvoker.SessionId = SessionId.ToByteArray();
            return response;
        }

        /// <summary>
        /// Logs out synchronously, but only when IsLoggedIn's probe succeeds, so a shut-down
        /// channel, a missing session id or an unauthenticated session makes this do nothing.
        /// SessionId and the invoker's id are left as they are.
        /// </summary>
        public void LogOut()
        {
            if (IsLoggedIn())
            {
                LoginOperations.LogOut(new LogOutRequest(), cancellationToken: Channel.ShutdownToken);
            }
        }

        /// <summary>
        /// Disposes the data push call first, which cancels that stream, then blocks until the
        /// channel shutdown completes. On a channel already shut down only the data push call is
        /// disposed.
        /// </summary>
        public void Disconnect()
        {
            DataPushCall?.Dispose();
            // State is read before shutting down so the error message can report both the earlier
            // and the current state.
            var state = Channel.State;
            if (state != ChannelState.Shutdown)
            {
                try
                {
                    Task.WaitAll(Channel.ShutdownAsync());
                }
                catch (InvalidOperationException ex)
                {
                    // The original exception is kept as the inner exception.
                    throw new InvalidOperationException("gRPC channel shutdown failed. Channel state was " + $"{state} " +
                                                        $"before the attempt, is {Channel.State} now.", ex);
                }
            }
        }

        /// <summary>
        /// Takes a Base64 session id, keeps its first CtidSize bytes and stores them as the current
        /// session without contacting the server. Throws InvalidOperationException after
        /// Disconnect.
        /// </summary>
        public void AttachCyviRelApiSessionId(string sessionId)
        {
            if (Channel.State == ChannelState.Shutdown)
            {
                throw new InvalidOperationException("Cannot attach session when channel has been shut down.");
            }
            // The earlier session is logged out without awaiting the call, before its id is
            // replaced.
            if (SessionId != null)
            {
                LoginOperations.LogOutAsync(new LogOutRequest
                {
                }, cancellationToken: Channel.ShutdownToken).Forget();
            }
            // Could be a CTID or an GARTANO session id. Both are the same length.
            var ctid = Convert.FromBase64String(sessionId);
            var realCtid = new byte[CtidSize];
            Array.Copy(ctid, realCtid, CtidSize);
            CallInvoker.SessionId = realCtid;
            // SessionId gets its own copy of the stored bytes.
            SessionId = ByteString.CopyFrom(CallInvoker.SessionId);
        }

        /// <summary>
        /// Same as AttachCyviRelApiSessionId but takes raw bytes; input shorter than CtidSize
        /// throws and longer input is cut to CtidSize.
        /// </summary>
        public void AttachBinarySessionId(byte[] sessionIdBytes)
        {
            if (Channel.State == ChannelState.Shutdown)
            {
                throw new InvalidOperationException("Cannot attach session when channel has been shut down.");
            }
            if (SessionId != null)
            {
                LoginOperations.LogOutAsync(new LogOutRequest
                {
                }, cancellationToken: Channel.ShutdownToken).Forget();
            }
            var realCtid = new byte[CtidSize];
            // Same length rule as the Base64 variant; the caller's array is not kept.
            Array.Copy(sessionIdBytes, realCtid, CtidSize);
            CallInvoker.SessionId = realCtid;
            SessionId = ByteString.CopyFrom(CallInvoker.SessionId);
        }


        /// <summary>
        /// Checks whether the connection to a vault is still alive.
        /// </summary>
        public bool IsLoggedIn()
        {
            if (Channel.State == ChannelState.Shutdown)
            {
                return false;
            }

            // Without a session id no probe is sent.
            if (CallInvoker.SessionId == null)
            {
                return false;
            }

            // The probe is synchronous and blocks. Only an Unauthenticated status yields false;
            // any other RpcException, such as one for an unreachable server, propagates to the
            // caller.
            try
            {
                TestOperations.TestConnectionToVault(new TestConnectionToVaultRequest
                {
                }, cancellationToken: Channel.ShutdownToken);
            }
            catch (RpcException ex) when (ex.StatusCode == StatusCode.Unauthenticated)
            {
                return false;
            }

            return true;
        }

        #region Helpers
        /// <summary>
        /// Client version sent in every login request; a fixed value.
        /// </summary>
        private static ulong GetVersion()
        {
            return 1026162695;
        }
        #endregion
    }
}
