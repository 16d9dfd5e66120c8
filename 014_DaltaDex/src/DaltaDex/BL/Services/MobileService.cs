/*
 * Connects a browser-facing container and file listing API to a gRPC back end reached through
 * CyviRelGRPC.Client. HandleBootstrap takes the caller's OAuth token and runs a fixed chain of
 * calls. It reads the server version, finds an OAuth 2.0 login plugin and logs in. It then picks a
 * vault, opens a session in that vault and ends the first session. Finally it issues a container
 * access token and builds the ecosystem URL. GetRootContainerInfo, GetContainerInfo and
 * GetContainerContent work from a container access token alone. They build the containers/ and
 * files/ URLs that HandleBootstrap later parses back when a new token is requested.
 */
using Google.Protobuf;
using Microsoft.Extensions.Logging;
using CyviRel;
using DaltaDex.BL.Common;
using DaltaDex.BL.Models;
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using DaltaDex.BL.Enums;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using Newtonsoft.Json.Linq;
using DaltaDex.Helpers;

namespace DaltaDex.BL.Services
{
    /// <summary>
    /// Every member is static, so the only state the methods share is the static logger and the
    /// RootContainerView constant.
    /// </summary>
    public class MobileService : BaseService
    {
       

        /// <summary>
        /// One logger under the category "MobileService" serves every method in the class.
        /// </summary>
        static readonly ILogger log = Logging.CreateLogger("MobileService");

        /// <summary>
        /// Makes no back-end call; it logs and returns an empty JSON object.
        /// </summary>
        public static JObject CheckEcosystem()
        {
           
            log.LogInformation($"<CheckEcosystem><Success>");

            return new JObject { };
        }


