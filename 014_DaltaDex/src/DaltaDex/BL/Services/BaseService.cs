/*
 * Static helpers shared by the WOPI request handlers. Lock calls and file-info lookups go to the
 * CyviRel gRPC public clients, keyed by the request's access token or shared-link key. The status
 * helpers all funnel into SetCurrentHttpResponseStatus, which logs the description and sets only
 * the HTTP status code. Item-version headers come from the file change time, and the server
 * version and authentication plugin lists are built from login-operation calls. There is no
 * instance state; the static logger is the only shared member.
 */
using CyviRel;
using DaltaDex.BL.Common;
using DaltaDex.BL.Models;
using DaltaDex.Helpers;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Primitives;

namespace DaltaDex.BL.Services
{
    public class BaseService
    {
        /// <summary>
        /// The -bin suffix follows the gRPC convention for binary metadata keys, which is why
        /// GetGRPCSessionMetadataHeader adds the session id under this key as raw bytes rather than
        /// text.
        /// </summary>
        public const string CYVIREL_SESSION_HEADER = "cyvirel-session-id-bin";
        public const string CYVIREL_IS_REMOTE_CALL_HEADER = "cyvirel-is-remote-call";

        private static readonly ILogger log = Logging.CreateLogger(nameof(BaseService));

        public static string GetLock(WOPIRequest request)
        {
            // The lock is stored per WOPI user session and keyed only by the access token; the
            // vault GUID is used only in the log line.
            GetLockForWOPIResponse getLockResponse = CyviRelGRPC.Client.WOPIOperationsPublicClient.GetLockForWOPI(new GetLockForWOPIRequest
            {
                WopiUserSessionKey = request.AccessToken,
            });
            // A null response, or a response without Info, yields null instead of throwing, so
            // callers must read null as no lock being known.
            string lockForWOPI = getLockResponse?.Info != null ? getLockResponse.Info.Lock : null;

            log.LogInformation($"<GetLock> <VaultGUID> : <{request.VaultGUID}>, <Access token> : {request.AccessToken.ToPartiallyMasked()}, <Lock> : {lockForWOPI}");

            return lockForWOPI;
        }

        /// <summary>
        /// Overwrites whatever lock the service holds for this access token with lockKey; nothing
        /// here compares it with an existing lock, so callers must check for a mismatch first.
        /// </summary>
        public static void SetLock(WOPIRequest request, string lockKey)
        {
            CyviRelGRPC.Client.WOPIOperationsPublicClient.SetLockForWOPI(new SetLockForWOPIRequest
            {
                WopiUserSessionKey = request.AccessToken,
                Lock = lockKey,
            });

            log.LogInformation($"<SetLock> <VaultGUID> : <{request.VaultGUID}>, <Access token> : {request.AccessToken.ToPartiallyMasked()}, <Lock> : {lockKey}");
        }

        public static void RemoveLock(WOPIRequest request)
        {
            CyviRelGRPC.Client.WOPIOperationsPublicClient.RemoveLockForWOPI(new RemoveLockForWOPIRequest
            {
                WopiUserSessionKey = request.AccessToken
            });

            log.LogInformation($"<RemoveLock> <VaultGUID> : <{request.VaultGUID}>, <Access token> : {request.AccessToken.ToPartiallyMasked()}");
        }

        /// <summary>
        /// Logs, then removes and sets in that order; if SetLock throws, the earlier removal is not
        /// undone and the session is left with no lock.
        /// </summary>
        public static void ResetLock(WOPIRequest request, string lockKey)
        {
            log.LogInformation($"<ResetLock> <VaultGUID> : <{request.VaultGUID}>, <Access token> : {request.AccessToken.ToPartiallyMasked()}, <Lock> : {lockKey}");

            RemoveLock(request);
            SetLock(request, lockKey);
        }

        /// <summary>
        /// The lookup uses the shared-link key and the vault, not the access token, so the result
        /// depends on the request's SharedLinkKey.
        /// </summary>
        public static GetWOPIFileInfoResponse GetWOPIFileInformation(WOPIRequest request)
        {
            var WOPIFileInfo = CyviRelGRPC.Client.SharedLinksPublicClient.GetWOPIFileInfo(new GetWOPIFileInfoRequest
            {
                AccessKey = request.SharedLinkKey,
                Vault = request.VaultGUID
            });
            return WOPIFileInfo;
        }

        public static void SetSuccessStatus(HttpContext httpContext)
        {
            SetCurrentHttpResponseStatus(200, "Success", httpContext);
        }

        public static void SetUnauthorizedStatus(HttpContext httpContext)
        {
            SetCurrentHttpResponseStatus(401, "Invalid access token", httpContext);
        }

        public static void SetFileUnknownStatus(HttpContext httpContext)
        {
            SetCurrentHttpResponseStatus(404, "File Unknown/User Unauthorized", httpContext);
        }