        /// <summary>
        /// Throws ArgumentException if no plugin info comes back, if no plugin uses OAuth 2.0, or
        /// if no vault can be chosen. The caller's AuthorizationToken is the only credential used.
        /// RequestType decides which optional parts of the response are filled.
        /// </summary>
        public static BootstrapResponse HandleBootstrap(ContainerRequest containerRequest)
        {

            log.LogInformation($"<HanldeBootstrap> <requestType> : <{containerRequest.RequestType}>, <ServerAddress> : {containerRequest.ServerAddress}");

            BootstrapResponse response = new BootstrapResponse(); ;
            // The version is queried first because ServerVersion is sent as ClientData.Version in
            // both login requests below.
            QueryVersionRequest queryVersionRequest = new QueryVersionRequest();
            QueryVersionResponse queryVersionRes = CyviRelGRPC.Client.QueryVersion.QueryVersion(queryVersionRequest);

            log.LogInformation($"<HanldeBootstrap> <Query Version Completed>");

            // The configuration is requested by host name only, before any session exists, so no
            // session metadata header is passed.
            GetAuthenticationConfigurationRequest authConfReq = new GetAuthenticationConfigurationRequest
            {
                Domain = string.Empty,
                HostName = containerRequest.HostName,
                Type = AccountType.Windows,
                TargetPluginName = string.Empty,
                UserName = string.Empty,
                VaultGuid = "{00000000-0000-0000-0000-000000000000}"
            };

            GetAuthenticationConfigurationResponse authConfRes = CyviRelGRPC.Client.LoginOperations.GetAuthenticationConfiguration(authConfReq);

            log.LogInformation($"<HanldeBootstrap> <Authentication Configuration Completed>");

            string VaultGUID = string.Empty;
            string PluginName = string.Empty;
            string Scope = string.Empty;
            bool foundOAuth2 = false;
            // Takes the first plugin whose "Protocol" configuration equals "OAuth 2.0", ignoring
            // case. Its name, plus VaultGUID and Scope from its system configuration, feed the
            // login request. Example: for plugins [A: Kerberos, B: OAuth 2.0, C: OAuth 2.0], B is
            // chosen and C is never read.
            if (authConfRes != null && authConfRes.PluginInfos != null && authConfRes.PluginInfos.Count > 0)
            {
                for (int i = 0; i < authConfRes.PluginInfos.Count; i++)
                {
                    var p = authConfRes.PluginInfos[i];
                    var protocol = GetConfigurationValue(p.PluginConfiguration, "Protocol");
                    if (protocol.Equals("OAuth 2.0", StringComparison.InvariantCultureIgnoreCase))
                    {
                        PluginName = p.Name;
                        VaultGUID = GetConfigurationValue(p.SystemConfiguration, "VaultGUID");
                        Scope = GetConfigurationValue(p.SystemConfiguration, "Scope");
                        foundOAuth2 = true;

                        log.LogInformation($"<HanldeBootstrap> <Authentication Configuration OAuth 2.0 Protocol Found> <PluginName> : <{PluginName}>");

                        break;
                    }
                }

                if (!foundOAuth2)
                {
                    throw new ArgumentException("No OAuth 2.0 authentication configuration plugin information found");
                }
            }
            else
            {
                throw new ArgumentException("No authentication configuration plugin information found");

            }

            // If the plugin's configuration gives an empty VaultGUID, the same literal sent in
            // authConfReq is used instead.
            VaultGUID = string.IsNullOrEmpty(VaultGUID) ? "{00000000-0000-0000-0000-000000000000}" : VaultGUID;

            // BiasInMinutes below is UTC minus local time. Example: at local 12:00 in a UTC+2
            // zone, utcTime is 10:00, so the bias is -120.
            DateTime dateTime = DateTime.Now;
            DateTime utcTime = dateTime.ToUniversalTime();

            // Built from local time, not UTC, and used as both DaylightDate and StandardDate.
            SystemTime systemTime = new SystemTime
            {
                Year = (uint)dateTime.Year,
                Month = (uint)dateTime.Month,
                Day = (uint)dateTime.Day,
                DayOfWeek = (uint)dateTime.DayOfWeek,
                Hour = (uint)dateTime.Hour,
                Milliseconds = (uint)dateTime.Millisecond,
                Minute = (uint)dateTime.Minute,
                Second = (uint)dateTime.Second
            };

            // The caller's bearer token travels as a Text named value keyed "Token" inside the
            // plugin auth data, which is marked Unencrypted.
            NamedValue tokenNamedValue = new NamedValue();
            tokenNamedValue.Key = "Token";
            tokenNamedValue.Value = new TypedValue();
            tokenNamedValue.Value.Type = Datatype.Text;
            tokenNamedValue.Value.IsNullValue = false;
            tokenNamedValue.Value.Data = new TypedValueUnion();
            tokenNamedValue.Value.Data.Text = containerRequest.AuthorizationToken;

            var AttemptIdData = Google.Protobuf.ByteString.FromBase64("AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA=");

            CyviRel.AuthDataClientUnion.Types.PluginData plugindata = new AuthDataClientUnion.Types.PluginData()
            {
                VaultGuid = VaultGUID,
                PluginName = PluginName,
                AuthenticationAttemptIdentifier = new AuthenticationAttemptIdentifier() { LegacyData = 0, Data = AttemptIdData },
                ConfigurationScope = Scope,
                DataFormat = PluginAuthDataFormat.Unencrypted
            };
            plugindata.AuthData.Add(tokenNamedValue);

            // This first login uses the plugin's vault GUID and declares every client capability
            // true. The later vault login declares all of them false.
            CyviRel.LogInRequest loginReq = new CyviRel.LogInRequest()
            {
                AuthenticationData = new AuthDataClient()
                {
                    CertificateProof = String.Empty,
                    IsCertificateValidated = false,
                    Type = AuthDataType.Plugin,
                    Data = new AuthDataClientUnion()
                    {
                        Plugin = plugindata
                    }
                },
                ClientData = new ClientData()
                {
                    Type = ClientType.ServerApi,
                    TypeSpecifier = string.Empty,
                    Language = string.Empty,
                    Version = queryVersionRes.ServerVersion,
                    Capabilities = new ClientCapabilities()
                    {
                        PropertyDefSearchability = true,
                        UnmanagedObjects = true,
                        ExtensionAuthenticationDataPush = true,
                        CustomApiDataPush = true,
                        UnknownFileSize = true,
                        TypedMetadataSuggestions = true,
                        LongAuthenticationAttemptIdentifier = true,
                        ReverseGroupingLevel = true,
                        ObjectPermissionsForClient = true
                    }
                },
                EnvironmentData = new EnvironmentData()
                {
                    ClientName = containerRequest.ClientName,
                    DeviceToken = string.Empty,
                    HostPlatform = string.Empty,
                    Timezone = new TimeZoneInformation()
                    {
                        BiasInMinutes = (int)(utcTime - dateTime).TotalMinutes,
                        DaylightBiasInMinutes = -60,
                        DaylightName = string.Empty,
                        StandardBiasInMinutes = 0,
                        StandardName = string.Empty,
                        DaylightDate = systemTime,
                        StandardDate = systemTime
                    }
                },
                LoginData = new LoginData()
                {
                    ServerHostname = containerRequest.HostName,
                    VaultGuid = VaultGUID,
                    IsAdministrative = false
                }
            };

            string SignInUserName = string.Empty;
            CyviRel.LogInResponse loginRes = CyviRelGRPC.Client.LoginOperations.LogIn(loginReq);
            if (loginRes != null)
            {
                SignInUserName = loginRes.SessionData.AccountName;
            }

            log.LogInformation($"<HanldeBootstrap> <requestType> : <{containerRequest.RequestType}>, <ServerAddress> : <{containerRequest.ServerAddress}>, <LogInCompleted>");

            // The session id bytes are Base64-encoded into a metadata header. GetVaults,
            // LogInWithSession and LogOut all run under this first session.
            Metadata grpcSessionMetadataHeader = GetGRPCSessionMetadataHeader(loginRes.SessionData.SessionId.ToBase64());
            // Offline vaults are included, so they count toward the single-vault rule below.
            CyviRel.GetVaultsRequest _request = new CyviRel.GetVaultsRequest
            {
                IncludeOfflineVaults = true
            };

            CyviRel.GetVaultsResponse _response = CyviRelGRPC.Client.VaultsOperations.GetVaults(_request, grpcSessionMetadataHeader);

            log.LogInformation($"<HanldeBootstrap> <GetVaultsCompleted>");

            VaultBasic vaultBasic = null;

            if (_response.Vaults.Count == 1)
            {
                vaultBasic = _response.Vaults[0];
            }
            else
            {
                foreach (var vault in _response.Vaults)
                {
                    if (vault.DnsNames != null && vault.DnsNames.Value.Contains(containerRequest.ServerAddress))
                    {
                        vaultBasic = vault;
                        break;
                    }
                }
            }
            if (vaultBasic != null)
            {

                log.LogInformation($"<HanldeBootstrap> <requestType> : <{containerRequest.RequestType}>, <ServerAddress> : <{containerRequest.ServerAddress}>, <VaultGUID> : <{vaultBasic.Guid}> - <Started>");

                // Opens a session bound to the chosen vault's GUID, authenticated with the first
                // session's header.
                CyviRel.LogInWithSessionRequest loginWithSessionReq = new CyviRel.LogInWithSessionRequest()
                {

                    ClientData = new ClientData()
                    {
                        Type = ClientType.ServerApi,
                        TypeSpecifier = string.Empty,
                        Language = string.Empty,
                        Version = queryVersionRes.ServerVersion,
                        Capabilities = new ClientCapabilities()
                        {
                            PropertyDefSearchability = false,
                            UnmanagedObjects = false,
                            ExtensionAuthenticationDataPush = false,
                            CustomApiDataPush = false,
                            UnknownFileSize = false,
                            TypedMetadataSuggestions = false,
                            LongAuthenticationAttemptIdentifier = false,
                            ReverseGroupingLevel = false,
                            ObjectPermissionsForClient = false
                        }
                    },
                    LoginData = new CyviRel.LoginData()
                    {
                        ServerHostname = containerRequest.HostName,
                        VaultGuid = vaultBasic.Guid,
                        IsAdministrative = false
                    }
                };


                CyviRel.LogInWithSessionResponse loginWithSessionRes = CyviRelGRPC.Client.LoginOperations.LogInWithSession(loginWithSessionReq, grpcSessionMetadataHeader);

                log.LogInformation($"<HanldeBootstrap> <requestType> : <{containerRequest.RequestType}>, <ServerAddress> : <{containerRequest.ServerAddress}>, <VaultGUID> : <{vaultBasic.Guid}> - <LogInWithSessionCompleted>");

                // The first session is ended only after LogInWithSession has used its header, and
                // the result is discarded. Reversing these two calls would leave no valid session
                // for the vault login.
                _ = CyviRelGRPC.Client.LoginOperations.LogOut(new CyviRel.LogOutRequest(), grpcSessionMetadataHeader);

                log.LogInformation($"<HanldeBootstrap> <requestType> : <{containerRequest.RequestType}>, <ServerAddress> : <{containerRequest.ServerAddress}>, <ServerLogOutCompleted>");

                // From here on, every call runs under the vault session rather than the plugin
                // login session.
                grpcSessionMetadataHeader = GetGRPCSessionMetadataHeader(loginWithSessionRes.SessionData.SessionId.ToBase64());

                // Defaults to the root path. Only a NewAccessToken request can narrow it to a
                // container or a multi-file object.
                string containerRootPath = RootContainerView;
                if (containerRequest.RequestType == BootstrapRequestType.NewAccessToken)
                {

                    // A NewAccessToken request must carry the WOPISrc value, because the scope of
                    // the new token is derived from it.
                    if (string.IsNullOrEmpty(containerRequest.WOPISrcHeaderValue))
                    {
                        throw new ArgumentException("Container is not having required headers <X-WOPI-WopiSrc>");
                    }


                    log.LogInformation($"<HanldeBootstrap> <requestType> : <{containerRequest.RequestType}>, <ServerAddress> : <{containerRequest.ServerAddress}>, <NewAccessTokenPart>");
                    // A WOPISrc containing "{AbsoluteUrlRoot}containers/" is a container URL like
                    // those built by GetRootContainerInfo and GetContainerContent. Its prefix is
                    // stripped, the rest is URL-decoded, and it is converted with
                    // ToContainerPathServerFormat.
                    var index = containerRequest.WOPISrcHeaderValue.IndexOf($"{containerRequest.AbsoluteUrlRoot}containers/");
                    if (index > -1)
                    {
                        log.LogInformation($"<HanldeBootstrap> <requestType> : <{containerRequest.RequestType}>, <ServerAddress> : <{containerRequest.ServerAddress}>, <NewAccessTokenForContainer>");
                        var EncodedContainerPath = containerRequest.WOPISrcHeaderValue.Replace($"{containerRequest.AbsoluteUrlRoot}containers/", string.Empty);
                        containerRootPath = HttpUtility.UrlDecode(EncodedContainerPath).ToContainerPathServerFormat();
                    }
                    else
                    {
                        // Any other WOPISrc is treated as a file URL from GetContainerContent: the
                        // "{AbsoluteUrlRoot}files/" prefix is stripped and the rest is URL-decoded
                        // into a file id.
                        log.LogInformation($"<HanldeBootstrap> <requestType> : <{containerRequest.RequestType}>, <ServerAddress> : <{containerRequest.ServerAddress}>, <NewAccessTokenForContainerFile>");
                        var EncodedContainerPath = containerRequest.WOPISrcHeaderValue.Replace($"{containerRequest.AbsoluteUrlRoot}files/", string.Empty);
                        EncodedContainerPath = HttpUtility.UrlDecode(EncodedContainerPath);
                        log.LogInformation($"<HanldeBootstrap> <requestType> : <{containerRequest.RequestType}>, <ServerAddress> : <{containerRequest.ServerAddress}>, <FileData> : <{EncodedContainerPath}>");
                        // The decoded file id has the form built in GetContainerContent:
                        // vault;type;id;fileId;tokenType. Only a five-part id whose last part
                        // equals WopicontainerToken is resolved to an object. Convert.ToInt32 throws
                        // FormatException if a numeric part is not a number.
                        var fileData = EncodedContainerPath.Split(";");
                        if (fileData.Length == 5 && Convert.ToInt32(fileData[4].ToString()) == (int)WOPITokenType.WopicontainerToken)
                        {
                            var ObjType = Convert.ToInt32(fileData[1]);
                            var ObjId = Convert.ToInt32(fileData[2]);
                            // Only the object type and object id parts of the file id are used
                            // here; the vault and file-version parts are ignored.
                            var getObjectTypeResponse = CyviRelGRPC.Client.ObjectTypesClient.GetObjectType(new GetObjectTypeRequest()
                            {
                                Callimp = CallImportance.Normal,
                                ObjectType = ObjType
                            }, grpcSessionMetadataHeader);
                            // The path narrows only when the type can hold files and the latest
                            // version of the object is not a single-file object. Example: for id
                            // "G;0;42;7;T", where T is the container token type, type 0 allows
                            // files and object 42 holds several files, so the path becomes
                            // "/V14/0;42". Otherwise it stays "/V14".
                            if (getObjectTypeResponse != null && getObjectTypeResponse.Putf8Szobjtypebasic.Options.CanHaveFiles)
                            {

                                var getObjInfoResponse = CyviRelGRPC.Client.ObjectOperations.GetObjectInfo(new GetObjectInfoRequest()
                                {
                                    ObjId = new ObjID()
                                    {
                                        Type = ObjType,
                                        ItemId = new ItemID()
                                        {
                                            InternalId = ObjId,
                                            ExternalRepositoryId = new ExternalRepositoryID()
                                            {
                                                Connection = string.Empty,
                                                Item = string.Empty
                                            }
                                        }
                                    },
                                    LatestVersion = true
                                }, grpcSessionMetadataHeader);
                                if (getObjInfoResponse != null && !getObjInfoResponse.ObjectInfo.VersionInfo.IsSingleFileObject)
                                {
                                    containerRootPath = $"{RootContainerView}/{ObjType};{ObjId}";
                                }

                            }
                        }
                    }
                }
                // The token is issued under the vault session for whichever path was settled on
                // above.
                CyviRel.CreateContainerAccessTokenResponse createContainerAccessTokenRes = CyviRelGRPC.Client.WOPIOperationsClient.CreateContainerAccessToken(new CyviRel.CreateContainerAccessTokenRequest()
                {
                    ContainerPath = containerRootPath.ToContainerPathServerFormat()
                }, grpcSessionMetadataHeader);

                // Only a partially masked form of the token is written to the log.
                log.LogInformation($"<HanldeBootstrap><requestType>:<{containerRequest.RequestType}>,<ServerAddress>:<{containerRequest.ServerAddress}>,<CreateContainerAccessTokenSucceeded>,<ContainerToken>:<{createContainerAccessTokenRes.WopiContainerTokenInfo.ContainerAccessToken.ToPartiallyMasked()}>");

                // The token is URL-encoded before it is placed in the query string.
                string ecosystemUrl = $"{containerRequest.AbsoluteUrlRoot}ecosystem?access_token={createContainerAccessTokenRes.WopiContainerTokenInfo.ContainerAccessToken.UrlEncode()}";

                response.Bootstrap = new BootstrapData();
                response.Bootstrap.EcosystemUrl = ecosystemUrl;
                response.Bootstrap.UserId = createContainerAccessTokenRes.WopiContainerTokenInfo.UserId;
                // The chained assignment gives UserFriendlyName and SignInName the same value. The
                // login account name is preferred, and the token's UserName is the fallback.
                response.Bootstrap.UserFriendlyName = response.Bootstrap.SignInName = !string.IsNullOrEmpty(SignInUserName) ? SignInUserName : createContainerAccessTokenRes.WopiContainerTokenInfo.UserName;
                // Converts the token's expiry to milliseconds since the Unix epoch. Example: an
                // expiry of 1970-01-01 00:00:01 UTC gives 1000.
                long expirationtime = (long)(createContainerAccessTokenRes.WopiContainerTokenInfo.ExpirationTime.ToDateTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds);

                // Only NewAccessToken requests receive the token and its expiry as separate
                // fields.
                if (containerRequest.RequestType == BootstrapRequestType.NewAccessToken)
                {
                    log.LogInformation("Access token set for New Access Token Type.");

                    response.AccessTokenInfo = new AccessTokenData()
                    {
                        AccessToken = createContainerAccessTokenRes.WopiContainerTokenInfo.ContainerAccessToken.UrlEncode(),
                        AccessTokenExpiry = expirationtime
                    };
                }

                // For RootContainer requests, the root container's pointer and info are fetched
                // again through GetRootContainerInfo. That call uses a ContainerRequest built from
                // the same HTTP context and carrying the newly issued token.
                if (containerRequest.RequestType == BootstrapRequestType.RootContainer)
                {
                    log.LogInformation("RootContainer - GetRootContainerInfo");

                    response.RootContainerInfo = new DaltaDex.BL.Models.ContainerOperationResponse();
                    response.RootContainerInfo = GetRootContainerInfo(new ContainerRequest(containerRequest.HttpContextObject) { ContainerAccessToken = createContainerAccessTokenRes.WopiContainerTokenInfo.ContainerAccessToken });

                    log.LogInformation("RootContainer - GetRootContainerInfo Completed.");
                }

                log.LogInformation("New Access Token Completed.");

            }
            else
            {
                throw new ArgumentException($"User has access to {_response.Vaults.Count} No of Vaults.");
            }



            return response;
        }




        /// <summary>
        /// Resolves the token through the public client with no session header, so the token alone
        /// identifies the container. The pointer URL uses the path and token returned by the
        /// server, not the token that was passed in. The permission flags are fixed: nothing can be
        /// created, deleted or renamed, and the license check for editing is enabled.
        /// </summary>
        public static DaltaDex.BL.Models.ContainerOperationResponse GetRootContainerInfo(DaltaDex.BL.Models.ContainerRequest request)
        {

            DaltaDex.BL.Models.ContainerOperationResponse containerOperationResponse = new DaltaDex.BL.Models.ContainerOperationResponse()
            {
                ContainerPointer = new DaltaDex.BL.Models.ContainerPointer(),
                ContainerInfo = new DaltaDex.BL.Models.ContainerInfo()
            };

            log.LogInformation($"<GetRootContainerInfo><ContainerToken>:<{request.ContainerAccessToken.ToPartiallyMasked()}>,<BeforeGetContainerInfoCall>");


            var getContainerInfoRes = CyviRelGRPC.Client.WOPIOperationsPublicClient.GetContainerInfo(new CyviRel.GetContainerInfoRequest()
            {
                ContainerAccessToken = request.ContainerAccessToken
            });


            log.LogInformation($"<GetRootContainerInfo><ContainerToken>:<{request.ContainerAccessToken.ToPartiallyMasked()}>,<CallSucceeded>");


            containerOperationResponse.ContainerPointer.Name = getContainerInfoRes.WopiContainerInfo.ContainerName;
            // Despite its name, this variable holds the URL-format path. That path is encoded into
            // the containers/ URL that HandleBootstrap decodes when a new token is requested.
            string ContainerPathServerFormat = getContainerInfoRes.WopiContainerInfo.ContainerPath.ToContainerPathUrlFormat();
            string child_container_url = $"{request.AbsoluteUrlRoot}containers/{System.Web.HttpUtility.UrlEncode(ContainerPathServerFormat)}?access_token={getContainerInfoRes.WopiContainerInfo.ContainerAccessToken.UrlEncode()}";
            containerOperationResponse.ContainerPointer.Url = child_container_url;
            containerOperationResponse.ContainerInfo.Name = getContainerInfoRes.WopiContainerInfo.ContainerName;
            containerOperationResponse.ContainerInfo.IsEduUser = false;
            containerOperationResponse.ContainerInfo.LicenseCheckForEditIsEnabled = true;
            containerOperationResponse.ContainerInfo.UserCanCreateChildContainer = false;
            containerOperationResponse.ContainerInfo.UserCanCreateChildFile = false;
            containerOperationResponse.ContainerInfo.UserCanDelete = false;
            containerOperationResponse.ContainerInfo.UserCanRename = false;

            return containerOperationResponse;
        }