        /// <summary>
        /// The lock header is always written, as an empty string when existingLock is null, so the
        /// 409 carries the current lock value; the failure-reason header is added only for a
        /// non-empty reason.
        /// </summary>
        public static void SetLockMismatchStatus(HttpContext httpContext, string existingLock = null, string reason = null)
        {
            existingLock = existingLock ?? string.Empty;

            log.LogInformation($"<ReturnLockMismatch> <X-WOPI-Lock> : <{existingLock}>");

            httpContext.Response.Headers[Headers.Lock] = existingLock;

            if (!string.IsNullOrEmpty(reason))
            {
                httpContext.Response.Headers[Headers.LockFailureReason] = reason;
            }

            SetCurrentHttpResponseStatus(409, "Lock mismatch/Locked by another interface", httpContext);
        }

        /// <summary>
        /// An empty message falls back to "Server Error". In either case the text only reaches the
        /// log, because SetCurrentHttpResponseStatus sets the status code but writes no body.
        /// </summary>
        public static void SetServerErrorStatus(HttpContext httpContext, String ErrorMessage = "")
        {
            ErrorMessage = ErrorMessage.Length > 0 ? ErrorMessage : "Server Error";

            SetCurrentHttpResponseStatus(500, ErrorMessage, httpContext);
        }

        public static void ReturnUnsupported(HttpContext httpContext)
        {
            SetCurrentHttpResponseStatus(501, "Unsupported", httpContext);
        }

        /// <summary>
        /// Every status helper above ends here. The description is logged, with a placeholder when
        /// it is null, and only StatusCode is assigned.
        /// </summary>
        public static void SetCurrentHttpResponseStatus(int code, string description, HttpContext httpContext)
        {
            log.LogInformation($"<ReturnStatus> <code> : <{code}> , <Description> : <{description ?? "<no description>"}>");

            httpContext.Response.StatusCode = code;
        }

        /// <summary>
        /// Makes an extra file-info call just to read the change time, then delegates to the
        /// overload below.
        /// </summary>
        public static void SetItemVersionHeader(WOPIRequest request)
        {
            var WOPIFileInfo = GetWOPIFileInformation(request);
            SetItemVersionHeader(request, WOPIFileInfo.Result.ChangeTime.ToDateTime());
        }