        /// <summary>
        /// Makes the same public GetContainerInfo call as GetRootContainerInfo, but returns only
        /// the name and the same fixed permission flags, with no pointer URL.
        /// </summary>
        public static DaltaDex.BL.Models.ContainerInfo GetContainerInfo(DaltaDex.BL.Models.ContainerRequest request)
        {

            DaltaDex.BL.Models.ContainerInfo containerInfo = new DaltaDex.BL.Models.ContainerInfo();

            log.LogInformation($"<GetContainerInfo><ContainerToken>:<{request.ContainerAccessToken.ToPartiallyMasked()}>,<BeforeGetContainerInfoCall>");


            var getContainerInfoRes = CyviRelGRPC.Client.WOPIOperationsPublicClient.GetContainerInfo(new CyviRel.GetContainerInfoRequest()
            {
                ContainerAccessToken = request.ContainerAccessToken
            });


            log.LogInformation($"<GetContainerInfo><ContainerToken>:<{request.ContainerAccessToken.ToPartiallyMasked()}>,<CallSucceeded>");

            containerInfo.Name = getContainerInfoRes.WopiContainerInfo.ContainerName;
            containerInfo.IsEduUser = false;
            containerInfo.LicenseCheckForEditIsEnabled = true;
            containerInfo.UserCanCreateChildContainer = false;
            containerInfo.UserCanCreateChildFile = false;
            containerInfo.UserCanDelete = false;
            containerInfo.UserCanRename = false;

            return containerInfo;
        }