        public static void SetItemVersionHeader(WOPIRequest request, DateTime changeTime)
        {
            // Any change time within 1970 is replaced by the current UTC time, so a timestamp left
            // at the epoch start never produces a version near zero.
            changeTime = changeTime.Year == 1970 ? DateTime.UtcNow : changeTime;
            // The version is the number of milliseconds since the epoch, as a double formatted
            // with ToString. It can carry a fractional part and uses the current culture's decimal
            // separator; for example, a difference of exactly one day gives "86400000".
            request.HttpContextObject.Response.Headers[Headers.ItemVersion] = ((changeTime - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
        }

        public static Grpc.Core.Metadata GetGRPCSessionMetadataHeader(string sessionId)
        {
            var metadata = new Grpc.Core.Metadata();
            metadata.Add(CYVIREL_IS_REMOTE_CALL_HEADER, "true");
            // Convert.FromBase64String throws FormatException when sessionId is not valid base64,
            // so a bad session id fails before any gRPC call is made.
            metadata.Add(CYVIREL_SESSION_HEADER, Convert.FromBase64String(sessionId));
            return metadata;
        }

        public static VersionResponse GetServerVersion()
        {
            var versionResponse = new VersionResponse();
            var serverCapabilities = CyviRelGRPC.Client.LoginOperations.GetServerCapabilities(new GetServerCapabilitiesRequest { });
            // The version query runs only when the server reports the capability. A null
            // capabilities response also takes the else branch and throws NotImplementedException.
            if (serverCapabilities != null && serverCapabilities.ServerCapabilities.NewWebWopicoAuthoringSupported)
            {
                var queryVersionResult = CyviRelGRPC.Client.QueryVersion.QueryVersion(new QueryVersionRequest { });
                // A null result or a version of 0 leaves Value unset, and the method still returns
                // the empty response.
                if (queryVersionResult != null && queryVersionResult.ServerVersion > 0)
                {
                    // ServerVersion packs four 16-bit fields, highest first. For example,
                    // 0x0017_0005_2F3A_0001 gives maj 23, min 5, build 12090 and rev 1, formatted
                    // as "23.5.12090.1".
                    ulong maj = (queryVersionResult.ServerVersion >> 48) & 0xFFFF;
                    ulong min = (queryVersionResult.ServerVersion >> 32) & 0xFFFF;
                    ulong build = (queryVersionResult.ServerVersion >> 16) & 0xFFFF;
                    ulong rev = (queryVersionResult.ServerVersion) & 0xFFFF;
                    versionResponse.Value = $"{maj}.{min}.{build}.{rev}";
                }
            }
            else
            {
                log.LogInformation($"<GetServerVersion> Failed - Capability flag is not enabled.");
                throw new NotImplementedException();
            }

            return versionResponse;
        }

        public static List<MFAuthenticationPluginInfo> GetAuthenticationProtocols(HttpContext httpContext)
        {
            var authProviders = new List<MFAuthenticationPluginInfo>();

            // The forwarded host header is required. StringValues.ToString joins several values
            // with commas, and the result is sent as the host name for the
            // authentication-configuration lookup.
            if (httpContext.Request.Headers.TryGetValue("X-FORWARDED-HOST", out StringValues values))
            {
                string serverAddress = values.ToString();

                //  fetch the available authentication plugins
                var loginRequest = new GetAuthenticationConfigurationRequest { Domain = string.Empty, HostName = serverAddress, Type = AccountType.Windows, TargetPluginName = string.Empty, UserName = string.Empty, VaultGuid = "{00000000-0000-0000-0000-000000000000}" };
                var authenticationConfigurationResponse = CyviRelGRPC.Client.LoginOperations.GetAuthenticationConfiguration(loginRequest);
                // An empty plugin list returns an empty result list, not an error.
                if (authenticationConfigurationResponse.PluginInfos.Count > 0)
                {
                    for (int j = 0; j < authenticationConfigurationResponse.PluginInfos.Count; j++)
                    {
                        PluginInfo pluginInfo = authenticationConfigurationResponse.PluginInfos[j];
                        var mfAuthPlugin = new MFAuthenticationPluginInfo();
                        mfAuthPlugin.Name = pluginInfo.Name;
                        mfAuthPlugin.IsDefault = pluginInfo.IsDefault;
                        mfAuthPlugin.AssemblyName = pluginInfo.AssemblyName;
                        mfAuthPlugin.BridgeClassName = pluginInfo.BridgeClassName;
                        mfAuthPlugin.IsScopeIndependent = pluginInfo.IsScopeIndependent;
                        // Each lookup falls back to an empty string when the key is missing or its
                        // value is null, so every configuration field receives non-null text.
                        mfAuthPlugin.Protocol = GetPluginConfigurationValue(pluginInfo, "Protocol");
                        mfAuthPlugin.Configuration = new MFOAuthConfiguration();
                        mfAuthPlugin.Configuration.AuthorizationEndpoint = GetPluginConfigurationValue(pluginInfo, "AuthorizationEndpoint");
                        mfAuthPlugin.Configuration.ClientId = GetPluginConfigurationValue(pluginInfo, "ClientID");
                        mfAuthPlugin.Configuration.ClientSecret = GetPluginConfigurationValue(pluginInfo, "ClientSecret");
                        mfAuthPlugin.Configuration.DisplayName = GetPluginConfigurationValue(pluginInfo, "DisplayName");
                        mfAuthPlugin.Configuration.MFServerVersion = GetPluginConfigurationValue(pluginInfo, "MFServerVersion");
                        mfAuthPlugin.Configuration.Protocol = mfAuthPlugin.Protocol;
                        mfAuthPlugin.Configuration.TokenEndpoint = GetPluginConfigurationValue(pluginInfo, "TokenEndpoint");
                        mfAuthPlugin.Configuration.Resource = GetPluginConfigurationValue(pluginInfo, "Resource");
                        mfAuthPlugin.Configuration.UseIdTokenAsAccessToken = GetPluginConfigurationValue(pluginInfo, "UseIdTokenAsAccessToken");
                        mfAuthPlugin.Configuration.Scope = GetPluginConfigurationValue(pluginInfo, "Scope");
                        mfAuthPlugin.Configuration.SiteRealm = GetPluginConfigurationValue(pluginInfo, "SiteRealm");
                        mfAuthPlugin.Configuration.RedirectUri = GetPluginConfigurationValue(pluginInfo, "RedirectURI");
                        mfAuthPlugin.Configuration.UsePkceWithAuthorizationCode = GetPluginConfigurationValue(pluginInfo, "UsePkceWithAuthorizationCode");
                        mfAuthPlugin.ConfigurationSource = new Dictionary<string, string>();
                        // Copies every system-configuration entry as text; Dictionary.Add throws
                        // ArgumentException if the same key occurs twice.
                        foreach (var nameValuePair in pluginInfo.SystemConfiguration.Value)
                        {
                            mfAuthPlugin.ConfigurationSource.Add(nameValuePair.Key, nameValuePair.Value.Data.Text);
                        }

                        authProviders.Add(mfAuthPlugin);
                    }
                }
            }
            else
            {
                // Sets 401 on the response and then throws; WOPIExceptionFilter also maps
                // UnauthorizedAccessException to 401.
                log.LogInformation("<GetAuthenticationProtocols> Failed - X-ServerAddress header not available.");
                BaseService.SetUnauthorizedStatus(httpContext);
                throw new UnauthorizedAccessException();
            }

            return authProviders;
        }

        public static string GetPluginConfigurationValue(PluginInfo pluginInfo, string name)
        {
            return GetConfigurationValue(pluginInfo.PluginConfiguration, name);
        }

        public static string GetConfigurationValue(NamedValueArray configurations, string name)
        {
            // Takes the first entry whose key matches exactly, using ordinal, case-sensitive
            // comparison; later entries with the same key are ignored.
            NamedValue nameValuePair = configurations.Value.FirstOrDefault(x => x.Key.Equals(name));
            if (nameValuePair == null || nameValuePair.Value.IsNullValue)
            {
                return string.Empty;
            }
            return nameValuePair.Value.Data.Text;
        }

    }
}