        /// <summary>
        /// Lists child containers and files of the container bound to the token. containerid is the
        /// parent path that child paths are appended to.
        /// </summary>
        public static DaltaDex.BL.Models.ContainerOperationResponse GetContainerContent(DaltaDex.BL.Models.ContainerRequest request, string containerid)
        {

            // Both lists start empty, so an empty container yields empty lists rather than nulls.
            DaltaDex.BL.Models.ContainerOperationResponse containerOperationResponse = new DaltaDex.BL.Models.ContainerOperationResponse();
            containerOperationResponse.ChildContainers = new List<DaltaDex.BL.Models.ContainerPointer>();
            containerOperationResponse.ChildFiles = new List<DaltaDex.BL.Models.ChildFile>();

            CyviRel.GetContainerContentResponse getContainerContentRes = CyviRelGRPC.Client.WOPIOperationsPublicClient.GetContainerContent(new CyviRel.GetContainerContentRequest()
            {
                ContainerAccessToken = request.ContainerAccessToken
            });

            log.LogInformation($"<GetContainerContent><ContainerToken>:<{request.ContainerAccessToken.ToPartiallyMasked()}>,<CallSucceeded>");

            // Each child's path is the parent path plus "/type;internalId". Example: containerid
            // "/V14" with a child of type 0 and id 12 gives "/V14/0;12", which is converted to URL
            // format and URL-encoded. Each child URL carries its own access token from the
            // response.
            foreach (var child_container in getContainerContentRes.WopiContainerContent.Containers)
            {
                string child_containerid = $"{containerid}/{child_container.ObjId.Type};{child_container.ObjId.ItemId.InternalId}";
                string ContainerPathServerFormat = child_containerid.ToContainerPathUrlFormat();
                string child_container_url = $"{request.AbsoluteUrlRoot}containers/{System.Web.HttpUtility.UrlEncode(ContainerPathServerFormat)}?access_token={child_container.ContainerAccessToken.UrlEncode()}";

                log.LogInformation($"<ContainerPath> : <{ContainerPathServerFormat}> , <ContainerAccessToken> : <{child_container.ContainerAccessToken.ToPartiallyMasked()}> , <ContainerName> : {child_container.ContainerName}");
                log.LogInformation($"<EncodedContainerPath> : <{ContainerPathServerFormat.UrlEncode()}> , <EncodedContainerAccessToken> : <{child_container.ContainerAccessToken.ToPartiallyMasked()}>");

                var cc = new DaltaDex.BL.Models.ContainerPointer()
                {
                    Name = child_container.ContainerName,
                    Url = child_container_url
                };

                containerOperationResponse.ChildContainers.Add(cc);
            }


            foreach (var containerFile in getContainerContentRes.WopiContainerContent.ContainerFiles)
            {

                // A null filter lets every file through. Otherwise the extension, prefixed with a
                // dot, must match an entry, ignoring case. Example: filter [".docx"] accepts
                // extension "DOCX". An empty filter list accepts no files.
                if (request.FileExtensionFilterList == null || request.FileExtensionFilterList.Any(s => s.Equals("." + containerFile.File.Extension, StringComparison.OrdinalIgnoreCase)))
                {

                    // The id is the vault GUID in upper case, then object type, object id, file id
                    // and the container token type number, joined by ";". HandleBootstrap splits
                    // this same five-part id when it handles a files/ WOPISrc.
                    string FileId = $"{request.VaultGUID.ToString().ToUpper()};{containerFile.ObjId.Type};{containerFile.ObjId.ItemId.InternalId};{containerFile.File.FileVer.FileId.InternalId};{Convert.ToInt32(CyviRel.WOPITokenType.WopicontainerToken)}".ToContainerPathUrlFormat();
                    string child_file_url = $"{request.AbsoluteUrlRoot}files/{System.Web.HttpUtility.UrlEncode(FileId)}?access_token={containerFile.ContainerAccessToken.UrlEncode()}";
 

                    // LastModifiedTime uses the round-trip "o" format. Version is ChangedAtUtc as
                    // milliseconds since 1970, written as text. Example: a change at 1970-01-01
                    // 00:00:02 gives "2000", so any later change yields a different version
                    // string.
                    var cc = new DaltaDex.BL.Models.ChildFile()
                    {
                        Name = $"{containerFile.File.Title}.{containerFile.File.Extension}",
                        Url = child_file_url,
                        LastModifiedTime = containerFile.File.WrittenAtUtc.ToDateTime().ToString("o"),
                        Size = containerFile.File.Size,
                        Version = (containerFile.File.ChangedAtUtc.ToDateTime() - new DateTime(1970, 01, 01)).TotalMilliseconds.ToString()
                    };
                    containerOperationResponse.ChildFiles.Add(cc);
                }
            }

            return containerOperationResponse;

        }

  

        /// <summary>
        /// The root container path. It is the default token scope in HandleBootstrap and the prefix
        /// of narrowed object paths.
        /// </summary>
        private const string RootContainerView = "/V14";

        /// <summary>
        /// Reads the multi-string value "VaultDNSConfig" from a subkey in the 64-bit HKLM view.
        /// Each row has the form "address=guid". The method returns the guid of the first row whose
        /// address equals serverAddress, case-sensitively. Example: row "host1={G}" matches "host1"
        /// and returns "{G}" but does not match "HOST1". Rows without exactly one "=" are skipped.
        /// It returns "" if the key is missing or nothing matches.
        /// </summary>
        private static string GetVaultGUIDByServerAddress(string serverAddress)
        {

            RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

            RegistryKey localKey = hklm.OpenSubKey("SOFTWARE\\Motive\\M-Files\\26.1.15632.6\\Server\\Common");

            string vaultGUID = "";

            if (localKey != null)
            {
                // The empty-array default makes a missing value produce no rows, so the method
                // returns "".
                string[] subKeyNames = localKey.GetValue("VaultDNSConfig", new string[] { }) as string[]; ;

                foreach (var row in subKeyNames)
                {
                    if (!string.IsNullOrEmpty(row))
                    {

                        string[] rowspilit = row.Split('=');

                        if (rowspilit.Length == 2 && serverAddress.Equals(rowspilit[0]))
                        {
                            vaultGUID = rowspilit[1];
                            break;
                        }

                    }

                }

            }
            return vaultGUID;

        }

    }
}
