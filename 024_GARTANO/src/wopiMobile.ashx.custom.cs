/*
 * Serves WOPI host requests for vault files and containers as an ASP.NET handler. ProcessRequest
 * holds one static lock for the whole request. During that time it turns the URL path, HTTP method
 * and override headers into a WopiRequest, fills it from JSON kept in application state under the
 * access token, adds vault session headers, checks login and token, and calls one handler per
 * request type. File handlers resolve the latest object version, stream or upload content, and
 * keep an in-memory lock table keyed by the raw request ID; each entry expires through its own
 * 30-minute timer and may record a check-out to undo on unlock. Container handlers list views,
 * folders and objects, and each pointer they return carries a newly minted temporary token built
 * from GetTokenRequestData plus an endpoint URL, object version or file, with the same keys
 * ParseRequest reads back from cached JSON. Most outcomes end in ReturnStatus, which sets the
 * status code and a description capped at 511 characters.
 */
using CyviRel.Web.Service.Structs.Input;
using CyviRel.Web.Service.Structs;
using CyviRel.Web.Service;
using CyviRel.Web.Service.Utils;
using PRIVITOR.RestHandlers;
using PRIVITOR.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Text;
using System.Text.RegularExpressions;
using System.Timers;
using CyviRel.Web.Resources;
using RestHandler = PRIVITOR.RestHandler;
using DataTypeCharMapping = PRIVITOR.DataTypeCharMapping;

namespace GARTANO
{
    public class wopiMobile : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// ParseRequest takes everything after the first occurrence of this name in the URL path as
        /// the route, and every handler that mints a token rebuilds endpoint URLs as ServerAddress
        /// + "/" + this name + "/" + a route prefix. For example, "/app/wopiMobile.ashx/files/x"
        /// becomes the route "files/x" once the leading slash is trimmed.
        /// </summary>
        private const string WopiPath = "wopiMobile.ashx";
        /// <summary>
        /// Route pieces without a leading slash are tested with StartsWith on the route ("files/",
        /// "containers/", "ecosystem", "wopibootstrapper"). The slash-led pieces below are suffixes
        /// tested with EndsWith and cut off by their length to leave the ID in between.
        /// </summary>
        private const string FilesRequestPath = "files/";
        private const string FoldersRequestPath = "folders/";
        /// <summary>
        /// The suffix for file content; GET on it reads the file and POST writes it, and any other
        /// method leaves the type undefined.
        /// </summary>
        private const string ContentsRequestPath = "/contents";
        private const string ChildrenRequestPath = "/children";
        private const string AncestorsRequestPath = "/ancestry";
        private const string EcosystemRequestPath = "ecosystem";
        private const string RootContainerRequestPath = "/root_container_pointer";
        private const string EcosystemPointerRequestPath = "/ecosystem_pointer";
        private const string ContainersRequestPath = "containers/";
        private const string WopiBootstrapperRequestPath = "wopibootstrapper";

        internal const string LocalStoragePath = @"d:\WopiStorage\";

        /// <summary>
        /// The lock table, keyed by WopiRequest.RawID and shared by every request and handler
        /// instance because it is static. HandleLockRequest is the only place that adds entries.
        /// HandleUnlockRequest or the entry's own timer removes them. Being in memory only, the
        /// table starts empty whenever the process starts.
        /// </summary>
        private static readonly Dictionary<string, LockInfo> Locks = new Dictionary<string, LockInfo>();
        /// <summary>
        /// ProcessRequest holds this for the whole request, so requests handled here run one at a
        /// time within the process, and request threads never touch Locks or logicContext
        /// concurrently.
        /// </summary>
        private static readonly object processLock = new object();

        /// <summary>
        /// One entry in Locks: the lock string sent in X-WOPI-Lock, its own key (so the timer
        /// callback can find and remove itself), the expiry timer, and whether unlocking must check
        /// the object back in.
        /// </summary>
        private class LockInfo
        {
            public string Lock { get; set; }
            public string RawID { get; set; }
            /// <summary>
            /// Created with TimeInterval by HandleLockRequest and replaced by
            /// HandleRefreshLockRequest, which stops the old timer before creating the new one so
            /// only the newest timer can expire the entry.
            /// </summary>
            public Timer  timer { get; set; }
            /// <summary>
            /// Runs on a timer thread once the interval passes without a refresh, and removes the
            /// entry stored under RawID.
            /// </summary>
            public void Elapsed_Event(object sender, ElapsedEventArgs e)
            {
                // A System.Timers.Timer repeats by default, so the handler detaches itself on the
                // first tick; later ticks of the same timer then run nothing.
                timer.Elapsed -= Elapsed_Event;
                // The key can already be gone when HandleUnlockRequest removed it first; in that
                // case only a log line is written.
                if (Locks.ContainsKey(RawID))
                {
                    Helper.log($"WopiMobile > Removing lock after the elapsed time (30 minutes) : '{RawID}', value : '{Lock}'");
                    Locks.Remove(RawID);
                }
                else
                {
                    Helper.log($"WopiMobile > Lock does not exist.");
                }
            }
            // Should we check-out the object when the lock was in place
            public bool CheckedOutDuringLock { get; set; }
        }

        /// <summary>
        /// Set at the start of each ProcessRequest and read by the handlers, ValidateAccess and
        /// GetAccessTokenExpiryDate for settings, the vault session and permissions; because the
        /// handler instance is reused, it always refers to the request currently holding
        /// processLock.
        /// </summary>
        MivaLia.LogicContext logicContext;
        
        /// <summary>
        /// Shared by every lock timer, so a lock that is neither refreshed nor released within
        /// 1,800,000 ms (1,800 s) is dropped from Locks.
        /// </summary>
        private const double TimeInterval = 1800000; // milliseconds = 30 minutes

        /// <summary>
        /// Reads sessionID and VaultGUID from a token JSON object and appends them as headers on
        /// the current request. Each value is checked right before its header is added, so a
        /// missing sessionID adds nothing, while a missing VaultGUID leaves the session header in
        /// place; either way the exception is only logged and the caller gets no signal.
        /// </summary>
        internal static void AddExistingVaultSessionIdAndVaultHeaders(Newtonsoft.Json.Linq.JObject objectTokenData)
        {
            try
            {
                // Indexing a missing key gives a null token and the string cast then yields null,
                // which the empty check treats like an empty value.
                var sessionID = (string)objectTokenData["sessionID"];
                if (string.IsNullOrEmpty(sessionID))
                    throw new System.IO.InvalidDataException("sessionID not specified.");
                // The session ID is masked before it reaches the log.
                PRIVITOR.Utils.Helper.log($"WopiMobile > AddExistingVaultSessionIdAndVaultHeaders > sessionID : " + (sessionID != null ? sessionID.ToPartiallyMasked() : "null"));
                HttpContext.Current.Request.Headers.Add(PRIVITOR.Utils.Helper.HttpHeaderExistingVaultSessionId, sessionID);

                var vaultGUID = (string)objectTokenData["VaultGUID"];
                if (string.IsNullOrEmpty(vaultGUID))
                    throw new System.IO.InvalidDataException("VaultGUID not specified.");
                HttpContext.Current.Request.Headers.Add(PRIVITOR.Utils.Helper.HttpHeaderVaultGuid, vaultGUID);
                PRIVITOR.Utils.Helper.log($"WopiMobile > AddExistingVaultSessionIdAndVaultHeaders > vaultGUID : " + vaultGUID);
            }
            catch (Exception ex)
            {
                // Every failure, including a header collection that refuses the addition, ends
                // here as a log entry only.
                PRIVITOR.Utils.Helper.log($"WopiMobile > AddExistingVaultSessionIdAndVaultHeaders > exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
            }
        }        

        /// <summary>
        /// Returning true lets ASP.NET reuse one instance for many requests, so per-request data
        /// travels in parameters and the one instance field, logicContext, is overwritten at the
        /// start of each request.
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }

        /// <summary>
        /// Request pipeline in fixed order: parse the route and token state, log WOPI headers, push
        /// vault headers into the request, acquire the logic context, refuse multi-server mode,
        /// validate access, then dispatch on the parsed type. Every step after parsing reads the
        /// WopiRequest built here rather than the raw URL.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            lock (processLock)
            {
                if (!ValidateWopiProofKey(context.Request))
                    ReturnServerError(context.Response);

                // Everything later steps need about the route, IDs and token state comes from this
                // one object; the request URL is not parsed again except by ValidateAccess and the
                // URL-building code in CheckFileInfo.
                var requestData = ParseRequest(context.Request);
                
                // get the WOPI-related headers from the request & log them
                string[] wopiHeaders = new string[] { "X-Request-ID", "X-WOPI-AppEndpoint", "X-WOPI-CorrelationId", "X-WOPI-Override", "X-WOPI-Lock", "X-WOPI-OldLock", "X-WOPI-TimeStamp", "Authorization" };
                // Only headers from the fixed list that have a non-empty value are logged, one per
                // line; Authorization is masked first so credentials never appear in full.
                var sb = new StringBuilder();
                sb.AppendLine("    WOPI headers:");
                foreach(string key in wopiHeaders)
                {
                    string value = PRIVITOR.Utils.Helper.GetRequestHeaderValue(context.Request.Headers, key);
                    if(!string.IsNullOrEmpty(value))
                    {
                        if (key == "Authorization")
                            value = value.ToPartiallyMasked();
                        sb.AppendFormat("       {0} : {1}", key, value);
                        sb.AppendLine();
                    }
                }

                // The access token is masked, and the request type is wrapped by a helper so it
                // stands out in the log.
                Helper.log($"WopiMobile > ProcessRequest{Environment.NewLine}       token = '{(string.IsNullOrEmpty(requestData.AccessToken) ? string.Empty : requestData.AccessToken.ToPartiallyMasked())}' (parsed from 'access_token' query string to WopiRequest data){Environment.NewLine}       type = <<< { Helper.WopiRequestTypeToHighlighedLogEntry(requestData.Type) } >>> {Environment.NewLine}{sb.ToString()}");

                // Adds the active vault GUID header and, for desktop clients, the session and
                // vault headers taken from the token state.
                AddRequestHeaders(context, requestData);
                // Adds a fixed extensions header on every request that reaches this point, before
                // the logic context is acquired from the same context.
                HttpContext.Current.Request.Headers.Add("X-Extensions", "IML,GARTANO");

                // The context acquired here is kept in the instance field for the handlers. In
                // multi-server mode every request type, bootstrap included, is refused with a 500
                // and a localized message before any access check runs.
                logicContext = MivaLia.LogicContext.Acquire(context);
                // Deny operations when Vault is in multiserver configuration
                if (logicContext.Settings.SystemLevel.MultiServerModeEnabled)
                {
                    Helper.log("WopiMobile > ProcessRequest, Vault is attached with Multiple servers");
                    ReturnServerError(context.Response, CyviRel.Web.Service.I18n.GetString("Alerts.DropFilesOnlyMessage"));
                    return;
                }

                // writeAccessRequired is passed as false. A false result gives 401, and nothing is
                // dispatched.
                if (!ValidateAccess(context.Request, requestData, false))
                {
                    Helper.log("WopiMobile > ProcessRequest, ValidateAccess FAILED");
                    ReturnInvalidToken(context.Response);
                    return;
                }

                // Types with no case here, including NotDefined when no route branch matched, fall
                // to default and get 500.
                switch (requestData.Type)
                {
                    case RequestType.CheckFileInfo:
                        HandleCheckFileInfoRequest(context, requestData);
                        break;
                    case RequestType.LockFile:
                        HandleLockRequest(context, requestData);
                        break;
                    case RequestType.UnlockFile:
                        HandleUnlockRequest(context, requestData);
                        break;
                    case RequestType.RefreshLockFile:
                        HandleRefreshLockRequest(context, requestData);
                        break;
                    case RequestType.UnlockAndRelock:
                        HandleUnlockAndRelockRequest(context, requestData);
                        break;
                    case RequestType.GetFile:
                        HandleGetFileRequest(context, requestData);
                        break;
                    case RequestType.PutFile:
                        HandlePutFileRequest(context, requestData);
                        break;
                    case RequestType.CheckEcosystem:
                        HandleCheckEcosystemRequest(context);
                        break;
                    case RequestType.GetRootContainer:
                        HandleGetRootContainerRequest(context, requestData);
                        break;
                    case RequestType.CheckContainerInfo:
                        HandleCheckContainerinfoRequest(context, requestData);
                        break;
                    case RequestType.EnumerateChildren:
                        HandleEnumerateChildContainersRequest(context, requestData);
                        break;
                    // The internal-ID children route and the ancestors route share one handler,
                    // which tells them apart by requestData.Type to choose how it derives the view
                    // path.
                    case RequestType.EnumerateChildrenInternalId:
                    case RequestType.EnumerateAncestors:
                        HandleEnumerateAncestorsRequest(context, requestData);
                        break;
                    case RequestType.GetContainerEcosystemPointer:
                        HandleGetEcosystemRequest(context, requestData);
                        break;
                    case RequestType.CreateChildFile:
                        HandleCreateChildFileRequest(context, requestData);
                        break;
                    case RequestType.Bootstrap:
                        HandleBootstrapRequest(context, requestData);
                        break;
                    case RequestType.AccessToken:
                        HandleGetNewAccessTokenRequest(context, requestData);
                        break;
                    // Operations that were recognized from the route or override header but are
                    // not implemented answer 501, unlike unrecognized requests, which answer 500.
                    case RequestType.GetLock:
                    case RequestType.PutRelativeFile:
                    case RequestType.Cobalt:
                    case RequestType.DeleteFile:
                    case RequestType.ReadSecureStore:
                    case RequestType.GetRestrictedLink:
                    case RequestType.RevokeRestrictedLink:
                    case RequestType.GetShareUrl:
                        ReturnUnsupported(context.Response); 
                        break;
                    default:
                        ReturnServerError(context.Response);
                        break;
                }                
            }
        }

        /// <summary>
        /// Writes vault identity from the parsed token state into request headers. The active vault
        /// header is added whenever a GUID is known. Desktop clients additionally need the existing
        /// session ID; without it an ArgumentException is thrown and caught here, so the request
        /// continues with only the active vault header.
        /// </summary>
        public static void AddRequestHeaders(HttpContext context, WopiRequest requestData)
        {
            try
            {
                // VaultGUID comes from the token JSON or, without JSON, from the first segment of
                // the route ID.
                if (requestData.VaultGUID != null)
                    context.Request.Headers.Add(Helper.HttpHeaderActiveVaultGuid, requestData.VaultGUID);
                // IsDesktopClient is only ever set from the token JSON, so requests without cached
                // state never take this branch.
                if (requestData.IsDesktopClient)
                {
                    if (string.IsNullOrEmpty(requestData.ExistingVaultSessionId))
                    {
                        Helper.log($"WopiMobile > AddRequestHeaders > Invalid ExistingVaultSessionId!");
                        throw new ArgumentException(nameof(requestData.ExistingVaultSessionId));
                    }
                    context.Request.Headers.Add(Helper.HttpHeaderExistingVaultSessionId, requestData.ExistingVaultSessionId);
                    context.Request.Headers.Add(Helper.HttpHeaderVaultGuid, requestData.VaultGUID);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed; ProcessRequest carries on and later steps see
                // whatever headers were added before the exception.
                Helper.log($"WopiMobile > AddRequestHeaders : Exception '{ex.Message}'.");
            }
        }

        #region WOPI Protocol REST Handlers
        /// <summary>
        /// Builds the WopiRequest in three phases. First, look up cached JSON for the access token.
        /// Second, route on the URL path and HTTP method to set Type and Id. Third, copy fields
        /// from the JSON; when there is none, split Id into a vault GUID and numeric object and
        /// file IDs.
        /// </summary>
        private WopiRequest ParseRequest(HttpRequest request)
        {
            // The same token string keys the cached-state lookup here and is the value
            // ValidateAccess finally requires to be non-blank.
            var accesstoken = request.QueryString["access_token"];
            // Defaults used when the route and token state provide nothing: an undefined type, an
            // empty ID, a browser client and an uninitialized co-authoring copy.
            WopiRequest requestData = new WopiRequest
            {
                Type = RequestType.NotDefined,
                AccessToken = accesstoken,
                Id = "",
                IsDesktopClient = false,
                IsCheckoutOutFileInitialized = false
            };
            // When there is no cached entry or the text is not valid JSON, Parse throws, the
            // exception is swallowed, and objInfo stays null, which sends phase three to the
            // ID-splitting branch.
            var objInfo = (string)HttpContext.Current.Application[accesstoken];
            try
            {
                requestData.objInfo = JObject.Parse(objInfo);
            }
            catch (Exception)
            {
            }

            // AbsolutePath still holds percent escapes; they are decoded only after the prefix up
            // to the handler name is cut off.
            var absPath = request.Url.AbsolutePath;
            // Everything after the first occurrence of the handler name becomes the route, for
            // example "/app/wopiMobile.ashx/files/a%2Fb" gives "/files/a%2Fb".
            string filePath = absPath.Substring(absPath.IndexOf(WopiPath) + WopiPath.Length);
            // The leading slash is dropped so the route starts directly with a prefix such as
            // "files/".
            if (filePath.StartsWith("/"))
                filePath = filePath.Substring(1);
            // Decoding turns encoded separators back into real ones, for example
            // "files/G%2F0%3B42%3B7" becomes "files/G/0;42;7". It also turns '+' into a space.
            filePath = HttpUtility.UrlDecode(filePath);

            // Every request header is copied into the request data. Later handlers read lock
            // values, filters and server addresses from this copy, and phase three tests whether
            // it is empty.
            foreach (var header in request.Headers.AllKeys)
            {
                var value = Helper.GetRequestHeaderValue(request.Headers, header);
                requestData.headers.Add(header, value);
            }
                        
            // From here the type stays NotDefined unless one of the branches below matches.
            requestData.Type = RequestType.NotDefined;

            // File routes: filePath1 is the part after "files/", and it becomes the ID in most
            // branches.
            if (filePath.StartsWith(FilesRequestPath))
            {
                // For example "files/G/0;42;7/contents" gives "G/0;42;7/contents", which the
                // contents branch then trims.
                var filePath1 = filePath.Substring((FilesRequestPath.Length));

                // Content route: "G/0;42;7/contents" gives ID "G/0;42;7".
                if (filePath1.EndsWith(ContentsRequestPath))
                {
                    requestData.Id = filePath1.Substring(0, filePath1.Length - ContentsRequestPath.Length);
                    // GET and POST are tested separately, so other methods keep NotDefined and end
                    // in a 500.
                    if (request.HttpMethod == "GET")                    
                        requestData.Type = RequestType.GetFile;
                    
                    if (request.HttpMethod == "POST")                    
                        requestData.Type = RequestType.PutFile;
                }
                else if (request.HttpMethod == "GET")
                {
                    // Suffix routes are checked on the full route and then the "files/" prefix is
                    // cut, which leaves the same text as filePath1 minus the suffix; for example
                    // "files/G/0;5;7/ancestry" gives ID "G/0;5;7".
                    if (filePath.EndsWith(AncestorsRequestPath))
                    {
                        var filePathAncestors = filePath.Substring(0, filePath.Length - AncestorsRequestPath.Length);
                        requestData.Id = filePathAncestors.Substring(FilesRequestPath.Length);
                        requestData.Type = RequestType.EnumerateAncestors;
                    }
                    else if (filePath.EndsWith(EcosystemPointerRequestPath))
                    {
                        var filePathEcosystem = filePath.Substring(0, filePath.Length - EcosystemPointerRequestPath.Length);
                        requestData.Id = filePathEcosystem.Substring(FilesRequestPath.Length);
                        requestData.Type = RequestType.GetContainerEcosystemPointer;
                    }
                    else
                    {
                        // A plain GET on a file route is CheckFileInfo with the whole remainder as
                        // ID.
                        requestData.Id = filePath1;
                        requestData.Type = RequestType.CheckFileInfo;
                    }
                }
                else if (request.HttpMethod == "POST")
                {
                    // POST file operations are chosen by X-WOPI-Override. Only LOCK, UNLOCK and
                    // REFRESH_LOCK set the ID, so the other overrides keep an empty ID and skip ID
                    // splitting in phase three.
                    switch (Helper.GetRequestHeaderValue(request.Headers, "X-WOPI-Override"))
                    {
                        case "PUT_RELATIVE":
                            requestData.Type = RequestType.PutRelativeFile;
                            break;
                        // A LOCK that also carries X-WOPI-OldLock (any non-null value) is handled
                        // as unlock-and-relock instead of a fresh lock.
                        case "LOCK":
                            requestData.Id = filePath1;
                            if (Helper.GetRequestHeaderValue(request.Headers, "X-WOPI-OldLock") != null)
                                requestData.Type = RequestType.UnlockAndRelock;
                            else
                                requestData.Type = RequestType.LockFile;
                            break;
                        case "UNLOCK":
                            requestData.Id = filePath1;
                            requestData.Type = RequestType.UnlockFile;
                            break;
                        case "REFRESH_LOCK":
                            requestData.Id = filePath1;
                            requestData.Type = RequestType.RefreshLockFile;
                            break;
                        case "COBALT":
                            requestData.Type = RequestType.Cobalt;
                            break;
                        case "DELETE":
                            requestData.Type = RequestType.DeleteFile;
                            break;
                        case "READ_SECURE_STORE":
                            requestData.Type = RequestType.ReadSecureStore;
                            break;
                        case "GET_RESTRICTED_LINK":
                            requestData.Type = RequestType.GetRestrictedLink;
                            break;
                        case "REVOKE_RESTRICTED_LINK":
                            requestData.Type = RequestType.RevokeRestrictedLink;
                            break;
                        case "GET_SHARE_URL":
                            requestData.Type = RequestType.GetShareUrl;
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (filePath.StartsWith(EcosystemRequestPath))
            {
                // Ecosystem routes answer only GET; a route ending in the root container suffix
                // asks for the vault root, and anything else under the prefix is the ecosystem
                // check.
                if (request.HttpMethod == "GET")
                {
                    if (filePath.EndsWith(RootContainerRequestPath))
                    {
                        requestData.Type = RequestType.GetRootContainer;
                    }
                    else
                    {
                        requestData.Type = RequestType.CheckEcosystem;
                    }
                }
            }
            else if (filePath.StartsWith(ContainersRequestPath))
            {
                // Container routes keep only what follows the first '/' after "containers/",
                // dropping the leading vault GUID. For example "containers/G/V3/V5/children" gives
                // "G/V3/V5" and ID "V3/V5", while "containers/G" alone gives ID "".
                if (request.HttpMethod == "GET")
                {
                    // The suffix is removed first and the prefix second, so the ID never includes
                    // either.
                    if (filePath.EndsWith(ChildrenRequestPath))
                    {
                        var filePath1 = filePath.Remove(filePath.Length - ChildrenRequestPath.Length);
                        filePath1 = filePath1.Substring(ContainersRequestPath.Length);
                        // An ID without any '/' means the route named only the vault GUID; the
                        // empty ID then stands for the vault root.
                        requestData.Id = filePath1.IndexOf("/") != -1 ? filePath1.Substring(filePath1.IndexOf("/") + 1) : "";
                        requestData.Type = RequestType.EnumerateChildren;
                    }
                    else if (filePath.EndsWith(AncestorsRequestPath))
                    {
                        var filePath1 = filePath.Remove(filePath.Length - AncestorsRequestPath.Length);
                        filePath1 = filePath1.Substring(ContainersRequestPath.Length);
                        requestData.Id = filePath1.IndexOf("/") != -1 ? filePath1.Substring(filePath1.IndexOf("/") + 1) : "";
                        requestData.Type = RequestType.EnumerateChildrenInternalId;
                    }
                    else if (filePath.EndsWith(EcosystemPointerRequestPath))
                    {
                        var filePath1 = filePath.Remove(filePath.Length - EcosystemPointerRequestPath.Length);
                        filePath1 = filePath1.Substring(ContainersRequestPath.Length);
                        requestData.Id = filePath1.IndexOf("/") != -1 ? filePath1.Substring(filePath1.IndexOf("/") + 1) : "";
                        requestData.Type = RequestType.GetContainerEcosystemPointer;
                    }
                    else if (request.HttpMethod == "GET")
                    {
                        // A container GET with no known suffix is CheckContainerInfo and uses the
                        // same GUID-dropping rule.
                        var filePath1 = filePath.Substring((ContainersRequestPath.Length));
                        requestData.Id = filePath1.IndexOf("/") != -1 ? filePath1.Substring(filePath1.IndexOf("/") + 1) : "";
                        requestData.Type = RequestType.CheckContainerInfo;
                    }
                }
                else if (request.HttpMethod == "POST")
                {
                    // POST on a container route is chosen by X-WOPI-Override; only
                    // CREATE_CHILD_FILE extracts an ID.
                    switch (Helper.GetRequestHeaderValue(request.Headers, "X-WOPI-Override"))
                    {
                        // The target container ID uses the same rule, for example
                        // "containers/G/V3" gives "V3".
                        case "CREATE_CHILD_FILE":
                            var filePath1 = filePath.Substring((ContainersRequestPath.Length));
                            requestData.Id = filePath1.IndexOf("/") != -1 ? filePath1.Substring(filePath1.IndexOf("/") + 1) : "";                            
                            requestData.Type = RequestType.CreateChildFile;
                            break;
                        case "GET_SHARE_URL":
                            requestData.Type = RequestType.GetShareUrl;
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (filePath.StartsWith(WopiBootstrapperRequestPath))
            {
                // Bootstrap routes set the two types that ValidateAccess accepts without any login
                // or token checks.
                if (request.HttpMethod == "GET")
                {
                    requestData.Type = RequestType.Bootstrap;
                }
                else if (request.HttpMethod == "POST" && "GET_NEW_ACCESS_TOKEN" == Helper.GetRequestHeaderValue(request.Headers, "X-WOPI-EcosystemOperation"))
                {
                    // A new access token is issued only for a POST whose X-WOPI-EcosystemOperation
                    // header has this exact value.
                    requestData.Type = RequestType.AccessToken;
                }
            }

            // RawID keeps the routed ID before phase three may split it. It is the key into Locks
            // and the view path passed to view lookups.
            requestData.RawID = requestData.Id;
            // Token-state branch: each key is copied only when present, so absent keys leave the
            // defaults set above. The keys match those written by GetTokenRequestData and the
            // callers that add EndpointURL, ObjVer, fileObj and ViewPath.
            if (requestData.objInfo != null)
            {
                // ObjVer is absent from tokens minted for views and the vault root, so objVer
                // stays null and the container handlers treat null as "this is a view path, not an
                // object".
                if (requestData.objInfo["ObjVer"] != null)
                  requestData.objVer = ((JObject)requestData.objInfo["ObjVer"]).ToObject<ObjVer>();

                // fileObj is present only in tokens minted for a specific file, in the file
                // listing, new-access-token and create-child paths.
                if (requestData.objInfo["fileObj"] != null)
                    requestData.File = ((JObject)requestData.objInfo["fileObj"]).ToObject<ObjectFile>();

                if (requestData.objInfo["VaultGUID"] != null)
                    requestData.VaultGUID = (string)requestData.objInfo["VaultGUID"];

                if (requestData.objInfo["Action"] != null)
                    requestData.Action = (string)requestData.objInfo["Action"];

                if (requestData.objInfo["MainAppURL"] != null)
                    requestData.MainAppURL = (string)requestData.objInfo["MainAppURL"];

                if (requestData.objInfo["WopiEndPoint"] != null)
                    requestData.WopiEndPoint = (string)requestData.objInfo["WopiEndPoint"];

                if (requestData.objInfo["isSharedFile"] != null)
                    requestData.isSharedFile = (bool)requestData.objInfo["isSharedFile"];

                if (requestData.objInfo["isCoauthor"] != null)
                    requestData.isCoauthor = (bool)requestData.objInfo["isCoauthor"];

                if (requestData.objInfo["isManuallyCheckedOut"] != null)
                    requestData.isManuallyCheckedOut = (bool)requestData.objInfo["isManuallyCheckedOut"];

                if (requestData.objInfo["sharedLink"] != null)
                    requestData.SharedLink = (string)requestData.objInfo["sharedLink"];

                // ServerAddress is the base that all minted endpoint URLs start from.
                if (requestData.objInfo["ServerAddress"] != null)
                {
                    // When the token has no ServerAddress, the WOPI endpoint is used instead with
                    // one trailing slash removed, for example "host/app/" becomes "host/app".
                    requestData.ServerAddress = (string)requestData.objInfo["ServerAddress"];
                }
                else if (requestData.WopiEndPoint != null)
                {
                    // previous version of service?
                    requestData.ServerAddress = requestData.WopiEndPoint;
                    if (requestData.ServerAddress.EndsWith("/"))
                        requestData.ServerAddress = requestData.ServerAddress.Remove(requestData.ServerAddress.Length - 1);
                }
                
                if (requestData.objInfo["EndpointURL"] != null)
                    requestData.EndpointURL = (string)requestData.objInfo["EndpointURL"];
                
                if (requestData.objInfo["ViewPath"] != null)
                    requestData.ViewPath = (string)requestData.objInfo["ViewPath"];

                // Milliseconds since 1970-01-01 UTC, as produced by GetAccessTokenExpiryDate and
                // compared by ValidateAccess; 0 means no expiry has been set.
                if (requestData.objInfo["AccessTokenExpiry"] != null)
                    requestData.AccessTokenExpiry = (long)requestData.objInfo["AccessTokenExpiry"];

                if (requestData.objInfo["isCheckoutOutFileInitialized"] != null)
                    requestData.IsCheckoutOutFileInitialized = (bool)requestData.objInfo["isCheckoutOutFileInitialized"];

                // This is the only place IsDesktopClient can become true, which is why
                // desktop-only code paths can rely on objInfo being present.
                if (requestData.objInfo["isDesktopClient"] != null)
                    requestData.IsDesktopClient = (bool)requestData.objInfo["isDesktopClient"];

                if (requestData.objInfo["userId"] != null)
                    requestData.UserId = (long)requestData.objInfo["userId"];
                if (requestData.objInfo["userName"] != null)
                    requestData.UserName = (string)requestData.objInfo["userName"];

                // The vault session ID that AddRequestHeaders forwards for desktop clients.
                if (requestData.objInfo["sessionID"] != null)
                    requestData.ExistingVaultSessionId = (string)requestData.objInfo["sessionID"];
                
                if (requestData.objInfo["actionUrl"] != null)
                    requestData.ActionUrl = (string)requestData.objInfo["actionUrl"];

                if (requestData.objInfo["cultureIdentifier"] != null)
                    requestData.ClientCulture = (string)requestData.objInfo["cultureIdentifier"];
            }
            else if (requestData.Id.Length > 0)
            {
                // ID-splitting branch, reached without cached state when the route gave a
                // non-empty ID. The ID must look like "vaultGuid/type;objectId;fileId[;action]".
                requestData.RawID = requestData.Id;
                try
                {
                    // For example "G/0;42;7;VIEW" gives VaultGUID "G" and leaves "0;42;7;VIEW" as
                    // the ID.
                    requestData.VaultGUID = requestData.Id.Split('/')[0];
                    // Only the second '/'-separated segment is kept, so any further segments are
                    // ignored.
                    requestData.Id = requestData.Id.Split('/')[1];
                    // "0;42;7;VIEW" splits into ["0", "42", "7", "VIEW"].
                    string[] ids = requestData.Id.Split(';');
                    // The type and object ID come from the first two parts; Version -1 is the same
                    // value the handlers set when they want the latest version.
                    requestData.objVer = new ObjVer
                    {
                        Type = Convert.ToInt32(ids[0]),
                        ID = Convert.ToInt32(ids[1]),
                        Version = -1
                    };
                    // Only the file ID is known here; other file fields remain at their defaults
                    // until a handler fetches file info.
                    requestData.File = new ObjectFile
                    {
                        ID = Convert.ToInt32(ids[2]),
                    };
                    // header count == 0 means: we're not creating (drag-d'n'dropping) a new file from the view into the office app (i.e. requestData.Id has all the file info)
                    // requestData from the office client doesn't have any data in the headers (i.e. headers.Count == 0)
                    if (requestData.headers.Count == 0)
                        requestData.Action = ids[3];
                    else
                        requestData.Action = "EDIT";

                }
                catch (Exception ex)
                {
                    // A missing segment or a non-numeric part throws and lands here. The request
                    // then keeps whatever fields were set before the failure, and the handler
                    // usually ends in a 500.
                    Helper.log($"WopiMobile > Parse request : Exception : {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                }
            }
            return requestData;
        }

        /// <summary>
        /// Builds the CheckFileInfo JSON. Name, size and version come from the latest file; the
        /// owner comes from the creator property; edit rights come from check-out state, shared
        /// link, permissions, license and a capability flag; the close and edit URLs come from the
        /// request URL and token state. It needs cached token state, because returnURI is read from
        /// it directly.
        /// </summary>
        private void HandleCheckFileInfoRequest(HttpContext context, WopiRequest requestData)
        {
            // Both handlers are acquired for the current context; vault lookups go through them
            // rather than through logicContext.
            var fileHandler = RestHandler.Acquire<FileHandler>(HttpContext.Current);
            var objectHandler = RestHandler.Acquire<ObjectHandler>(HttpContext.Current);

            try
            {
                // The request URL up to the handler name becomes the postMessage origin, and also
                // the base of the return URL.
                string filePath = context.Request.Url.AbsoluteUri;
                int index = filePath.IndexOf(WopiPath);
                string postMessageOrigin = "";
                filePath = filePath.Substring(0, index);
                postMessageOrigin = filePath;
                // The return URL starts as base + "?select=true" followed by the returnURI string
                // from the token.
                filePath = filePath + "?select=true";
                filePath = filePath + (string)requestData.objInfo["returnURI"];
                Helper.log($"WopiMobile > HandleCheckFileInfoRequest, objID:{requestData.objVer.ID}, objVersion:{requestData.objVer.Version}, fileID:{requestData.File.ID}, fileVersion:{requestData.File.Version}");

                // This is the version the token or ID names. Its check-out flags and
                // latest-version flag drive the edit decision below.
                var objVersion = objectHandler.GetObject(requestData.objVer.toMFType());  
                
                string userId = string.Empty;
                PropertyValue prop = null;
                try
                {
                    // The built-in creator property is passed by its numeric ID formatted as plain
                    // digits; a lookup failure leaves prop null.
                    prop = objectHandler.GetSinglePropertyValue(requestData.objVer.toMFType(), ((int)CyviRelAPI.MFBuiltInPropertyDef.MFBuiltInPropertyDefCreatedBy).ToString("D"));
                }
                catch (Exception)
                {
                    // Do nothing, if there's no created by (for example when uploading the original file)..
                }
                // Owner fallback order: the creator's serialized value, then the token's user ID
                // for desktop clients, then the current vault user.
                if (prop != null && prop.Value != null)
                {
                    userId = prop.Value.SerializedValue;
                }
                else
                {
                    if (requestData.IsDesktopClient)
                    {
                        userId = requestData.UserId.ToString();
                    }
                    else
                    {
                        userId = logicContext.Vault.CurrentLoggedInUserID.ToString();
                    }
                }

                // PUT-operations must address the latest version of the object!
                var latestObjVer = objVersion.ObjVer;
                // Version -1 asks for the latest version; the resolved ObjVer then carries the
                // actual version number used for file info and edit permissions.
                latestObjVer.Version = -1;
                latestObjVer = ((ObjectVersion)objectHandler.GetObject(latestObjVer.toMFType())).ObjVer;

                // Objects held in the vault have a non-zero ID and use the file's own ID string.
                // External repository objects have ID 0 and use "U" plus the escaped external file
                // ID, for example "a b" becomes "Ua%20b". The same rule appears in the get, put,
                // lock and unlock handlers.
                string revId = null;
                if (latestObjVer.ID != 0)
                {
                    revId = requestData.File.IdAsString();
                }
                else
                {
                    revId = "U" + Uri.EscapeDataString(requestData.File.ExternalRepositoryFileID);
                }

                // File info is taken from the latest version so name, size and change time reflect
                // the current content.
                ObjectFile fileObj = fileHandler.GetFileInfo(latestObjVer.toMFType(), revId);

                CheckFileInfoResponse fileInfo = new CheckFileInfoResponse();
                // The breadcrumb shows name and extension joined with a dot, while BaseFileName
                // uses the escaped name.
                fileInfo.BreadcrumbDocName = string.Format("{0}.{1}", fileObj.Name, fileObj.Extension);
                fileInfo.BaseFileName = fileObj.EscapedName;
                fileInfo.FileExtension = "." + fileObj.Extension;
                fileInfo.OwnerId = userId;

                // The version string is the file's UTC change time in milliseconds since
                // 1970-01-01. For example, a change at 00:00:01 on that day gives "1000". Other
                // handlers send the same formula in X-WOPI-ItemVersion, so the client can compare
                // the values.
                fileInfo.Version = ((fileObj.ChangeTimeUtc - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
                fileInfo.LastModifiedTime = fileObj.LastModified.ToString("O");
                fileInfo.Size = fileObj.Size;
                Helper.log($"WopiMobile > HandleCheckFileInfoRequest > fileInfo.Version : {fileInfo.Version}");

                // License checking for editing is turned on when MainAppURL is unknown, contains
                // either of two hosted-domain substrings, or a WOPI source domain is configured;
                // it is off in every other case.
                if (requestData.MainAppURL == null
                    || requestData.MainAppURL.IndexOf(".cloudvault.example") != -1
                    || requestData.MainAppURL.IndexOf(".testcloud.example") != -1
                    || !string.IsNullOrEmpty(logicContext.Settings.SystemLevel.WOPISrcDomain))
                {
                    fileInfo.LicenseCheckForEditIsEnabled = true;
                }
                else
                {
                    fileInfo.LicenseCheckForEditIsEnabled = false;
                }
                fileInfo.IsEduUser = false;

                Helper.log($"WopiMobile > HandleCheckFileInfoRequest, IsDesktopClient = {requestData.IsDesktopClient}");
                Helper.log($"WopiMobile > HandleCheckFileInfoRequest, ActionUrl = {requestData.ActionUrl}");

                // Desktop clients get the brand text in the culture stored in the token and user
                // data from the token; browser sessions get text depending on VIEW versus other
                // actions, and user data from the current vault session.
                if (requestData.IsDesktopClient)
                {
                    try
                    {
                        // If the token's culture has no translation set or the call fails, the
                        // catch falls back to the default culture's text.
                        var resource_strings_ = CyviRel.Web.Service.I18n.GetTranslations(requestData.ClientCulture);
                        fileInfo.BreadcrumbBrandName = resource_strings_.GetString("Wopi.EndCoAuthoring");
                    }
                    catch
                    {
                        fileInfo.BreadcrumbBrandName = CyviRel.Web.Service.I18n.GetString("Wopi.EndCoAuthoring");
                        Helper.log($"WopiMobile > HandleCheckFileInfoRequest (exception) BreadcrumbBrandName = '{fileInfo.BreadcrumbBrandName}'");
                    }
                    fileInfo.UserId = requestData.UserId.ToString();
                    // A blank user name from the token is shown as "<empty>" so the field is never
                    // empty.
                    fileInfo.UserFriendlyName = string.IsNullOrEmpty(requestData.UserName) ? "<empty>" : requestData.UserName;
                }
                else
                {
                    // Action is "VIEW" or anything else; every non-VIEW action gets the
                    // save-and-return text.
                    if (requestData.Action == "VIEW")
                    {
                        fileInfo.BreadcrumbBrandName = CyviRel.Web.Service.I18n.GetString("ReturnToMFiles");
                    }
                    else
                    {
                        fileInfo.BreadcrumbBrandName = CyviRel.Web.Service.I18n.GetString("SaveAndReturnToMFiles");
                    }
                    fileInfo.UserId = logicContext.Vault.CurrentLoggedInUserID.ToString();
                    fileInfo.UserFriendlyName = logicContext.Vault.SessionInfo.AccountName;
                }

                if (filePath.Contains("&wopi-action"))
                {
                    int a = filePath.IndexOf("&wopi-action");
                    filePath = filePath.Substring(0, a);
                    filePath = filePath + (string)requestData.objInfo["returnURI"];
                }

                // Different URLs depending on host
                string Url;
                // Close and breadcrumb URL: desktop clients go to the main app's ended page with
                // the token. When both addresses are known, the WOPI endpoint part of the return
                // URL is swapped for the main app URL. Otherwise the return URL is used unchanged.
                if (requestData.IsDesktopClient)
                {
                    Url = requestData.MainAppURL + "WopiEnded.aspx?select=" + requestData.AccessToken;
                }
                else if (requestData.WopiEndPoint != null && requestData.MainAppURL != null)
                {
                    filePath = filePath.Replace(requestData.WopiEndPoint, requestData.MainAppURL);
                    Url = filePath;                    
                }
                else
                {
                    Url = filePath;
                }

                // Breadcrumb link and close target share one URL.
                fileInfo.BreadcrumbBrandUrl = Url;
                fileInfo.CloseUrl = Url;

                // canEdit starts true and each rule below can only switch it off. For example, an
                // object checked out to someone else is read-only unless the session is
                // coauthoring or the file is shared. A checked-in object opened through a shared
                // link is read-only.
                bool canEdit = true;                
                if (objVersion.ObjectCheckedOut && !objVersion.ObjectCheckedOutToThisUser
                    && !requestData.isCoauthor && !requestData.isSharedFile)
                    canEdit = false;

                // A shared link on an object that is not checked out does not allow editing
                if (!objVersion.ObjectCheckedOut && !string.IsNullOrWhiteSpace(requestData.SharedLink))
                    canEdit = false;

                // if not locked (i.e. not checked-out), must also have edit rights
                if (canEdit)
                {
                    // Permissions are read for the latest version, even when the token names an
                    // older one.
                    var EffectivePermissions = objectHandler.GetEffectivePermissions(latestObjVer.toMFType());

                    // if user has read but not edit permission, allow opening document, but go into ReadOnly mode
                    int bitwiseResult1 = (EffectivePermissions.CanRead == true && EffectivePermissions.CanEdit == false) ? 1 : 0;

                    // Editing also needs a session license that allows modifications, must not be
                    // the read-only-permission case, and requires the object capability bit with
                    // value 1024 to be set.
                    if (!logicContext.Vault.WithSessionInfo(s => s.LicenseAllowsModifications) || bitwiseResult1 == 1 || ((int)objVersion.ObjectCapabilityFlags & 1024) != 1024)
                    {
                        canEdit = false;
                    }
                }

                // Read-only mode if file is not the latest version
                if (canEdit && !objVersion.ThisVersionLatestToThisUser && !requestData.File.Extension.Contains("wopitest") && requestData.Action == "VIEW")
                {
                    // Viewing a version that is not the latest for this user is read-only, except
                    // for files whose extension contains "wopitest".
                    canEdit = false;
                }

                // One decision drives lock support, update support and write access, and ReadOnly
                // is its inverse.
                fileInfo.SupportsLocks = canEdit;
                fileInfo.SupportsUpdate = canEdit;
                fileInfo.UserCanWrite = canEdit;

                // Save As is always off and ecosystem support always on, whatever canEdit says.
                fileInfo.ReadOnly = !canEdit;
                fileInfo.UserCanNotWriteRelative = true; // disable Save As
                fileInfo.SupportsEcosystem = true; // For ecosystem support

                // For VIEW on shared or coauthored files only UserCanWrite is cleared; lock and
                // update support keep the canEdit value.
                if (requestData.Action == "VIEW")
                {
                    if (requestData.isSharedFile || requestData.isCoauthor)
                        fileInfo.UserCanWrite = false;
                }

                Helper.log($"WopiMobile > HandleCheckFileInfoRequest, userID = {fileInfo.UserId}, canEdit = {canEdit} => fileInfo.UserCanWrite = {fileInfo.UserCanWrite}");

                // The origin computed at the start (the request URL up to the handler name) tells
                // the client which origin may post messages.
                fileInfo.PostMessageOrigin = postMessageOrigin;
                Helper.log($"WopiMobile > HandleCheckFileInfoRequest, PostMessageOrigin = '{fileInfo.PostMessageOrigin}'");

                // Edit and view URL: desktop clients get the main app's host page with the access
                // token. Browser sessions get the return URL cut at any '#', with the action and
                // returnURI appended.
                if (requestData.IsDesktopClient)
                {
                    // The full token is in this URL; only the log copy below is shortened.
                    filePath = requestData.MainAppURL + "WopiHost.aspx?access_token=" + requestData.AccessToken;
                }
                else
                {
                    // Anything from the first '#' on is dropped before the action parameter is
                    // added, so the parameter is not lost inside a fragment.
                    var start = filePath.IndexOf("#");
                    filePath = start != -1 ? filePath.Substring(0, start) : filePath;
                    filePath = filePath + "&wopi-action=" + requestData.Action + (string)requestData.objInfo["returnURI"];
                }

                // The log copy keeps the first 10 characters after "access_token=" and replaces
                // the rest with "...". For example "access_token=ABCDEFGHIJKLMN" becomes
                // "access_token=ABCDEFGHIJ...".
                var displayUrl = Regex.Replace(filePath, @"(.+access_token=)(.{10}).+", "$1$2...");

                Helper.log($"WopiMobile > HandleCheckFileInfoRequest EditUrl : '{displayUrl}'");

                // Editing and viewing open the same URL; the action parameter inside it selects
                // the mode.
                fileInfo.HostEditUrl = filePath;
                fileInfo.HostViewUrl = filePath;

                // Properties left null are omitted from the JSON rather than written as null.
                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };

                string fileInfoJson = JsonConvert.SerializeObject(fileInfo, settings);

                // The body is written before the status is set; ReturnSuccess only changes the
                // status code and description.
                context.Response.Write(fileInfoJson);
                context.Response.ContentType = "application/json";

                ReturnSuccess(context.Response);
            }
            catch (UnauthorizedAccessException)
            {
                // Access denied is reported as 404, not 401, because 401 is reserved for token
                // failures in ProcessRequest.
                ReturnFileUnknown(context.Response);
            }
            catch (Exception ex)
            {
                // Any other failure, such as missing token state or a failed vault lookup, gives a
                // 500 with the exception message.
                ReturnServerError(context.Response, ex.Message);
            }
        }

        /// <summary>
        /// Streams file content. It resolves the object and the file ID rule, sets
        /// X-WOPI-ItemVersion from the file's change time, and then lets the file handler download
        /// either through the token's shared link (when the object is checked out) or by object
        /// version and file ID.
        /// </summary>
        private void HandleGetFileRequest(HttpContext context, WopiRequest requestData)
        {
            var objectHandler = RestHandler.Acquire<ObjectHandler>(HttpContext.Current);
            var fileHandler = RestHandler.Acquire<FileHandler>(HttpContext.Current);

            try
            {
                // The logged IDs are the ones from the token or route, before any version
                // resolution.
                Helper.log($"WopiMobile > HandleGetFileRequest, objID:{requestData.objVer.ID}, objVersion:{requestData.objVer.Version}, fileID:{requestData.File.ID}, fileVersion:{requestData.File.Version}");

                ObjVer latestObjVer = requestData.objVer;
                latestObjVer.Version = -1;
                ObjectVersion objVersion = objectHandler.GetObject(requestData.objVer.toMFType());
                latestObjVer = objVersion.ObjVer;
                string revId = null;
                // Same internal versus external file ID rule as in CheckFileInfo.
                if (latestObjVer.ID != 0)
                {
                    revId = requestData.File.IdAsString();
                }
                else
                {
                    revId = "U" + Uri.EscapeDataString(requestData.File.ExternalRepositoryFileID);
                }


                // The file info is used only for the version header; the content itself comes from
                // the download call.
                ObjectFile fileObj = fileHandler.GetFileInfo(latestObjVer.toMFType(), revId);

                // Same epoch-milliseconds formula as CheckFileInfo's Version, so the client sees
                // matching values.
                context.Response.Headers["X-WOPI-ItemVersion"] = ((fileObj.ChangeTimeUtc - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
                Helper.log($"WopiMobile > HandleGetFileRequest > X-WOPI-ItemVersion : {context.Response.Headers["X-WOPI-ItemVersion"]}");

                // Checked-out file with a shared link => download through the shared link
                if (objVersion.ObjectCheckedOut && !string.IsNullOrWhiteSpace(requestData.SharedLink))
                {
                    // The shared link is masked in the log.
                    Helper.log($"WopiMobile > HandleGetFileRequest : download shared file with link: \'{requestData.SharedLink.ToPartiallyMasked()}.");
                    // This path is taken only when the object is checked out and the token holds a
                    // non-blank shared link.
                    fileHandler.DownloadSharedFile(requestData.SharedLink);
                }
                else
                {
                    Helper.log($"WopiMobile > HandleGetFileRequest :download file objID:{latestObjVer.toMFType().ID}, fileID:{revId}");
                    // There is no ReturnSuccess call on this path, so the status stays as the file
                    // handler leaves it, by default 200.
                    fileHandler.DownloadFile(latestObjVer.toMFType(), revId);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Both access-denied and missing-file failures answer 404, so the client cannot
                // tell them apart.
                Helper.log($"WopiMobile > HandleGetFileRequest > UnauthorizedAccessException: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnFileUnknown(context.Response);
            }
            catch(System.IO.FileNotFoundException ex)
            {
                Helper.log($"WopiMobile > HandleGetFileRequest > FileNotFoundException: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnFileUnknown(context.Response);
            }
            catch (Exception ex)
            {
                Helper.log($"WopiMobile > HandleGetFileRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                // Other failures answer 500 with the exception message.
                ReturnServerError(context.Response, ex.Message);
            }
        }

        /// <summary>
        /// Writes new file content. A lock gate runs first and may answer 404 or 409 and stop. The
        /// upload then runs against the latest version: a checked-in object is checked out and
        /// later checked back in, a shared-link session uploads through the link, and the response
        /// ends with the new X-WOPI-ItemVersion.
        /// </summary>
        private void HandlePutFileRequest(HttpContext context, WopiRequest requestData)
        {
            var fileHandler = RestHandler.Acquire<FileHandler>(HttpContext.Current);

            // Get "X-WOPI-Lock" from request header
            string value;
            // The value stays null when the client sent no lock header; null then mismatches any
            // stored lock.
            requestData.headers.TryGetValue("X-WOPI-Lock", out value);
            Helper.log($"WopiMobile > HandlePutFileRequest : lock value in request header='{value}'");
            // Writes the whole lock table to the log before deciding.
            LogLocks();
            // Gate case one: a lock exists for this RawID. An entry with an empty lock string
            // answers 404, and a lock different from the header answers 409 with the stored lock.
            if (Locks.ContainsKey(requestData.RawID))
            {
                Locks.TryGetValue(requestData.RawID, out var lockData);
                if (lockData != null)
                {
                    if (string.IsNullOrEmpty(lockData.Lock))
                    {
                        Helper.log($"WopiMobile > HandlePutFileRequest : file unknown");
                        ReturnFileUnknown(context.Response);
                        return;
                    }
                    // Check for mismatch between the locks
                    if (lockData.Lock != value)
                    {
                        // The stored lock is sent back in X-WOPI-Lock so the client sees which
                        // lock is current.
                        Helper.log($"WopiMobile > HandlePutFileRequest : lock mismatch, existing lock value:{Environment.NewLine}    '{lockData.Lock}'");
                        ReturnLockMismatch(context.Response, lockData.Lock);
                        return;
                    }
                }
            }
            else if (context.Request.InputStream.Length > 0)
            {
                // Gate case two: no lock and a non-empty body. This is allowed only when the
                // target file is currently empty; for example a 0-byte file may be written without
                // a lock, while a 10-byte file answers 409.
                Helper.log($"WopiMobile > HandlePutFileRequest : lock mismatch, content length non-zero: {context.Request.InputStream.Length}");
                //Check if the target is empty, if not return that the lock does not match
                ObjVer latestObjVer = requestData.objVer;
                // The size check uses the latest version of the object.
                latestObjVer.Version = -1;
                latestObjVer = ((ObjectVersion)RestHandler.Acquire<ObjectHandler>(HttpContext.Current).GetObject(latestObjVer.toMFType())).ObjVer;
                ObjectFile fileObj = fileHandler.GetFileInfo(latestObjVer.toMFType(), requestData.File.IdAsString());
                // Only a file with a positive size blocks the unlocked write.
                if (fileObj.Size > 0)
                {
                    Helper.log($"WopiMobile > HandlePutFileRequest : lock mismatch, target file non-zero: {fileObj.Size}");
                    ReturnLockMismatch(context.Response);
                    return;
                }
            }
            else
            {
                // Gate case three: no lock and an empty body; the upload path below runs without
                // further checks.
                Helper.log($"WopiMobile > HandlePutFileRequest : content length zero: ");
            }

            // Upload phase. Failures here are mapped to 404 for access denied and 500 for I/O or
            // other errors.
            try
            {
                Helper.log($"WopiMobile > HandlePutFileRequest, objID:{requestData.objVer.ID}, objVersion:{requestData.objVer.Version}, fileID:{requestData.File.ID}, fileVersion:{requestData.File.Version}");

                //Use latest versions for upload
                ObjVer latestObjVer = requestData.objVer;
                // Version -1 requests the latest version, so the upload goes onto the current
                // object.
                latestObjVer.Version = -1;

                var objectHandler = RestHandler.Acquire<ObjectHandler>(HttpContext.Current);
                ObjectVersion objectVersion = objectHandler.GetObject(latestObjVer.toMFType());
                latestObjVer = objectVersion.ObjVer;
                // Records whether this request did the check-out itself, so the same request
                // checks the object back in after the upload.
                bool wasCheckedOut = false;

                // A checked-in object with a shared link answers 401; without a link it is checked
                // out here.
                if (!objectVersion.ObjectCheckedOut)
                {
                    Helper.log($"WopiMobile > HandlePutFileRequest > Status: checked-in.");             

                    // Uploading through a shared link needs the object to be checked out, so this
                    // combination is refused as an invalid token.
                    if(!string.IsNullOrWhiteSpace(requestData.SharedLink))
                    {
                        Helper.log($"WopiMobile > HandlePutFileRequest >Non-empty SharedLink for checked-in object!");
                        ReturnInvalidToken(context.Response);
                        return;
                    }
                    
                    Helper.log($"WopiMobile > HandlePutFileRequest : perform checkout to  objVer : {latestObjVer.IdAsString()}");
                    // The ObjVer returned by the check-out replaces latestObjVer, so the upload
                    // targets the checked-out version.
                    latestObjVer = objectHandler.SetCheckOutStatus(latestObjVer.toMFType(), (MFCheckOutStatus)MFCheckOutStatus.MFCheckOutStatusCheckedOut).ObjVer;
                    wasCheckedOut = true;
                    Helper.log($"WopiMobile > HandlePutFileRequest : checked out objVer : {latestObjVer.IdAsString()}");
                }
                else if (objectVersion.ObjectCheckedOut && !objectVersion.ObjectCheckedOutToThisUser && string.IsNullOrWhiteSpace(requestData.SharedLink))
                {
                    // Checked out to another user and no shared link: 409 with that user's name in
                    // the lock header. Being checked out to this user, or having a shared link,
                    // lets the upload continue.
                    Helper.log($"WopiMobile > HandlePutFileRequest > Object checkout out to another user (no access key)");
                    ReturnLockMismatch(context.Response, objectVersion.CheckedOutToUserName);
                    return;
                }

                // Resolve the target file from the given Id/Version/File Id
                string revId = null;
                // Same internal versus external file ID rule as the other file handlers.
                if (latestObjVer.ID != 0)
                {
                    revId = requestData.File.IdAsString();
                }
                else
                {
                    revId = "U" + Uri.EscapeDataString(requestData.File.ExternalRepositoryFileID);
                }


                // The target file's name and extension become the upload session's title and
                // extension.
                ObjectFile targetFileObj = fileHandler.GetFileInfo(latestObjVer.toMFType(), revId);

                // Shared-link path: the upload goes through the link, and the file info is fetched
                // again afterwards because the upload changes its modification time.
                if (!string.IsNullOrWhiteSpace(requestData.SharedLink))
                {
                    Helper.log($"WopiMobile > HandlePutFileRequest : UploadSharedBlockAndCommit (version:{latestObjVer.VersionAsString()}) ");
                    // Uploading into the shared link
                    fileHandler.UploadSharedBlockAndCommit(requestData.SharedLink);
                    // Must resolve the file again to get the user modified timestamp
                    targetFileObj = fileHandler.GetFileInfo(objectVersion.ObjVer.toMFType(), revId);
                }
                else
                {
                    // Regular path: open an upload session sized by the request's Content-Length,
                    // send the body as one block, then close the session against the file ID and
                    // its current version.
                    Helper.log($"WopiMobile > HandlePutFileRequest : UploadSharedBlockAndCommit, NO access key (version:{latestObjVer.VersionAsString()}) ");
                    // Uploading regular file upload
                    UploadInfo uploadInfo = fileHandler.StartUploadSession(new UploadInfo
                    {
                        Title = targetFileObj.Name,
                        Extension = targetFileObj.Extension,
                        Size = HttpContext.Current.Request.ContentLength
                    });
                    // The block result's Size is what EndUploadSession receives as the uploaded
                    // length.
                    UploadInfo res = fileHandler.UploadBlock(uploadInfo.UploadID.ToString());
                    string newFileAnchor = null;
                    // The file anchor is the target file's version string, prefixed with "U" and
                    // escaped for external objects, matching the file ID rule.
                    if (latestObjVer.ID != 0)
                    {
                        newFileAnchor = targetFileObj.VersionAsString();
                    }
                    else
                    {
                        newFileAnchor = "U" + Uri.EscapeDataString(targetFileObj.VersionAsString());
                    }                 

                    // Ending the session replaces the file named by revId on the resolved latest
                    // version and returns the resulting object version.
                    ObjectVersion mfObjVersion = fileHandler.EndUploadSession(uploadInfo.UploadID.ToString(), revId, newFileAnchor, res.Size.ToString(), latestObjVer);
                    // Check-in the file if it was checked-out automatically
                    if (wasCheckedOut)
                    {
                        // Only a check-out done by this request is undone; objects the user had
                        // checked out before stay checked out.
                        Helper.log($"WopiMobile > HandlePutFileRequest : check in file if it was checked out automatically before upload");
                        mfObjVersion = objectHandler.SetCheckOutStatus(latestObjVer.toMFType(), (MFCheckOutStatus)MFCheckOutStatus.MFCheckOutStatusCheckedIn);
                        Helper.log($"WopiMobile > HandlePutFileRequest : checked-in version : {mfObjVersion.ObjVer.VersionAsString()}");
                    }                    
                    // File info is read from the version returned by upload or check-in so the
                    // item version reflects the new content.
                    targetFileObj = fileHandler.GetFileInfo(mfObjVersion.ObjVer.toMFType(), revId);                    
                    // Get Objver
                    objectVersion = objectHandler.GetObject(latestObjVer.toMFType()); 
                    Helper.log($"WopiMobile > HandlePutFileRequest : X_WOPI_ItemVersion = '{context.Response.Headers["X-WOPI-ItemVersion"]}'");
                }

                // The new item version uses the same epoch-milliseconds formula as the other
                // handlers. The method makes no ReturnSuccess call, so a successful put keeps the
                // default status.
                var itemVersion = ((targetFileObj.ChangeTimeUtc - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
                Helper.log($"WopiMobile > HandlePutFileRequest > X-WOPI-ItemVersion : {itemVersion}");
                context.Response.Headers["X-WOPI-ItemVersion"] = itemVersion;
            }
            catch (UnauthorizedAccessException ex)
            {
                // Every exception type here is logged with its message and stack.
                Helper.log($"WopiMobile > HandlePutFileRequest : UploadSharedBlockAndCommit, UnauthorizedAccessException {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnFileUnknown(context.Response);
            }
            catch (IOException ex)
            {
                Helper.log($"WopiMobile > HandlePutFileRequest : UploadSharedBlockAndCommit, IOException {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnServerError(context.Response, ex.Message);
            }
            catch (Exception ex)
            {
                Helper.log($"WopiMobile > HandlePutFileRequest : UploadSharedBlockAndCommit, Exception {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnServerError(context.Response, ex.Message);
            }
        }

        // WOPI requirement!
        // Locks the item. 
        // When an item is locked, only operations on the item that present a valid lock should succeed.
        private void HandleLockRequest(HttpContext context, WopiRequest requestData)
        {
            // Creates or confirms a lock for RawID. Without an entry it decides whether to check
            // the object out, may prepare a co-authoring link for desktop clients, and stores the
            // lock with a new 30-minute timer. An entry holding the same non-blank lock is
            // accepted as-is, and any other existing entry answers 409 with the stored lock.
            var objectHandler = RestHandler.Acquire<ObjectHandler>(HttpContext.Current);
            var fileHandler = RestHandler.Acquire<FileHandler>(HttpContext.Current);
            try
            {
                // The lock value is read with the indexer, so any failure of that lookup is
                // handled by the catch below as a 500.
                string lockValue = requestData.headers["X-WOPI-Lock"];
                Helper.log($@"WopiMobile > HandleLockRequest > lock from request: '{lockValue}'");
                // Writes the current lock table to the log before it is changed.
                LogLocks();

                Helper.log($@"WopiMobile > HandleLockRequest, objID:{requestData.objVer.ID}, objVersion:{requestData.objVer.Version}, fileID:{requestData.File.ID}, fileVersion:{requestData.File.Version}");

                // Version -1 requests the latest version; the resolved ObjVer replaces it for file
                // and check-out calls.
                ObjVer latestObjVer = requestData.objVer;
                latestObjVer.Version = -1;
                ObjectVersion objectVersion = objectHandler.GetObject(latestObjVer.toMFType());
                latestObjVer = objectVersion.ObjVer;
                string revId = null;
                if (latestObjVer.ID != 0)
                {
                    revId = requestData.File.IdAsString();
                }
                else
                {
                    revId = "U" + Uri.EscapeDataString(requestData.File.ExternalRepositoryFileID);
                }

                // If Locks object does not have the lock for this file
                if (!Locks.ContainsKey(requestData.RawID))
                {
                    // Should the file be checked out?
                    bool startCheckOut = false;
                    // No entry exists yet; the branches below decide whether this lock owns a
                    // check-out that unlock must undo.
                    Helper.log($"WopiMobile > HandleLockRequest > ObjectCheckedOut : {objectVersion.ObjectCheckedOut}");
                    if (objectVersion.ObjectCheckedOut)
                    {
                        Helper.log($"WopiMobile > HandleLockRequest > ObjectCheckedOutToThisUser : {objectVersion.ObjectCheckedOutToThisUser}");
                    }                    
                    Helper.log($"WopiMobile > HandleLockRequest > isSharedFile : {requestData.isSharedFile}");

                    ObjectFile fileObj;
                    // not checked out or coauthor
                    if (!objectVersion.ObjectCheckedOut || requestData.isCoauthor)
                    {   
                        // Not checked out, or a coauthor: the object is checked out here when
                        // needed, and startCheckOut is first set true.
                        startCheckOut = true;
                        // check-out the object, if it isn't already checked-out
                        if (!objectVersion.ObjectCheckedOut)
                        {
                            // Only a checked-in object is checked out; a coauthor on an already
                            // checked-out object keeps the existing check-out.
                            Helper.log($"WopiMobile > HandleLockRequest > Checking out object ID={latestObjVer.ID}, version={latestObjVer.Version}");
                            // The ObjVer returned by the check-out replaces latestObjVer so later
                            // file lookups use the checked-out version.
                            latestObjVer = objectHandler.SetCheckOutStatus(latestObjVer.toMFType(), (MFCheckOutStatus)MFCheckOutStatus.MFCheckOutStatusCheckedOut).ObjVer;
                        }
                        // File info is read after any check-out so it matches the version the
                        // shared link is created for.
                        fileObj = fileHandler.GetFileInfo(latestObjVer.toMFType(), revId);
                    
                        // Coauthors never own the check-out, so their unlock does not check the
                        // object in.
                        if (requestData.isCoauthor)
                        {
                            startCheckOut = false;
                        }
                            
                        // Only desktop clients get a co-authoring shared link and a prepared
                        // working copy.
                        if (requestData.IsDesktopClient)
                        {
                            // Receives the object version read before any check-out, together with
                            // the file and the possibly checked-out version.
                            CreateSharedLinkAndInitializeFile(requestData, objectVersion, objectHandler, fileObj, latestObjVer);
                        }
                    }
                    else
                    {
                        // notify client that the file is already locked by another user
                        if (objectVersion.ObjectCheckedOut && !objectVersion.ObjectCheckedOutToThisUser
                            && !requestData.isSharedFile)
                        {
                            // Checked out to another user and not a shared file: 409 with that
                            // user's name, and no lock entry is added.
                            Helper.log($"WopiMobile > HandleLockRequest return lock mismatch (checked out by different user)");
                            ReturnLockMismatch(context.Response, objectVersion.CheckedOutToUserName);
                            return;
                        }
                        // checked out by the same user, fallback to reopen scenario
                        if (objectVersion.ObjectCheckedOut && objectVersion.ObjectCheckedOutToThisUser 
                            && !requestData.isSharedFile && !requestData.isCoauthor && !requestData.isManuallyCheckedOut)
                        {
                            // Checked out to this user without shared, coauthor or manual
                            // check-out flags is treated as a reopen, so unlock will check the
                            // object in. Shared files and manual check-outs keep startCheckOut
                            // false.
                            startCheckOut = true;
                        }
                    }

                    // The branch was entered only when the key is absent, so Add cannot collide
                    // with an existing entry.
                    Locks.Add(requestData.RawID, new LockInfo
                    {
                        Lock = lockValue,
                        CheckedOutDuringLock = startCheckOut
                    });

                    // The entry stores its own key so the timer callback can remove exactly this
                    // entry.
                    Locks[requestData.RawID].RawID = requestData.RawID;
                    // A fresh timer per entry; HandleRefreshLockRequest replaces it, and
                    // HandleUnlockRequest stops it.
                    Locks[requestData.RawID].timer = new Timer(TimeInterval);
                    // The callback is an instance method of the entry, so it removes the key of
                    // the entry that started the timer.
                    Locks[requestData.RawID].timer.Elapsed += Locks[requestData.RawID].Elapsed_Event;
                    // Counting starts now; without a refresh the entry is removed after
                    // TimeInterval.
                    Locks[requestData.RawID].timer.Start();
                }

                else if (Locks.ContainsKey(requestData.RawID) && !string.IsNullOrWhiteSpace(Locks[requestData.RawID].Lock) && Locks[requestData.RawID].Lock.Equals(lockValue))
                {
                    // Same non-blank lock already stored: nothing changes, the timer keeps its
                    // original start, and the request still gets the item version and 200.
                    Helper.log($"WopiMobile > HandleLockRequest : refresh lock");
                }                

                else
                {                    
                    // An entry with a different lock, or with a blank lock, answers 409.
                    Helper.log($"WopiMobile > HandleLockRequest : return lock mismatch (already locked...)");
                         LockInfo lockInfo = Locks[requestData.RawID];
                         // The stored lock value goes back in X-WOPI-Lock together with the
                         // failure reason text.
                         ReturnLockMismatch(context.Response, lockInfo.Lock, "Already Locked...");
                         return;                    
                }

                // File info is read on the possibly checked-out version, so the item version
                // reflects any change made by the check-out.
                ObjectFile fileObj2 = fileHandler.GetFileInfo(latestObjVer.toMFType(), revId);

                // response.Header to be used by non-Host client
                var itemVersion = ((fileObj2.ChangeTimeUtc - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
                // Same epoch-milliseconds formula as the other handlers.
                Helper.log($"WopiMobile > HandleLockRequest > X-WOPI-ItemVersion : {itemVersion}");
                context.Response.Headers["X-WOPI-ItemVersion"] = itemVersion;
            }
            catch (Exception ex)
            {
                // Any failure, including a failed check-out or file lookup, answers 500; a lock
                // entry added before the failure stays in the table.
                Helper.log($"WopiMobile > HandleLockRequest : Exception{Environment.NewLine}    {ex.Message}{Environment.NewLine}    STACK:{Environment.NewLine}{ex.StackTrace}");
                ReturnServerError(context.Response, ex.Message);
                return;
            }

            // Reached only when no branch returned early.
            ReturnSuccess(context.Response);
        }

        /// <summary>
        /// Prepares a desktop co-authoring session. A shared link is created only if no base
        /// property with definition 95 exists on the object. The working copy is prepared only once
        /// per token: the result is recorded as a flag in the cached token JSON, so later lock
        /// requests with the same token skip that step.
        /// </summary>
        private void CreateSharedLinkAndInitializeFile(
            WopiRequest requestData, 
            ObjectVersion objVersion, 
            ObjectHandler objectHandler, 
            ObjectFile file, 
            ObjVer objVer)
        {
            // Set true when any base property matches; the loop does not stop at the first match.
            bool sharedLinkExists = false;
            foreach (PropertyValue prop in objVersion.BaseProperties)
            {
                if (prop.PropertyDef == 95)
                {
                    Helper.log($"WopiMobile > CreateSharedLinkAndInitializeFile : shared link already exists.");
                    sharedLinkExists = true;
                }
            }

            if (!sharedLinkExists)
            {

                Helper.log($"WopiMobile > CreateSharedLinkAndInitializeFile > Creating shared link");

                // A new co-authoring link is bound to the given object version and file.
                CyviRelAPI.SharedLinkInfo sharedLinkInfo = new CyviRelAPI.SharedLinkInfoClass();
                sharedLinkInfo.LinkType = CyviRelAPI.MFSharedLinkType.MFSharedLinkTypeCoAuthoring;
                sharedLinkInfo.Set(objVer.toMFType(), ((FileVer)file).toMFType());
                // Only the access key is used afterwards, and only masked in the log.
                CyviRelAPI.SharedLinkInfo newSharedLink = logicContext.Vault.SharedLinkOperations.CreateSharedLink(sharedLinkInfo);

                Helper.log($"WopiMobile > CreateSharedLinkAndInitializeFile > Access key : '{newSharedLink.AccessKey?.ToPartiallyMasked()}' for objVer : {objVer.VersionAsString()}");
            }

            // The flag comes from the token state, which is why the code below writes it back
            // there.
            Helper.log($"WopiMobile > CreateSharedLinkAndInitializeFile > IsCheckoutOutFileInitialized: {requestData.IsCheckoutOutFileInitialized} (if false, create 'working copy'");
            if (!requestData.IsCheckoutOutFileInitialized)
            {                
                // Vault-API ObjVer of the version passed in, used for the object info and file
                // list below.
                CyviRelAPI.ObjVer objver = objVer.toMFType();
                CyviRelAPI.ObjectVersion v = logicContext.Vault.ObjectOperations.GetObjectInfo(objver, false, false);                
                // The first file of that version is the starting point; it is then swapped for the
                // matching file in the latest version.
                CyviRelAPI.ObjectFile f = logicContext.Vault.ObjectFileOperations.GetFiles(objver).Cast<CyviRelAPI.ObjectFile>().FirstOrDefault();

                // Make sure we get the latest version of the file (PLG2-277, PLG2-693)
                CyviRelAPI.ObjVer latestObjVer = logicContext.Vault.ObjectOperations.GetLatestObjVer(objver.ObjID, false, false);
                // The latest version is read without a check-out so the matching file below comes
                // from the newest content.
                CyviRelAPI.ObjectVersion latestVersion = logicContext.Vault.ObjectOperations.GetObjectInfo(latestObjVer, false, false);
                // Finds, among the latest version's files, the one matching the first file's
                // FileVer.
                f = objectHandler.Parser.GetFileFromFiles(latestVersion.Files, f.FileVer, latestVersion);

                // The helper receives the version read before the latest-version lookup together
                // with the latest matching file.
                f = Helper.PrepareObjectFileForCoAuthoring(objectHandler, logicContext, v, f);

                Helper.log($"WopiMobile > CreateSharedLinkAndInitializeFile > Store IsCheckoutOutFileInitialized state");
                // Save the flag to cache (the client recreates the file requestData from the URL)
                requestData.objInfo["isCheckoutOutFileInitialized"] = true;
                // objInfo is known to be present here, since only token state can set
                // IsDesktopClient; the changed JSON is serialized with nulls left out.
                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                // The JSON is logged only in masked form.
                string json = JsonConvert.SerializeObject(requestData.objInfo, settings);
                Helper.log($" JSON to write back: '{json.ToPartiallyMasked()}'");
                // Overwrites the application-state entry keyed by this access token, so the next
                // ParseRequest for the same token reads the flag as true.
                HttpContext.Current.Application[requestData.AccessToken] = json;                
            }            
        }

        // Keeps the lock alive
        private void HandleRefreshLockRequest(HttpContext context, WopiRequest requestData)
        {
            // Get "X-WOPI-Lock" from request header
            string value;
            // Keeps a lock alive. Without an entry it answers 409 with an empty lock, and a
            // non-blank stored lock that differs from the header answers 409 with that lock.
            // Otherwise it answers 200. Only entries with a non-empty lock get a new timer; an
            // entry with a blank lock passes the check but keeps its old timer.
            requestData.headers.TryGetValue("X-WOPI-Lock", out value);            
            Helper.log($"WopiMobile > HandleRefreshLockRequest > lock from request: '{value}'");
            LogLocks();

            // Unlike unlock-and-relock, a missing entry here answers 409, not 404.
            if (!Locks.ContainsKey(requestData.RawID))
            {
                // No lock value is passed, so the client receives an empty X-WOPI-Lock.
                ReturnLockMismatch(context.Response);
                return;
            }                    
            // A blank stored lock skips the mismatch test, so any header value is accepted for it.
            if (Locks.ContainsKey(requestData.RawID) && !string.IsNullOrWhiteSpace(Locks[requestData.RawID].Lock) && Locks[requestData.RawID].Lock != value)
            {
                ReturnLockMismatch(context.Response, Locks[requestData.RawID].Lock);
                return;
            }

            // clear & refresh
            if (Locks.TryGetValue(requestData.RawID, out var lockData))
            {
                // For example, a stored lock "L1" refreshed with header "L1" gets a new 30-minute
                // window starting now.
                if (!string.IsNullOrEmpty(lockData.Lock))
                {                    
                    // The old timer is stopped before being replaced, so it cannot fire and remove
                    // the refreshed entry.
                    Locks[requestData.RawID].timer.Stop();

                    // The new timer starts a full TimeInterval from this request.
                    Locks[requestData.RawID].timer = new Timer(TimeInterval);
                    Locks[requestData.RawID].timer.Elapsed += Locks[requestData.RawID].Elapsed_Event;
                    Locks[requestData.RawID].timer.Start();
                }
            }

            // Refresh never touches the vault object; it only resets the in-memory timer.
            ReturnSuccess(context.Response);
        }

        /// <summary>
        /// Releases a lock. The entry must exist and its lock must equal the header; otherwise the
        /// answer is 409. With a match, the object is checked back in if this lock owned the
        /// check-out, the entry and its timer are removed, and X-WOPI-ItemVersion is returned. An
        /// object checked out by someone else answers 409, but the entry is still removed.
        /// </summary>
        private void HandleUnlockRequest(HttpContext context, WopiRequest requestData)
        {
            var objectHandler = RestHandler.Acquire<ObjectHandler>(HttpContext.Current);
            var fileHandler = RestHandler.Acquire<FileHandler>(HttpContext.Current);
            try
            {
                // The header is read with the indexer, so any failure of that lookup ends in the
                // catch as a 500.
                string headerValue = requestData.headers["X-WOPI-Lock"];
                Helper.log($"WopiMobile > HandleUnlockRequest > X-WOPI-Lock header: '{headerValue}'");
                LogLocks();

                // The table is consulted before any vault call, so an unknown lock never touches
                // the object.
                if (Locks.ContainsKey(requestData.RawID))
                {
                    Locks.TryGetValue(requestData.RawID, out var lockData);
                    // Exact string comparison; a null header only matches a null stored lock.
                    if (lockData.Lock == headerValue)
                    {

                        Helper.log($"WopiMobile > HandleUnlockRequest, objID:{requestData.objVer.ID}, objVersion:{requestData.objVer.Version}, fileID:{requestData.File.ID}, fileVersion:{requestData.File.Version}");


                        // Version -1 requests the latest version; the resolved ObjVer replaces it.
                        ObjVer latestObjVer = requestData.objVer;
                        latestObjVer.Version = -1;
                        ObjectVersion objectVersion = objectHandler.GetObject(latestObjVer.toMFType());
                        latestObjVer = objectVersion.ObjVer;
                        // If someone else holds the check-out, the lock is reported as mismatched
                        // with that user's name, and the stale entry is dropped so a later lock
                        // can start clean.
                        if (objectVersion.ObjectCheckedOut && !objectVersion.ObjectCheckedOutToThisUser)
                        {
                            Helper.log($"WopiMobile > HandleUnlockRequest : LockMismatch. Checked out to user ID={objectVersion.CheckedOutTo}");
                            ReturnLockMismatch(context.Response, objectVersion.CheckedOutToUserName);
                            Helper.log($"WopiMobile > HandleUnlockRequest : LockMismatch. Removing lock with key : '{requestData.RawID}', value : '{lockData.Lock}'");
                            // Stopping the timer first keeps it from firing later for a key that
                            // no longer exists.
                            Locks[requestData.RawID].timer.Stop();
                            Locks.Remove(requestData.RawID);
                            return;
                        }

                        // Only a check-out made by the lock or treated as a reopen is undone;
                        // coauthor, shared-file and manually checked-out sessions leave it in
                        // place.
                        if (lockData.CheckedOutDuringLock)
                        {
                            Helper.log($"WopiMobile > HandleUnlockRequest > Check in objID = {latestObjVer.ID}");                            
                            // The check-in result replaces latestObjVer so the item version below
                            // describes the checked-in file.
                            latestObjVer = objectHandler.SetCheckOutStatus(latestObjVer.toMFType(), (MFCheckOutStatus)MFCheckOutStatus.MFCheckOutStatusCheckedIn).ObjVer;
                        }

                        Helper.log($"WopiMobile > HandleUnlockRequest > Removing lock key : '{requestData.RawID}', value : '{lockData.Lock}'");
                        // The entry is removed whether or not a check-in happened.
                        Locks[requestData.RawID].timer.Stop();
                        Locks.Remove(requestData.RawID);

                        //Use latest versions when resolving the file 
                        string revId = null;
                        // Same internal versus external file ID rule as the other file handlers.
                        if (latestObjVer.ID != 0)
                        {
                            revId = requestData.File.IdAsString();
                        }
                        else
                        {
                            revId = "U" + Uri.EscapeDataString(requestData.File.ExternalRepositoryFileID);
                        }
                        // File info is read after the check-in so the change time reflects it.
                        ObjectFile fileObj = fileHandler.GetFileInfo(latestObjVer.toMFType(), revId);

                        // response.Header to be used by non-Host client
                        var itemVersion = ((fileObj.ChangeTimeUtc - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
                        // Same epoch-milliseconds formula as the other handlers.
                        context.Response.Headers["X-WOPI-ItemVersion"] = itemVersion;
                        Helper.log($"WopiMobile > HandleUnlockRequest > X-WOPI-ItemVersion : {itemVersion}");
                    }
                    else
                    {
                        // The stored lock goes back in X-WOPI-Lock so the client sees which lock
                        // is held.
                        Helper.log($"WopiMobile > HandleUnlockRequest > WOPI lock in header & dictionary did not match.");
                        ReturnLockMismatch(context.Response, lockData.Lock);
                        return;
                    }
                }
                else
                {
                    // No entry for this RawID: 409 with an empty lock value.
                    Helper.log($"WopiMobile > HandleUnlockRequest > file not locked, key '{requestData.RawID}' not found in Locks.");
                    ReturnLockMismatch(context.Response);
                    return;
                }
            }
            catch (Exception ex)
            {
                // A failed check-in or lookup answers 500; an entry removed before the failure
                // stays removed.
                Helper.log($"WopiMobile > HandleUnlockRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnServerError(context.Response, ex.Message);
                return;
            }
            // Reached only on the matching-lock path.
            ReturnSuccess(context.Response);
        }

        /// <summary>
        /// Swaps one lock string for another without touching the vault. The old lock must equal
        /// the stored one. The timer, its start time and CheckedOutDuringLock stay as they are. A
        /// missing entry answers 404, and a different stored lock answers 409 with that lock.
        /// </summary>
        private void HandleUnlockAndRelockRequest(HttpContext context, WopiRequest requestData)
        {
            // Both headers are read with the indexer; ParseRequest routes here only when
            // X-WOPI-OldLock was present.
            string header_OldLock = requestData.headers["X-WOPI-OldLock"];
            string header_Lock = requestData.headers["X-WOPI-Lock"];

            // Indents the continuation lines of the log entry.
            string nl = Environment.NewLine + "    ";
            Helper.log($"WopiMobile > HandleUnlockAndRelockRequest{nl}    Access token: {requestData.AccessToken.ToPartiallyMasked()}{nl}    OldLock = '{header_OldLock}'{nl}    NewLock = '{header_Lock}'");
            LogLocks();

            // One lookup both tests for the entry and fetches it.
            if (Locks.TryGetValue(requestData.RawID, out var lockInfo))
            {
                // Exact comparison; for example a stored "A" with OldLock "A" and Lock "B" leaves
                // "B" stored.
                if (lockInfo.Lock == header_OldLock)
                {
                    Helper.log($"WopiMobile > HandleUnlockAndRelockRequest : replace existing lock => key : '{requestData.RawID}',  new lock'{header_Lock}':");

                    // Only the lock string changes, so the entry still expires on the timer
                    // started when it was first locked or last refreshed.
                    Locks[requestData.RawID].Lock = header_Lock;
                }
                else
                {
                    // The current lock goes back to the client.
                    ReturnLockMismatch(context.Response, lockInfo.Lock);
                    return;
                }
            }
            else
            {
                Helper.log($"WopiMobile > HandleUnlockAndRelockRequest : file unknown");
                // Unknown entries answer 404 here, where unlock and refresh answer 409.
                ReturnFileUnknown(context.Response);
                return;
            }

            // No item version header is sent, since no vault file was read.
            ReturnSuccess(context.Response);
        }
           
        /// <summary>
        /// The ecosystem check answers 200 with an empty JSON object.
        /// </summary>
        private void HandleCheckEcosystemRequest(HttpContext context)
        {
            context.Response.Write("{}");
            context.Response.ContentType = "application/json";
            ReturnSuccess(context.Response);
        }

        // CONTAINER requestS
        private void HandleGetRootContainerRequest(HttpContext context, WopiRequest requestData)
        {
            // Returns the vault root as a container pointer. The token payload from
            // GetTokenRequestData gets an EndpointURL of ServerAddress +
            // "/wopiMobile.ashx/containers/" + vault GUID. A temporary token is minted from that
            // JSON, and the pointer URL is the endpoint plus "?access_token=" and the token. For
            // example server "S", GUID "G" and token "T" give
            // "S/wopiMobile.ashx/containers/G?access_token=T". That URL later routes to
            // CheckContainerInfo with an empty ID.
            var sessionHandler = RestHandler.Acquire<SessionHandler>(HttpContext.Current);

            try
            {
                var vaultGUID = requestData.VaultGUID;
                // The base payload carries vault, server, session data and expiry, so the new
                // token inherits the current request's expiry when one is set.
                var requestTokenData = GetTokenRequestData(context.Request, requestData);
                // ValidateAccess later requires every request made with this token to have a path
                // starting with this endpoint's path.
                requestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + ContainersRequestPath + vaultGUID);

                string jsonStr = JsonConvert.SerializeObject(requestTokenData);
                // The serialized payload is what gets stored behind the new token.
                string accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);

                ContainerOperationResponse containerOperationResponse = new ContainerOperationResponse();
                containerOperationResponse.ContainerPointer = new ContainerPointer();
                containerOperationResponse.ContainerInfo = new ContainerInfo();
                // The URL the client follows for the vault root.
                containerOperationResponse.ContainerPointer.Url = requestTokenData["EndpointURL"] + "?access_token=" + accessToken;
                containerOperationResponse.ContainerPointer.Name = sessionHandler.GetVault().Name;
                containerOperationResponse.ContainerInfo.Name = sessionHandler.GetVault().Name;
                // Vault root container info is always sent with license checking on and the
                // education flag off.
                containerOperationResponse.ContainerInfo.LicenseCheckForEditIsEnabled = true;
                containerOperationResponse.ContainerInfo.IsEduUser = false;

                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                string responseData = JsonConvert.SerializeObject(containerOperationResponse, settings);

                context.Response.Write(responseData);
                context.Response.ContentType = "application/json";

                ReturnSuccess(context.Response);
            }
            catch (Exception ex)
            {
                Helper.log($"WopiMobile > HandleGetRootContainerRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnServerError(context.Response, ex.Message);
            }
        }

        /// <summary>
        /// Describes one container. Without an object version it is a view: its name is taken from
        /// the deepest view path entry or the vault name, and creating files needs a license that
        /// allows modifications plus permission to create objects. With an object version it is an
        /// object: its name is the title, and creating files is refused when edit permission is
        /// missing, the object type cannot hold files, the object is checked out to someone else,
        /// or capability bit 8192 is clear.
        /// </summary>
        private void HandleCheckContainerinfoRequest(HttpContext context, WopiRequest requestData)
        {
            var viewHandler = RestHandler.Acquire<ViewHandler>(HttpContext.Current);
            var objectHandler = RestHandler.Acquire<ObjectHandler>(HttpContext.Current);
            var sessionHandler = RestHandler.Acquire<SessionHandler>(HttpContext.Current);
            var structureHandler = RestHandler.Acquire<StructureHandler>(HttpContext.Current);

            try
            {
                // Vault root returns objVer == null
                ContainerInfo containerInfo = new ContainerInfo();
                // Starts from the session's license; the rules below can only clear it.
                bool userCanCreateFile = logicContext.Vault.WithSessionInfo(s => s.LicenseAllowsModifications);
                // Tokens minted for views and the vault root carry no ObjVer, so objVer is null
                // here.
                if (requestData.objVer == null)
                {
                    // RawID is the route ID with the vault GUID removed, for example "V3/V5", or
                    // "" for the vault root.
                    FolderContentItems containerObjVer = viewHandler.GetViewItems(requestData.RawID);
                    containerInfo.Name = sessionHandler.GetVault().Name;
                    // Without path entries the vault name stays as the container name.
                    if (containerObjVer.viewPathInfos != null)
                    {
                        // The last path entry is the innermost view, so its name names the
                        // container.
                        containerInfo.Name = containerObjVer.viewPathInfos[containerObjVer.viewPathInfos.Count - 1].ViewName;
                    }
                    // Views also need permission to create objects before files can be created.
                    if (!logicContext.Vault.WithSessionInfo(s => s.CanCreateObjects))
                    {
                        userCanCreateFile = false;
                    }
                }
                else
                {
                    // The first item of the object's MFD contents supplies the object version used
                    // for name, type, permissions and check-out state.
                    ObjectVersion containerObjVer = objectHandler.GetMFDContents(requestData.objVer.toMFType()).Items[0].ObjectVersion;                    
                    containerInfo.Name = containerObjVer.Title;
                    // The object type decides whether files can be attached at all.
                    ObjType objtype = structureHandler.GetSingleObjtype(containerObjVer.ObjVer.Type.ToString());
                    // The && inside binds tighter than ||, so "checked out and not to this user"
                    // is a single condition; any one of the four conditions blocks file creation.
                    if (!objectHandler.GetEffectivePermissions(containerObjVer.ObjVer.toMFType()).CanEdit || !objtype.CanHaveFiles || containerObjVer.ObjectCheckedOut && !containerObjVer.ObjectCheckedOutToThisUser || ((int)containerObjVer.ObjectCapabilityFlags & 8192) != 8192)
                    {
                        userCanCreateFile = false;
                    }
                }

                // Always sent with license checking on and the education flag off.
                containerInfo.LicenseCheckForEditIsEnabled = true;
                containerInfo.IsEduUser = false;
                // The only field that varies with permissions.
                containerInfo.UserCanCreateChildFile = userCanCreateFile;

                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };

                string responseData = JsonConvert.SerializeObject(containerInfo, settings);

                context.Response.Write(responseData);
                context.Response.ContentType = "application/json";

                ReturnSuccess(context.Response);

            }
            catch (UnauthorizedAccessException ex)
            {
                Helper.log($"WopiMobile > HandleCheckContainerinfoRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnFileUnknown(context.Response);
            }
            catch (Exception ex)
            {
                Helper.log($"WopiMobile > HandleCheckContainerinfoRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnServerError(context.Response, ex.Message);
            }
        }

        /// <summary>
        /// Lists a container's children. Items come from a view (no object version) or from an
        /// object's MFD contents. Objects that can hold several files become child containers,
        /// except inside MFD contents. All other objects contribute each of their files, optionally
        /// filtered by extension. Views, external views, property folders and traditional folders
        /// become child containers. Each child gets its own endpoint and temporary token.
        /// </summary>
        private void HandleEnumerateChildContainersRequest(HttpContext context, 
            WopiRequest requestData)
        {
            var sessionHandler = RestHandler.Acquire<SessionHandler>(HttpContext.Current);
            var viewHandler = RestHandler.Acquire<ViewHandler>(HttpContext.Current);
            var documentHandler = RestHandler.Acquire<ObjectHandler>(HttpContext.Current);
            var structureHandler = RestHandler.Acquire<StructureHandler>(HttpContext.Current);

            try
            {
                // Filled by exactly one of the two branches below.
                FolderContentItems folderContentItems = null;
                // A null objVer means the token was minted for a view or the vault root.
                if (requestData.objVer == null)
                {
                    // RawID is the view path without the vault GUID.
                    folderContentItems = viewHandler.GetViewItems(requestData.RawID);
                    // ViewPath is the vault GUID plus the listing path, for example GUID "G" and
                    // path "/V3" give "G/V3", while the root path "/" gives just "G".
                    requestData.ViewPath = requestData.VaultGUID + (folderContentItems.Path != "/" ? folderContentItems.Path : "");
                }
                // enumeration handles 'temporary folders' or Master Document collections
                else
                {
                    // For an object, the listing is its MFD contents and ViewPath keeps the value
                    // from the token.
                    folderContentItems = documentHandler.GetMFDContents((requestData.objVer.toMFType()));                    
                }

                
                // Both lists start empty, so an empty container serializes with empty arrays.
                ContainerOperationResponse containerOperationResponse = new ContainerOperationResponse();
                containerOperationResponse.ChildContainers = new List<ContainerPointer>();
                containerOperationResponse.ChildFiles = new List<ChildFile>();

                // Each item becomes at most one container pointer, or a group of file entries.
                foreach (FolderContentItem folderContentItem in folderContentItems.Items)
                {
                    // Object versions are handled first; all other non-unknown item types become
                    // containers in the else branch below.
                    if (folderContentItem.FolderContentItemType == CyviRelAPI.MFFolderContentItemType.MFFolderContentItemTypeObjectVersion)
                    {
                        // An object becomes a container only when its type can hold files, it is
                        // not a single-file object, and the listing is not already MFD contents;
                        // otherwise its files are listed directly.
                        if (structureHandler.GetSingleObjtype(folderContentItem.ObjectVersion.ObjVer.Type.ToString()).CanHaveFiles 
                            && !folderContentItem.ObjectVersion.SingleFile
                            && !folderContentItems.IsMFDContents)
                        {
                            ContainerPointer clientContainerPointer = new ContainerPointer();
                            clientContainerPointer.Name = folderContentItem.ObjectVersion.Title;
                            string item = null;
                            // Vault objects are addressed by numeric ID, external ones by "U" +
                            // escaped repository name + ":" + escaped object ID.
                            if (folderContentItem.ObjectVersion.ObjVer.ID != 0)
                            {
                                item = folderContentItem.ObjectVersion.ObjVer.ID.ToString();
                            }
                            else
                            {
                                // For example repository "r" and object ID "x y" give "Ur:x%20y".
                                item = "U" + Uri.EscapeDataString(folderContentItem.ObjectVersion.ObjVer.ExternalRepositoryName) + ":" + Uri.EscapeDataString(folderContentItem.ObjectVersion.ObjVer.ExternalRepositoryObjectID);
                            }
                            // The container path is the listing path plus "/type;id", for example
                            // "G/V3/0;42".
                            string path = requestData.VaultGUID + (folderContentItems.Path != "/" ? folderContentItems.Path : "");
                            path = path + "/" + folderContentItem.ObjectVersion.ObjVer.Type.ToString() + ";" + item;
                            // HttpUtility encodes separators, so "G/V3/0;42" becomes
                            // "G%2fV3%2f0%3b42". ParseRequest decodes it back and routes it as a
                            // container with ID "V3/0;42".
                            var pathEncoded = HttpUtility.UrlEncode(path);

                            // Each child builds its own payload, so tokens never share mutable
                            // state.
                            Dictionary<string, object> requestTokenData = GetTokenRequestData(context.Request, requestData);
                            // The endpoint is the containers route plus the encoded path, and
                            // ValidateAccess later checks request paths against it.
                            requestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + ContainersRequestPath + pathEncoded);
                            // The object version makes later requests with this token treat the
                            // container as an object rather than a view.
                            requestTokenData.Add("ObjVer", folderContentItem.ObjectVersion.ObjVer);
                            requestTokenData.Add("ViewPath", requestData.ViewPath);

                            string jsonStr = JsonConvert.SerializeObject(requestTokenData);
                            string accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);

                            // The client follows this URL to open the child container.
                            clientContainerPointer.Url = requestTokenData["EndpointURL"] + "?access_token=" + accessToken;
                            containerOperationResponse.ChildContainers.Add(clientContainerPointer);
                        }
                        else
                        {
                            //Get file extension filter list
                            string filterList = null;
                            // Stays null when the client sent no filter, which lets every file
                            // through.
                            List<string> extensions = null;
                            // The filter header is a comma-separated list compared against "." +
                            // extension.
                            if(requestData.headers.TryGetValue("X-WOPI-FileExtensionFilterList", out filterList))
                            {
                                // For example ".docx,.xlsx" gives two entries; entries are used
                                // exactly as split.
                                extensions = new List<string>(filterList.Split(','));
                            }


                            // Each file of the object may become one child file entry.
                            foreach (CyviRel.Web.Service.Structs.ObjectFile file in folderContentItem.ObjectVersion.Files)
                            {
                                Helper.log($"WopiMobile > HandleEnumerateChildContainersRequest, objID:{folderContentItem.ObjectVersion.ObjVer.ID}, objVersion:{folderContentItem.ObjectVersion.ObjVer.Version}, fileID:{file.ID}, fileVersion:{file.Version}");

                                // Only show files matching the extension filter
                                if (extensions == null || extensions.Any(s => s.Equals("." + file.Extension, StringComparison.OrdinalIgnoreCase)))
                                {
                                    // The entry's name is the escaped file name.
                                    ChildFile clientChildFile = new ChildFile();                                    
                                    clientChildFile.Name = file.EscapedName;

                                    // Same epoch-milliseconds version formula as CheckFileInfo, so
                                    // the listing and file info agree.
                                    clientChildFile.Version = (file.ChangeTimeUtc - new DateTime(1970, 1, 1)).TotalMilliseconds.ToString();

                                    clientChildFile.Size = file.Size;
                                    clientChildFile.LastModifiedTime = file.LastModified.ToString("o");
                                    string requestItem = null;
                                    string fileItem = null;
                                    // normal MFContent
                                    if (folderContentItem.ObjectVersion.ObjVer.ID != 0)
                                    {
                                        // Vault objects use numeric object IDs and the file's ID
                                        // string.
                                        requestItem = folderContentItem.ObjectVersion.ObjVer.ID.ToString();
                                        fileItem = file.IdAsString();
                                    }
                                    // external repository
                                    else
                                    {
                                        // External objects use "U"-prefixed escaped repository and
                                        // object IDs, and a "U"-prefixed escaped file ID, matching
                                        // the file ID rule in the file handlers.
                                        requestItem = "U" + Uri.EscapeDataString(folderContentItem.ObjectVersion.ObjVer.ExternalRepositoryName) + ":" + Uri.EscapeDataString(folderContentItem.ObjectVersion.ObjVer.ExternalRepositoryObjectID);
                                        fileItem = "U" + Uri.EscapeDataString(file.ExternalRepositoryFileID);
                                    }
                                    // The file path is "type;object;file", for example "0;42;7",
                                    // and holds no vault GUID, so requests with this token depend
                                    // on its cached ObjVer and fileObj rather than on ID
                                    // splitting.
                                    string path = folderContentItem.ObjectVersion.ObjVer.Type.ToString() + ";" + requestItem + ";" + fileItem;
                                    // "0;42;7" encodes to "0%3b42%3b7".
                                    var pathEncoded = HttpUtility.UrlEncode(path);

                                    // A fresh base payload per file, with the same vault, session
                                    // and expiry data.
                                    var requestTokenData = GetTokenRequestData(context.Request, requestData);
                                    // File entries point at the files route rather than the
                                    // containers route.
                                    requestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + FilesRequestPath + pathEncoded);
                                    requestTokenData.Add("ObjVer", folderContentItem.ObjectVersion.ObjVer);
                                    // The file record travels in the token so CheckFileInfo,
                                    // GetFile and PutFile can read its ID, external ID and
                                    // extension.
                                    requestTokenData.Add("fileObj", file);
                                    requestTokenData.Add("ViewPath", requestData.ViewPath);

                                    string jsonStr = JsonConvert.SerializeObject(requestTokenData);
                                    string accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);

                                    clientChildFile.Url = requestTokenData["EndpointURL"] + "?access_token=" + accessToken;
                                    containerOperationResponse.ChildFiles.Add(clientChildFile);
                                }
                            }
                        }                        
                    }                    
                    else if(folderContentItem.FolderContentItemType != CyviRelAPI.MFFolderContentItemType.MFFolderContentItemTypeUnknown)
                    {
                        // Non-object items become containers whose path segment encodes the item
                        // type.
                        ContainerPointer containerPointer = new ContainerPointer();
                        string pathEncoded = null;
                        // Same listing-path rule as above: vault GUID plus path, or just the GUID
                        // at the root.
                        string fullPath = requestData.VaultGUID + (folderContentItems.Path != "/" ? folderContentItems.Path : "");
                        // View folders add "/V" plus the view ID, for example "G/V3" becomes
                        // "G/V3/V7".
                        if (folderContentItem.FolderContentItemType == CyviRelAPI.MFFolderContentItemType.MFFolderContentItemTypeViewFolder)
                        {
                            containerPointer.Name = folderContentItem.View.Name;
                            // The segment begins with "V", so ParseRequest and the view handler
                            // see a view ID.
                            fullPath = fullPath + "/V" + folderContentItem.View.ID;
                            pathEncoded = HttpUtility.UrlEncode(fullPath);
                        }
                        else if (folderContentItem.FolderContentItemType == CyviRelAPI.MFFolderContentItemType.MFFolderContentItemTypeExternalView)
                        {
                            containerPointer.Name = folderContentItem.ExternalView.DisplayName;
                            // External views add "/U" + escaped repository name + ":" + escaped
                            // view ID.
                            fullPath = fullPath + "/U" + Uri.EscapeDataString(folderContentItem.ExternalView.ExternalRepositoryName) + ":" + Uri.EscapeDataString(folderContentItem.ExternalView.ID);
                            pathEncoded = HttpUtility.UrlEncode(fullPath);
                        }
                        else if (folderContentItem.FolderContentItemType == CyviRelAPI.MFFolderContentItemType.MFFolderContentItemTypePropertyFolder)
                        {                            
                            containerPointer.Name = folderContentItem.PropertyFolder.DisplayValue;
                            // Property folders add "/", then the character the mapping gives for
                            // the folder's data type, then the serialized value.
                            fullPath = fullPath + "/" + DataTypeCharMapping.GetDataType(folderContentItem.PropertyFolder.DataType).ToString() + folderContentItem.PropertyFolder.SerializedValue;
                            pathEncoded = HttpUtility.UrlEncode(fullPath);
                        }
                        else if (folderContentItem.FolderContentItemType == CyviRelAPI.MFFolderContentItemType.MFFolderContentItemTypeTraditionalFolder)
                        {
                            containerPointer.Name = folderContentItem.TraditionalFolder.DisplayValue;
                            // Traditional folders add "/Y" plus the folder item.
                            fullPath = fullPath + "/Y" + folderContentItem.TraditionalFolder.Item;
                            pathEncoded = HttpUtility.UrlEncode(fullPath);
                        }

                        // These container tokens carry no ObjVer, so later requests treat them as
                        // views.
                        Dictionary<string, object> requestTokenData = GetTokenRequestData(context.Request, requestData);
                        requestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + ContainersRequestPath + pathEncoded);

                        string jsonStr = JsonConvert.SerializeObject(requestTokenData);
                        string accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);

                        // Each container pointer gets its own token-bearing URL.
                        containerPointer.Url = requestTokenData["EndpointURL"] + "?access_token=" + accessToken;

                        containerOperationResponse.ChildContainers.Add(containerPointer);
                    }                                        
                }

                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };

                string jsonString = JsonConvert.SerializeObject(containerOperationResponse, settings);

                context.Response.Write(jsonString);
                context.Response.ContentType = "application/json";

                ReturnSuccess(context.Response);
            }
            catch (UnauthorizedAccessException ex)
            {
                Helper.log($"WopiMobile > HandleEnumerateChildContainersRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnFileUnknown(context.Response);
            }
            catch (Exception ex)
            {
                Helper.log($"WopiMobile > HandleEnumerateChildContainersRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnServerError(context.Response, ex.Message);
            }
        }

        /// <summary>
        /// Returns the ancestors of a container or file, root first. The internal-ID children route
        /// takes RawID without its last segment, while the ancestors route takes the token's
        /// ViewPath without the vault GUID. A non-empty path lists the vault, then each view on the
        /// path, then the object itself when it is not single-file. A null path builds the chain
        /// from the object or external repository, and an empty path returns an empty list.
        /// </summary>
        private void HandleEnumerateAncestorsRequest(HttpContext context,
            WopiRequest requestData)
        {
            var sessionHandler = RestHandler.Acquire<SessionHandler>(System.Web.HttpContext.Current);
            var viewHandler = RestHandler.Acquire<ViewHandler>(System.Web.HttpContext.Current);
            var objectHandler = RestHandler.Acquire<ObjectHandler>(System.Web.HttpContext.Current);

            try
            {
                // null means no view path is known; "" means the vault root, which has no
                // ancestors to list.
                string path = null;
                // The internal-ID type reaches this handler only from the container
                // children-suffix routing in ProcessRequest's shared case.
                if (requestData.Type == RequestType.EnumerateChildrenInternalId) 
                {
                    // An empty RawID is the vault root, which keeps path "".
                    if (requestData.RawID.Length > 0)
                    {
                        int index = requestData.RawID.LastIndexOf('/');
                        // For example "V3/V5" gives "V3", and "V3" with no '/' gives "/".
                        path = index != -1 ? requestData.RawID.Remove(index) : "/";
                    }
                    else
                    {
                        path = "";
                    }
                }
                else
                {
                    // Without a ViewPath in the token, path stays null and the object branch below
                    // runs.
                    if (requestData.ViewPath != null)
                    {
                        // The vault GUID is cut off up to the first '/', for example "G/V3/V5"
                        // gives "V3/V5".
                        path = requestData.ViewPath.Substring(requestData.ViewPath.IndexOf('/') + 1);
                    }
                }

                // The list starts empty, so the root case serializes as an empty array.
                ContainerOperationResponse containerOperationResponse = new ContainerOperationResponse();
                containerOperationResponse.AncestorsWithRootFirst = new List<ContainerPointer>();
                // View-path branch.
                if (path != null && path.Length > 0)
                {
                    // The path info of this view listing supplies the ancestor views in order.
                    FolderContentItems folders = viewHandler.GetViewItems(path);

                    // Add vault to path
                    ContainerPointer containerPointer = new ContainerPointer();
                    // The vault itself is always the first ancestor in this branch.
                    containerPointer.Name = sessionHandler.GetVault().Name;

                    // The vault pointer uses the plain vault GUID as its container path, the same
                    // as the root container pointer.
                    var vaultGUID = requestData.VaultGUID;
                    var requestTokenData = GetTokenRequestData(context.Request, requestData);
                    // The vault's endpoint, matching the one HandleGetRootContainerRequest mints.
                    requestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + ContainersRequestPath + vaultGUID);

                    string jsonStr = JsonConvert.SerializeObject(requestTokenData);
                    string accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);

                    containerPointer.Url = requestTokenData["EndpointURL"] + "?access_token=" + accessToken;
                    containerOperationResponse.AncestorsWithRootFirst.Add(containerPointer);

                    // Add all outer (ancestor) containers
                    foreach (ViewPathInfo viewPathInfo in folders.viewPathInfos)
                    {
                        // One pointer per path entry, in the order the view handler returns them.
                        containerPointer = new ContainerPointer();
                        containerPointer.Name = viewPathInfo.ViewName;
                        // Each view's endpoint is the vault GUID with the entry's view ID appended
                        // directly, then URL-encoded.
                        var tmp = HttpUtility.UrlEncode(requestData.VaultGUID + viewPathInfo.ViewID);

                        requestTokenData = GetTokenRequestData(context.Request, requestData);
                        requestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + ContainersRequestPath + tmp);

                        jsonStr = JsonConvert.SerializeObject(requestTokenData);
                        accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);

                        containerPointer.Url = requestTokenData["EndpointURL"] + "?access_token=" + accessToken;
                        containerOperationResponse.AncestorsWithRootFirst.Add(containerPointer);
                    }
                    // Reverts temporary MV folder and MFD containers (cf. enumeration)
                    if (requestData.Type == RequestType.EnumerateAncestors)
                    {
                        // For file ancestors, the object holding the file is added last as its own
                        // container, unless it is a single-file object.
                        FolderContentItem contents = objectHandler.GetMFDContents(requestData.objVer.toMFType()).Items[0];

                        // Single-file objects are not containers, so a file in one has only view
                        // ancestors.
                        if (!contents.ObjectVersion.SingleFile)
                        {
                            containerPointer = new ContainerPointer();
                            containerPointer.Name = contents.ObjectVersion.Title;
                            string objVerId = null;
                            if (contents.ObjectVersion.ObjVer.ID != 0)
                            {
                                objVerId = contents.ObjectVersion.ObjVer.ID.ToString();
                            }
                            else
                            {
                                objVerId = "U" + Uri.EscapeDataString(contents.ObjectVersion.ObjVer.ExternalRepositoryName) + ":" + Uri.EscapeDataString(contents.ObjectVersion.ObjVer.ExternalRepositoryObjectID);
                            }
                            // The object's container path is the token's ViewPath plus "/type;id",
                            // matching the child-container paths built while listing children.
                            path = requestData.ViewPath + "/" + contents.ObjectVersion.ObjVer.Type.ToString() + ";" + objVerId;
                            var tmp = HttpUtility.UrlEncode(path);
                            requestTokenData = GetTokenRequestData(context.Request, requestData);
                            requestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + ContainersRequestPath + tmp);
                            requestTokenData.Add("ObjVer", contents.ObjectVersion.ObjVer);
                            requestTokenData.Add("ViewPath", requestData.ViewPath);
                            jsonStr = JsonConvert.SerializeObject(requestTokenData);
                            accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);
                            containerPointer.Url = requestTokenData["EndpointURL"] + "?access_token=" + accessToken;
                            containerOperationResponse.AncestorsWithRootFirst.Add(containerPointer);
                        }
                    }
                }
                // temporary folder / document library container
                else if (path == null)
                {
                    // Object branch: the first MFD contents item gives the object whose ancestors
                    // are built; path restarts empty so the pointers below build it piece by
                    // piece.
                    FolderContentItem contents = objectHandler.GetMFDContents(requestData.objVer.toMFType()).Items[0];
                    path = "";

                    // Vault objects get a fixed chain of pointers; external objects get the
                    // external view they belong to.
                    if (contents.ObjectVersion.ObjVer.ID != 0)
                    {
                        // Add references (ancestors) to the response
                        List<string> text = new List<string>();
                        // Names and path pieces are paired by index; each pointer's path is the
                        // previous pointer's path plus its own piece.
                        List<string> paths = new List<string>();

                        // The first pointer is the vault with the bare GUID as its path.
                        text.Add(sessionHandler.GetVault().Name);
                        paths.Add(requestData.VaultGUID);

                        // The second piece is appended to the GUID, so the second pointer's path
                        // is GUID + "/V12".
                        text.Add("ID2");
                        paths.Add("/V12");
                        
                        string id_as_string = requestData.VaultGUID;
                        text.Add(id_as_string);
                        paths.Add("/T" + id_as_string);

                        id_as_string = requestData.objVer.Type.ToString();
                        text.Add(id_as_string);
                        paths.Add("/I" + id_as_string);
                        // Integer division: object ID 4321 gives "4", and the next pointer adds
                        // "/I4321".
                        string tmp = (requestData.objVer.ID / 1000).ToString();
                        text.Add(tmp);
                        paths.Add("/I" + tmp);
                        tmp = requestData.objVer.ID.ToString();
                        text.Add(tmp);
                        paths.Add("/I" + tmp);
                        
                        // The last two pieces are identical, so the final two paths end in "/L1"
                        // and "/L1/L1".
                        text.Add("L");
                        paths.Add("/L1");
                        text.Add("L");
                        paths.Add("/L1");

                        // One pointer per pair, each with a token whose ViewPath is the cumulative
                        // path at that point.
                        for (int i = 0; i < text.Count; i++)
                        {
                            ContainerPointer clientContainerPointer = new ContainerPointer();
                            clientContainerPointer.Name = text[i];                                                        
                            // For example after three steps the path is GUID + "/V12" + "/T" +
                            // GUID.
                            path += paths[i];
                            var pathEncoded = HttpUtility.UrlEncode(path);

                            var requestTokenData = GetTokenRequestData(context.Request, requestData);
                            requestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + ContainersRequestPath + pathEncoded);
                            // Each pointer's token records its own cumulative path as ViewPath.
                            requestTokenData.Add("ViewPath", path);
                            string jsonStr = JsonConvert.SerializeObject(requestTokenData);
                            string accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);

                            clientContainerPointer.Url = requestTokenData["EndpointURL"] + "?access_token=" + accessToken;
                            containerOperationResponse.AncestorsWithRootFirst.Add(clientContainerPointer);
                        }
                    }
                    else // external
                    {
                        // External objects: the ancestor is the external view that holds the
                        // object's parent.
                        PropertyValue propertyValue = null;
                        try
                        {
                            // Property 103 is read first; a failure leaves the value null and
                            // switches to the fallback below.
                            propertyValue = objectHandler.GetSinglePropertyValue(contents.ObjectVersion.ObjVer.toMFType(), "103");                            
                        }
                        catch (Exception)
                        {
                            //do nothing
                        }

                        // Retrieve the view that contains the parent folder (external)
                        string externalRepositoryName = null;
                        // Both parts of the external view ID come either from the property lookup
                        // or from the root view scan below.
                        string externalRepositoryObjectID = null;
                        // With the property, the lookup itself holds the repository name and
                        // object ID.
                        if (propertyValue != null)
                        {
                            externalRepositoryName = propertyValue.TypedValue.Lookup.ExternalRepositoryName;
                            externalRepositoryObjectID = propertyValue.TypedValue.Lookup.ExternalRepositoryObjectID;
                        }
                        else // Subfolder of the library, without parent folder references
                        {
                            // Fallback: property 102's lookup gives the repository name, and the
                            // root view listing is searched for an external view of that
                            // repository.
                            externalRepositoryName = objectHandler.GetSinglePropertyValue(contents.ObjectVersion.ObjVer.toMFType(), "102").TypedValue.Lookup.ExternalRepositoryName;
                            // Every root item is checked; when several external views share the
                            // repository name, the last one wins.
                            foreach (FolderContentItem folderContentItem in viewHandler.GetViewItems("").Items)
                            {
                                // Only external views whose repository name matches are taken.
                                if (folderContentItem.FolderContentItemType == CyviRelAPI.MFFolderContentItemType.MFFolderContentItemTypeExternalView && folderContentItem.ExternalView.ExternalRepositoryName == externalRepositoryName)
                                {
                                    externalRepositoryName = folderContentItem.ExternalView.ExternalRepositoryName;
                                    externalRepositoryObjectID = folderContentItem.ExternalView.ID;
                                }
                            }
                        }

                        // The view ID has the same "U" + escaped repository + ":" + escaped ID
                        // form used when listing external views.
                        string value = "U" + Uri.EscapeDataString(externalRepositoryName) + ":" + Uri.EscapeDataString(externalRepositoryObjectID);

                        // The view's display name becomes the pointer name.
                        ExternalView externalView = (ExternalView)viewHandler.GetView(value).Value;

                        ContainerPointer clientContainerPointer = new ContainerPointer();
                        clientContainerPointer.Name = externalView.DisplayName;
                        // The pointer path is the vault GUID plus "/" plus that view ID,
                        // URL-encoded.
                        var pathEncoded = HttpUtility.UrlEncode(requestData.VaultGUID + "/" + value);

                        var requestTokenData = GetTokenRequestData(context.Request, requestData);
                        requestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + ContainersRequestPath + pathEncoded);
                        // Here the ViewPath recorded in the token is the encoded form, unlike the
                        // other branches.
                        requestTokenData.Add("ViewPath", pathEncoded);
                        string jsonStr = JsonConvert.SerializeObject(requestTokenData);
                        string accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);

                        clientContainerPointer.Url = requestTokenData["EndpointURL"] + "?access_token=" + accessToken;
                        containerOperationResponse.AncestorsWithRootFirst.Add(clientContainerPointer);
                    }

                    // Don't include temporary views in ancestor hierarchy for MFD content container
                    if (!contents.ObjectVersion.SingleFile)
                    {
                        // The object itself is added last as a container when it is not
                        // single-file; the existing comment explains why single-file objects are
                        // skipped.
                        ContainerPointer clientContainerPointer = new ContainerPointer();
                        clientContainerPointer.Name = contents.ObjectVersion.Title;
                        string objId = null;
                        if (contents.ObjectVersion.ObjVer.ID != 0)
                        {
                            objId = contents.ObjectVersion.ObjVer.ID.ToString();
                        }
                        else
                        {
                            objId = "U" + Uri.EscapeDataString(contents.ObjectVersion.ObjVer.ExternalRepositoryName) + ":" + Uri.EscapeDataString(contents.ObjectVersion.ObjVer.ExternalRepositoryObjectID);
                        }
                        // ViewPath becomes the cumulative path plus "/type;id", for example "" +
                        // "/0;42".
                        requestData.ViewPath = path + "/" + contents.ObjectVersion.ObjVer.Type.ToString() + ";" + objId;
                        var tmp = HttpUtility.UrlEncode(requestData.ViewPath);

                        var reqestTokenData = GetTokenRequestData(context.Request, requestData);
                        reqestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + ContainersRequestPath + tmp);
                        reqestTokenData.Add("ObjVer", contents.ObjectVersion.ObjVer);
                        // The token's ViewPath is the path without the object segment, while
                        // EndpointURL includes it.
                        reqestTokenData.Add("ViewPath", path);
                        string jsonStr = JsonConvert.SerializeObject(reqestTokenData);
                        string accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);

                        clientContainerPointer.Url = reqestTokenData["EndpointURL"] + "?access_token=" + accessToken;
                        containerOperationResponse.AncestorsWithRootFirst.Add(clientContainerPointer);
                    }
                }

                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };

                string jsonString = JsonConvert.SerializeObject(containerOperationResponse, settings);

                context.Response.Write(jsonString);
                context.Response.ContentType = "application/json";

                ReturnSuccess(context.Response);
            }
            catch (UnauthorizedAccessException ex)
            {
                Helper.log($"WopiMobile > HandleEnumerateAncestorsRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnFileUnknown(context.Response);
            }
            catch (Exception ex)
            {
                Helper.log($"WopiMobile > HandleEnumerateAncestorsRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnServerError(context.Response, ex.Message);
            }
        }
        #endregion
        #region GetBootstrapperData

        /// <summary>
        /// Starts a session for a client with no token yet. It picks a vault (the only one, or the
        /// first whose DNS names contain X-ServerAddress), logs in, and takes ServerAddress from
        /// the same header. It strips braces from the vault GUID, mints a token for the ecosystem
        /// endpoint, and returns that URL with the user's ID and names. If no vault is found it
        /// throws ArgumentException, which ends in a 500.
        /// </summary>
        private void HandleBootstrapRequest(HttpContext context,
            WopiRequest requestData)
        {
            var sessionHandler = RestHandler.Acquire<SessionHandler>(HttpContext.Current);

            try
            {
                // All vaults the session handler offers; with a single vault no header is needed.
                Vault[] vaults = sessionHandler.GetVaults();
                Vault vault = null;


                // Exactly one vault is used directly, whatever the header says.
                if (vaults.Count() == 1)
                {
                    vault = vaults[0];
                }
                else
                {
                    // Find the vault by DNS name
                    string myRequestDataHeaderValue = null;
                    // With several vaults, the X-ServerAddress header decides; if it is missing,
                    // the value stays null.
                    requestData.headers.TryGetValue("X-ServerAddress", out myRequestDataHeaderValue);
                    // The first vault whose DNS names contain the header value wins.
                    foreach (Vault aVault in vaults)
                    {
                        if (aVault.DNSNames.Contains(myRequestDataHeaderValue))
                        {
                            vault = aVault;
                            break;
                        }
                    }
                }

                // No matching vault leads to the ArgumentException below.
                if (vault != null)
                {
                    // Logging in makes the session info below describe the user in this vault.
                    Vault loggedInVault = sessionHandler.LogIn(vault);
                    SessionInfo sessionInfo = sessionHandler.GetSessionInfo();

                    string myServerAddress = null;
                    // The same header becomes the server address that all endpoint URLs start
                    // from.
                    requestData.headers.TryGetValue("X-ServerAddress", out myServerAddress);
                    requestData.ServerAddress = myServerAddress;

                    // Braces are removed, for example "{AB-12}" becomes "AB-12", so the GUID fits
                    // route paths.
                    requestData.VaultGUID = loggedInVault.GUID.Replace("{", "").Replace("}", "");

                    var reqestTokenData = GetTokenRequestData(context.Request, requestData);
                    // The bootstrap token points at the ecosystem route.
                    reqestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + EcosystemRequestPath);

                    string jsonStr = JsonConvert.SerializeObject(reqestTokenData);
                    string accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);

                    BootstrapResponse bootstrapResponse = new BootstrapResponse();
                    bootstrapResponse.Bootstrap = new BootstrapData();
                    // The client follows this URL for ecosystem calls, which ParseRequest routes
                    // to CheckEcosystem or GetRootContainer.
                    bootstrapResponse.Bootstrap.EcosystemUrl = reqestTokenData["EndpointURL"] + "?access_token=" + accessToken;
                    bootstrapResponse.Bootstrap.UserId = sessionInfo.UserID.ToString();
                    bootstrapResponse.Bootstrap.SignInName = sessionInfo.AccountName;
                    // A missing full name is sent as "".
                    bootstrapResponse.Bootstrap.UserFriendlyName = (sessionInfo.FullName != null) ? sessionInfo.FullName : "";

                    var settings = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };

                    string responseData = JsonConvert.SerializeObject(bootstrapResponse, settings);

                    context.Response.Write(responseData);
                    context.Response.ContentType = "application/json";

                    ReturnSuccess(context.Response);
                }
                else
                {
                    // Reaching here means no vault matched; the general catch turns this into a
                    // 500.
                    throw new ArgumentException();
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                Helper.log($"WopiMobile > HandleBootstrapRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                // Access-denied failures answer 404.
                ReturnFileUnknown(context.Response);
            }
            catch (Exception ex)
            {
                Helper.log($"WopiMobile > HandleBootstrapRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                // Other failures, including no matching vault, answer 500.
                ReturnServerError(context.Response, ex.Message);
            }
            }

        /// <summary>
        /// Renews access for a client that already holds a WOPI source URL. It picks the vault and
        /// logs in as bootstrap does and mints an ecosystem token. It then mints a second token for
        /// the X-WOPI-WopiSrc target: for a file it records the latest object version and file
        /// info, and for a container whose last path segment starts with a digit it records the
        /// latest object version. The second token and its expiry are returned in AccessTokenInfo.
        /// </summary>
        private void HandleGetNewAccessTokenRequest(HttpContext context,
    WopiRequest requestData)
        {
            var sessionHandler = RestHandler.Acquire<SessionHandler>(HttpContext.Current);
            var fileHandler = RestHandler.Acquire<FileHandler>(HttpContext.Current);

            try
            {
                // First holds the ecosystem token and is later reused for the target token.
                string accessToken = null;

                // Vault selection is the same as in HandleBootstrapRequest.
                Vault[] vaults = sessionHandler.GetVaults();
                Vault vault = null;

                if (vaults.Count() == 1)
                {
                    vault = vaults[0];
                }
                else
                {
                    // Find the vault by DNS name
                    string myRequestDataHeaderValue = null;
                    requestData.headers.TryGetValue("X-ServerAddress", out myRequestDataHeaderValue);
                    foreach (Vault aVault in vaults)
                    {
                        if (aVault.DNSNames.Contains(myRequestDataHeaderValue))
                        {
                            vault = aVault;
                            break;
                        }
                    }
                }

                // No matching vault throws ArgumentException below, which ends in a 500.
                if (vault != null)
                {
                    Vault loggedInVault = sessionHandler.LogIn(vault);
                    SessionInfo sessionInfo = sessionHandler.GetSessionInfo();

                    string myServerAddress = null;
                    requestData.headers.TryGetValue("X-ServerAddress", out myServerAddress);
                    requestData.ServerAddress = myServerAddress;

                    requestData.VaultGUID = loggedInVault.GUID.Replace("{", "").Replace("}", "");

                    // The first payload points at the ecosystem route, exactly as in bootstrap.
                    var reqestTokenData = GetTokenRequestData(context.Request, requestData);
                    reqestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + EcosystemRequestPath);

                    string jsonStr = JsonConvert.SerializeObject(reqestTokenData);
                    // This token goes only into the ecosystem URL.
                    accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);

                    BootstrapResponse bootstrapResponse = new BootstrapResponse();
                    bootstrapResponse.Bootstrap = new BootstrapData();
                    // Holds the second token, the one tied to the WOPI source.
                    bootstrapResponse.AccessTokenInfo = new AccessTokenData();
                    bootstrapResponse.Bootstrap.EcosystemUrl = reqestTokenData["EndpointURL"] + "?access_token=" + accessToken;
                    bootstrapResponse.Bootstrap.UserId = sessionInfo.UserID.ToString();
                    bootstrapResponse.Bootstrap.SignInName = sessionInfo.AccountName;
                    // Unlike bootstrap, a null full name is passed through and omitted by the
                    // null-ignoring serializer.
                    bootstrapResponse.Bootstrap.UserFriendlyName = sessionInfo.FullName;

                    string myWopiSrc = null;
                    // The header stays null when absent; the Substring below then throws and the
                    // general catch answers 500.
                    requestData.headers.TryGetValue("X-WOPI-WopiSrc", out myWopiSrc);

                    // Takes the text after the handler name, for example
                    // ".../wopiMobile.ashx/files/0%3B42%3B7" gives "/files/0%3B42%3B7".
                    string srcStr = myWopiSrc.Substring(myWopiSrc.IndexOf(WopiPath) + WopiPath.Length);
                    if (srcStr.StartsWith("/"))
                        srcStr = srcStr.Substring(1);
                    // File targets start with "files/"; everything else is handled as a container
                    // path.
                    if (srcStr.StartsWith(FilesRequestPath))
                    {
                        // File as target
                        string[] path_split = HttpUtility.UrlDecode(srcStr.Substring(FilesRequestPath.Length)).Split(';');
                        // "0%3B42%3B7" decodes to "0;42;7" and splits into type "0", ID "42" and
                        // file "7", resolved to the latest version.
                        CyviRelAPI.ObjVer objVer = ((RestHandler)fileHandler).Parser.GetObjVer(path_split[0], path_split[1], "latest");

                        // The third part names the file on that latest version.
                        ObjectFile file = fileHandler.GetFileInfo(objVer, path_split[2]);
                        Helper.log($"WopiMobile > HandleGetNewAccessTokenRequest, objID:{objVer.ID}, objVersion:{objVer.Version}, fileID:{file.ID}, fileVersion:{file.Version}");

                        reqestTokenData = GetTokenRequestData(context.Request, requestData);
                        // The target token's endpoint is the WOPI source itself, so ValidateAccess
                        // accepts exactly that path and paths below it.
                        reqestTokenData.Add("EndpointURL", myWopiSrc);
                        reqestTokenData.Add("ObjVer", new ObjVer(objVer));
                        reqestTokenData.Add("fileObj", file);
                    }
                    else
                    {
                        // Container as target
                        reqestTokenData = GetTokenRequestData(context.Request, requestData);
                        // Container targets also use the WOPI source as their endpoint.
                        reqestTokenData.Add("EndpointURL", myWopiSrc);
                        // The text after "containers/" is decoded and split on '/', for example
                        // "G%2FV3%2F0%3B42" gives ["G", "V3", "0;42"].
                        string[] path_split = HttpUtility.UrlDecode(srcStr.Substring(ContainersRequestPath.Length)).Split('/');
                        // skip client's viewpath updates
                        if (path_split.Count() > 1 && Regex.IsMatch(path_split.Last(), @"^\d"))
                        {
                            // "0;42" gives type "0" and ID "42"; a last segment like "V3" does not
                            // start with a digit, so no ObjVer is added and the target is treated
                            // as a view.
                            string[] temp = path_split.Last().Split(';');
                            CyviRelAPI.ObjVer objVer;
                            // Update ObjVer of temporary folders => force the latest version of MFDs
                            objVer = ((RestHandler)fileHandler).Parser.GetObjVer(temp[0], temp[1], "latest");
                            // The latest ObjVer replaces whatever version the client's URL
                            // implied.
                            reqestTokenData.Add("ObjVer", new ObjVer(objVer));
                        }
                    }
                    // The target payload replaces the ecosystem payload for minting the second
                    // token.
                    jsonStr = JsonConvert.SerializeObject(reqestTokenData);
                    accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);
                    // The client uses this token for further calls against its WOPI source.
                    bootstrapResponse.AccessTokenInfo.AccessToken = accessToken;
                    // The expiry comes from the same payload as the token, as the millisecond
                    // value GetTokenRequestData put there.
                    bootstrapResponse.AccessTokenInfo.AccessTokenExpiry = (long)reqestTokenData["AccessTokenExpiry"];
                    
                    var settings = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };

                    string responseData = JsonConvert.SerializeObject(bootstrapResponse, settings);

                    context.Response.Write(responseData);
                    context.Response.ContentType = "application/json";

                    ReturnSuccess(context.Response);
                }
                else
                {
                    // No vault matched; the general catch turns this into a 500.
                    throw new ArgumentException();
                }
            }
            catch (UnauthorizedAccessException)
            {
                ReturnFileUnknown(context.Response);
            }
            catch (Exception ex)
            {
                Helper.log($"WopiMobile > HandleGetNewAccessTokenRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnServerError(context.Response, ex.Message);
            }
        }

        /// <summary>
        /// Returns a token-bearing URL to the ecosystem route; ParseRequest sends file and
        /// container ecosystem-pointer suffixes here.
        /// </summary>
        private void HandleGetEcosystemRequest(HttpContext context, 
            WopiRequest requestData)
        {
            var sessionHandler = RestHandler.Acquire<SessionHandler>(HttpContext.Current);
            try
            {
                // Only Url is set, so all other response fields are left out by the null-ignoring
                // serializer.
                EcosystemResponse response = new EcosystemResponse();

                Dictionary<string, object> reqestTokenData = GetTokenRequestData(context.Request, requestData);
                // The pointer goes to the ecosystem route for the token's vault and server.
                reqestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + EcosystemRequestPath);

                string jsonStr = JsonConvert.SerializeObject(reqestTokenData);
                string accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);

                // The client follows this URL for CheckEcosystem and the root container.
                response.Url = reqestTokenData["EndpointURL"] + "?access_token=" + accessToken;

                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };

                string json = JsonConvert.SerializeObject(response, settings);

                context.Response.Write(json);
                context.Response.ContentType = "application/json";

                ReturnSuccess(context.Response);
            }
            catch (Exception ex)
            {
                Helper.log($"WopiMobile > HandleGetEcosystemRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnServerError(context.Response, ex.Message);
            }
        }
        #endregion
        
        /// <summary>
        /// Creates an empty file in a container and returns a token-bearing URL for it. The name
        /// comes from X-WOPI-SuggestedTarget or from X-WOPI-RelativeTarget with
        /// X-WOPI-OverwriteRelativeTarget. The container is the token's object; without one, a new
        /// object is created only when overwrite is "true", and otherwise no vault change is made
        /// and a placeholder entry is returned. Name clashes are renamed, reported as 409, or
        /// resolved by deleting the old file.
        /// </summary>
        private void HandleCreateChildFileRequest(HttpContext context,
            WopiRequest requestData)
        {
            var sessionHandler = RestHandler.Acquire<SessionHandler>(HttpContext.Current);
            var viewHandler = RestHandler.Acquire<ViewHandler>(HttpContext.Current);
            var objectHandler = RestHandler.Acquire<ObjectHandler>(HttpContext.Current);
            var fileHandler = RestHandler.Acquire<FileHandler>(HttpContext.Current);
            // The structure handler supplies the object type's classes for a newly created object.
            var sc = RestHandler.Acquire<StructureHandler>(HttpContext.Current);

            try
            {
                //Filename requestData
                string filename = null;
                // True when the name came from the suggested-target header, which allows automatic
                // renaming on a clash.
                bool use_suggested_name = false;
                // Stays null unless both relative-target headers are present; null and "false"
                // both refuse overwriting.
                string overwrite = null;
                // Raw filename is used
                if (requestData.headers.TryGetValue("X-WOPI-SuggestedTarget", out filename))
                {
                    // A suggestion that is only an extension gets a default base name, for example
                    // ".docx" becomes "Document.docx".
                    if (filename.StartsWith("."))
                    {
                        filename = "Document" + filename;
                    }
                    // Suggested names never overwrite; a clash is renamed instead.
                    use_suggested_name = true;
                }
                //  overwrite with relative file name
                else if (requestData.headers.TryGetValue("X-WOPI-RelativeTarget", out filename) && requestData.headers.TryGetValue("X-WOPI-OverwriteRelativeTarget", out overwrite))
                {
                    // Lowercased so "True" and "TRUE" both count as "true".
                    overwrite = overwrite.ToLower();
                }

                // Stays null only in the branch that creates no container.
                ObjVer parentFolderObjVer = null;
                // Cleared when neither an existing object nor an overwrite-created object is
                // available.
                bool container_yes = true;
                // Set only for a newly created object, which is made single-file and checked in
                // after the file is added.
                bool container_is_untyped = false;

                //MFD yes/no
                if (requestData.objVer != null)
                {
                    // Existing object from the token: its latest version becomes the container.
                    parentFolderObjVer = requestData.objVer;
                    parentFolderObjVer.Version = -1;
                    // The resolved ObjVer of the returned object version is what the check-out
                    // scope uses.
                    parentFolderObjVer = objectHandler.GetObject(requestData.objVer.toMFType()).ObjVer;

                    Helper.log($@"WopiMobile > HandleCreateChildFileRequest, existing MFD, objID:{parentFolderObjVer.ID}, objVersion:{parentFolderObjVer.Version}");
                }
                else if (overwrite == "true")
                {
                    // No object in the token and overwrite requested: a new object is created in
                    // the view named by RawID.
                    Helper.log($@"WopiMobile > HandleCreateChildFileRequest, overwrite");

                    // The new object always gets object type 0.
                    int targetType = 0;
                    // The view path is "/" plus RawID, for example "/V3/V5".
                    string viewPath = "/" + requestData.RawID;

                    // Starts empty so a path that is not a real view still produces an object.
                    List<PropertyValue> viewProps = new List<PropertyValue>();
                    // A failed view lookup keeps the empty list.
                    try
                    {
                        viewProps = new List<PropertyValue>(viewHandler.GetViewProperties(viewPath, targetType.ToString()));
                    }
                    catch (Exception)
                    {
                        // do nothing, since viewPath is not an actual view..
                    }

                    // The class item from the view's class property, if one is found.
                    int itemForProperty100 = 0;
                    bool defaultSet = false;
                    // Stops at the first class property found among the view's properties.
                    foreach (PropertyValue propertyValue in viewProps)
                    {
                        if (propertyValue.PropertyDef == (int)CyviRelAPI.MFBuiltInPropertyDef.MFBuiltInPropertyDefClass)
                        {
                            defaultSet = true;
                            itemForProperty100 = propertyValue.TypedValue.Lookup.Item;
                            break;
                        }
                    }
                    
                    // All classes of object type 0 are candidates.
                    ObjectClass[] availableClasses = sc.GetObjtypeClasses(targetType.ToString());
                    ObjectClass selectedClass = null;
                    
                    // Picks the first class that matches the view's class, or the first default
                    // class when the view named none.
                    foreach (ObjectClass objectClass in availableClasses)
                    {
                        // With a class from the view, the ID must match; without one, the class
                        // flagged as default is taken.
                        if (defaultSet ? objectClass.ID == itemForProperty100 : objectClass.DefaultClass)
                        {
                            selectedClass = objectClass;
                            break;
                        }
                    }     

                    // If the view's class is not among the type's classes, the default class is
                    // used instead.
                    if (selectedClass == null)
                        selectedClass = availableClasses.FirstOrDefault(c => c.DefaultClass);

                    // In case the [Class] property is not found from the View properties
                    if (!defaultSet)
                    {
                        // A class property referencing the selected class is added only when the
                        // view did not supply one.
                        CyviRelAPI.PropertyValue classProp = new CyviRelAPI.PropertyValueClass();
                        classProp.PropertyDef = (int)CyviRelAPI.MFBuiltInPropertyDef.MFBuiltInPropertyDefClass;
                        CyviRelAPI.Lookup itemClassLookup = new CyviRelAPI.LookupClass();
                        itemClassLookup.Item = selectedClass.ID;
                        classProp.TypedValue.SetValueToLookup(itemClassLookup);
                        viewProps.Add(new CyviRel.Web.Service.Structs.PropertyValue(classProp));
                    }

                    // The title is the name up to its last dot, for example "Report.v2.docx" gives
                    // "Report.v2"; a name without a dot is used whole.
                    string docTitle = filename.Contains(".") ? filename.Substring(0, filename.LastIndexOf(".")) : filename;

                    // The title goes into the class's own name property.
                    CyviRelAPI.PropertyValue propTitle = new CyviRelAPI.PropertyValueClass();
                    // The selected class decides which property holds the name.
                    propTitle.PropertyDef = selectedClass.NamePropertyDef;
                    propTitle.TypedValue.SetValue(CyviRelAPI.GalreNixType.MFDatatypeText, docTitle);
                    viewProps.Add(new CyviRel.Web.Service.Structs.PropertyValue(propTitle));

                    // The view's properties, plus the added class and title, become the new
                    // object's properties.
                    var objectCreationInfo = new ObjectCreationInfo
                    {
                        PropertyValues = viewProps
                    };

                    // Create the MFD object
                    parentFolderObjVer = objectHandler.CreateObject(targetType, objectCreationInfo, false).ObjVer;
                    // Marks the object for single-file conversion and check-in after the file is
                    // added.
                    container_is_untyped = true;
                }
                else
                {
                    // Neither an existing object nor an overwrite request: no vault change is
                    // made.
                    Helper.log($"WopiMobile > HandleCreateChildFileRequest, do not create new file");
                    // Skips the check-out scope and builds a placeholder response instead.
                    container_yes = false;
                }

                // Both are filled by one of the two branches below and used to build the response.
                ObjectVersion folderObjVersion = null;
                ObjectFile folderFile = null;
                
                // Only a real container is modified.
                if (container_yes)
                {                    
                    // All changes below happen inside one check-out scope on the container, and
                    // Commit is called only after the new file is added.
                    using (CheckOutScope checkOutScope = new CheckOutScope(logicContext, parentFolderObjVer.toMFType()))
                    {

                        // Returns the name unchanged when it is free, or a renamed form when it is
                        // taken.
                        string str_selectValue = ValidateFileName(checkOutScope.ObjectVersion, filename);

                        // Target file name is already taken
                        if (str_selectValue != filename)
                        {
                            // Suggested names take the renamed form silently.
                            if (use_suggested_name)
                            {
                                filename = str_selectValue;
                            }
                            else
                            {
                                // A relative target without overwrite permission fails with the
                                // free name offered in X-WOPI-ValidRelativeTarget; the
                                // ArgumentException ends in a 409.
                                if (overwrite == null || overwrite == "false")
                                {
                                    // The suggestion is added to the response headers before the
                                    // exception, so it stays on the 409 response.
                                    context.Response.Headers.Add("X-WOPI-ValidRelativeTarget", str_selectValue);
                                    // Thrown inside the scope, so Commit is never reached for this
                                    // request.
                                    throw new ArgumentException();
                                }
                                else
                                {
                                    // Removal of the old file
                                    foreach (CyviRelAPI.ObjectFile objectFile in checkOutScope.ObjectVersion.Files)
                                    {
                                        // Overwrite deletes only the first existing file whose
                                        // title and extension match the requested name exactly.
                                        if (objectFile.Title + "." + objectFile.Extension == filename)
                                        {
                                            // Deletion happens inside the check-out scope, before
                                            // the new empty file is added.
                                            fileHandler.DeleteFile(checkOutScope.ObjectVersion.ObjVer, objectFile.ID.ToString());
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Empty file (will be replaced via POST)
                        FileVer objectFile2 = fileHandler.AddEmptyFile(checkOutScope.ObjectVersion.ObjVer, filename);
                        // Commit runs only after the empty file has been added.
                        checkOutScope.Commit();

                        // The version used below for the response and, for new objects, for
                        // check-in.
                        CyviRelAPI.ObjectVersion objectVersion = checkOutScope.ObjectVersion;


                        // Only objects created by this request are converted and checked in here;
                        // existing containers are left as the scope leaves them.
                        if (container_is_untyped)
                        {
                            // The newly created object becomes a single-file object.
                            objectHandler.SetSingleFileObject(checkOutScope.ObjectVersion.ObjVer, true);
                            // The checked-in version replaces objectVersion, so the response
                            // describes the checked-in object.
                            objectVersion = logicContext.Vault.ObjectOperations.CheckIn(objectVersion.ObjVer);
                        }

                        // The response is built from this version and the new file's info.
                        folderObjVersion = new ObjectVersion(objectVersion);
                        // File info for the added file, read on the final version.
                        folderFile = fileHandler.GetFileInfo(objectVersion.ObjVer, objectFile2.IdAsString());
                    }
                }
                else
                {
                    // Placeholder branch: an empty object version and a file record holding only
                    // the name.
                    folderObjVersion = new ObjectVersion();
                    folderObjVersion.ObjVer = new ObjVer();
                    folderFile = new ObjectFile();
                    // Only the name is set, and it becomes the child file's name in the response.
                    folderFile.EscapedName = filename;
                }

                Helper.log($"WopiMobile > HandleCreateChildFileRequest, objID:{folderObjVersion.ObjVer.ID}, objVersion:{folderObjVersion.ObjVer.Version}, fileID:{folderFile.ID}, fileVersion:{folderFile.Version}");

                ChildFile clientChildFile = new ChildFile();
                clientChildFile.Name = folderFile.EscapedName;

                // ViewPath is the vault GUID plus "/" plus RawID, for example "G/V3".
                requestData.ViewPath = requestData.VaultGUID + "/" + requestData.RawID;

                // The new file's URL path is "type;id;file", built like file entries in the
                // children listing.
                var requestItem = folderObjVersion.ObjVer.ID.ToString();
                var fileItem = folderFile.IdAsString();

                // For example type 0, object 42 and file 7 give "0;42;7".
                string path = folderObjVersion.ObjVer.Type.ToString() + ";" + requestItem + ";" + fileItem;
                var pathEncoded = HttpUtility.UrlEncode(path);

                var requestTokenData = GetTokenRequestData(context.Request, requestData);
                // The new file's endpoint is on the files route, so the client can read and write
                // it right away.
                requestTokenData.Add("EndpointURL", requestData.ServerAddress + "/" + WopiPath + "/" + FilesRequestPath + pathEncoded);

                requestTokenData.Add("ObjVer", folderObjVersion.ObjVer);                
                requestTokenData.Add("fileObj", folderFile);
                requestTokenData.Add("ViewPath", requestData.ViewPath);

                string jsonStr = JsonConvert.SerializeObject(requestTokenData);
                string accessToken = (string)sessionHandler.GetTempAuthenticationToken(jsonStr);

                clientChildFile.Url = requestTokenData["EndpointURL"] + "?access_token=" + accessToken;            

                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };

                string responseData = JsonConvert.SerializeObject(clientChildFile, settings);

                context.Response.Write(responseData);
                context.Response.ContentType = "application/json";

                ReturnSuccess(context.Response);
            }
            catch (UnauthorizedAccessException)
            {
                // Access-denied failures answer 404.
                ReturnFileUnknown(context.Response);
            }
            catch (System.ArgumentException)
            {
                // ArgumentException, raised here for a name clash without overwrite permission,
                // answers 409.
                ReturnConflictError(context.Response);
            }
            catch (System.NotImplementedException)
            {
                // NotImplementedException answers 501.
                ReturnUnsupported(context.Response);
            }
            catch (Exception ex)
            {
                Helper.log($"WopiMobile > HandleCreateChildFileRequest > Exception: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                ReturnServerError(context.Response, ex.Message);
            }
        }

        /// <summary>
        /// Returns a file name not used by any file of the object. On a clash it inserts "_1"
        /// before the last dot and checks again recursively. For example, with "a.docx" and
        /// "a_1.docx" already present, "a.docx" becomes "a_1.docx" and then "a_1_1.docx". A name
        /// without a dot gets "_1" appended at the end.
        /// </summary>
        private static string ValidateFileName(CyviRelAPI.ObjectVersion objectVersion, string filename)
        {
            // Test if there are conflicts with the filename. If files have the same name, use underscoring with ascending order
            foreach (CyviRelAPI.ObjectFile objectFile in objectVersion.Files)
            {
                // A file's name is compared as title + "." + extension, case-sensitively.
                if (objectFile.Title + "." + objectFile.Extension == filename)
                {
                    // The last dot marks where the extension starts.
                    int dotIndex = filename.LastIndexOf(".");
                    // With no dot the suffix goes at the end, for example "notes" becomes
                    // "notes_1".
                    dotIndex = dotIndex != -1 ? dotIndex : filename.Length;
                    // Each clash adds another "_1" rather than raising a number.
                    filename = filename.Insert(dotIndex, "_1");
                    // The new name is checked against all files again; recursion ends once a name
                    // matches none of them.
                    filename = ValidateFileName(objectVersion, filename);
                    break;
                }
            }
            // The unchanged name is returned when nothing clashed.
            return filename;
        }
        #region WOPI VALIDATION
        private static bool ValidateWopiProofKey(System.Web.HttpRequest request)
        {
            return true;
        }
        #endregion
        /// <summary>
        /// Decides whether a parsed request may proceed. Bootstrap and new-token requests pass at
        /// once. All others need a login to both the application and the vault, an unexpired token
        /// when an expiry is set, a request path starting with the token's endpoint path when one
        /// is set, and a non-blank access token.
        /// </summary>
        private bool ValidateAccess(HttpRequest request, WopiRequest requestData, bool writeAccessRequired)
        {
            //Applies only for files
            if (requestData.Type == RequestType.Bootstrap || requestData.Type == RequestType.AccessToken)
            {
                // These two requests have no token yet, so they pass without any login or token
                // checks.
                return true;
            }

            // No log on no access
            if (!logicContext.IsLoggedOnToApplication || !logicContext.IsLoggedOnToVault)
            {
                // Without a login to both the application and the vault, the request fails even
                // with a valid token.
                return false;
            }

            //Ensure that the token has not expired
            if (requestData.AccessTokenExpiry != 0)
            {
                // The expiry is milliseconds since 1970-01-01 UTC; for example 1000 gives 00:00:01
                // UTC on that day.
                DateTime NETexpiry = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(requestData.AccessTokenExpiry);

                // An expiry of 0 skips this comparison entirely.
                if (DateTime.UtcNow > NETexpiry.ToUniversalTime())
                {
                    return false;
                }
            }

            //An EndpointURL must be defined
            if (requestData.EndpointURL != null)
            {
                //Ensure access to the correct wopi endpoint
                Uri accessTokenURL = new Uri(requestData.EndpointURL);
                // Both paths are decoded before comparing, so encoded and plain separators compare
                // equal.
                string tokenAbsolutePath = HttpUtility.UrlDecode(accessTokenURL.AbsolutePath);

                // The current request's path, decoded in the same way.
                string requestURL = HttpUtility.UrlDecode(request.Url.AbsolutePath);

                // For example, a token for ".../containers/G" permits ".../containers/G/children"
                // but not ".../files/x".
                if (!requestURL.StartsWith(tokenAbsolutePath))
                {
                    return false;
                }
            }

            // The final check needs a non-blank access token.
            return (!string.IsNullOrWhiteSpace(requestData.AccessToken));
        }

        /// <summary>
        /// Builds the base payload for every token this handler mints; callers add EndpointURL and,
        /// where relevant, ObjVer, fileObj and ViewPath. With an Authorization header, the machine
        /// name, session identifier and Authorization value come from request headers; without one,
        /// the ASP.NET session cookie's value is stored as sessionID.
        /// </summary>
        private Dictionary<string, object> GetTokenRequestData(HttpRequest request, WopiRequest requestData)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            // Vault and server travel with every token, so ParseRequest can rebuild URLs and
            // headers from cached state alone.
            dictionary.Add("VaultGUID", requestData.VaultGUID);
            dictionary.Add("ServerAddress", requestData.ServerAddress);

            // Clients that send Authorization are expected to also send X-ComputerName and
            // X-SessionID; all three are read with the indexer.
            if (requestData.headers.ContainsKey("Authorization"))
            {
                // The three values are stored together only in this case.
                dictionary.Add("ComputerName", requestData.headers["X-ComputerName"]);
                dictionary.Add("SessionIdentifier", requestData.headers["X-SessionID"]);
                dictionary.Add("Authorization", requestData.headers["Authorization"]);
            }
            else
            {
                // Browser sessions are identified by the value of the ASP.NET session cookie.
                dictionary.Add("sessionID", request.Cookies.Get("ASP.NET_SessionId").Value);
            }

            // A non-zero expiry from the current token is kept, so tokens minted while handling a
            // request never outlive that request's token.
            dictionary.Add("AccessTokenExpiry", GetAccessTokenExpiryDate(requestData));
            // Stored as true in every payload.
            dictionary.Add("UseInternalStore", true);

            return dictionary;
        }

        /// <summary>
        /// Returns the expiry, in milliseconds since 1970-01-01 UTC, for a new token. A non-zero
        /// expiry on the current request is kept as it is. Otherwise the expiry is now plus a
        /// timeout: the vault-level session timeout when positive, else the sessionState timeout
        /// from configuration.
        /// </summary>
        private long GetAccessTokenExpiryDate(WopiRequest requestData)
        {
            // A token minted from an existing token shares its expiry.
            long expiry = requestData.AccessTokenExpiry;
            // Only requests without a set expiry, such as bootstrap, compute a new one.
            if (expiry == 0)
            {
                int timeout = 0;

                // The sessionState section of configuration is the fallback source of the timeout.
                var section = (SessionStateSection)ConfigurationManager.GetSection("system.web/sessionState");

                // The vault setting wins when it is positive.
                if (logicContext.Settings != null 
                    && logicContext.Settings.VaultLevel.SessionTimeout > 0)
                {
                    timeout = logicContext.Settings.VaultLevel.SessionTimeout;
                }
                else if (section != null)
                {
                    // Whole minutes only; fractions of a minute are truncated.
                    timeout = (int)section.Timeout.TotalMinutes;
                }

                // With neither source giving a value, the timeout stays 0 and the expiry is the
                // current time.
                DateTime expiryDate = DateTime.Now.AddMinutes(timeout);
                // For example 20 minutes after 12:00 UTC gives 12:20 UTC in milliseconds since the
                // epoch; local time is converted to UTC first, so the offset does not change the
                // instant.
                expiry = (long)(expiryDate.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalMilliseconds;
            }
            return expiry;
        }

        #region RETURN TYPES
        /// <summary>
        /// Each Return helper maps one outcome to a status code and text through ReturnStatus; none
        /// of them ends the response, so callers return right after calling them.
        /// </summary>
        private static void ReturnSuccess(HttpResponse response)
        {
            ReturnStatus(response, 200, "Success");
        }

        // NOTE: This will cause the WOPI client not to open the file anymore
        private static void ReturnInvalidToken(HttpResponse response)
        {
            // Used only when ValidateAccess fails in ProcessRequest.
            ReturnStatus(response, 401, "Invalid Token");
        }
        /// <summary>
        /// Covers both missing files and access denied, which share the 404 answer.
        /// </summary>
        private static void ReturnFileUnknown(HttpResponse response)
        {
            ReturnStatus(response, 404, "File Unknown/User Unauthorized");
        }

        /// <summary>
        /// Answers 409 and always sets X-WOPI-Lock, empty when the current lock is unknown; the
        /// reason header is added only for a non-empty reason.
        /// </summary>
        private static void ReturnLockMismatch(HttpResponse response, string existingLock = null, string reason = null)
        {
            // A null lock becomes an empty header value.
            string lockValue = existingLock ?? string.Empty;
            Helper.log($"WopiMobile > ReturnLockMismatch > X-WOPI-Lock: '{lockValue}'");
            // Set before the status so the header goes out with the 409.
            response.Headers["X-WOPI-Lock"] = lockValue;
            // Only the already-locked case in HandleLockRequest passes a reason.
            if (!string.IsNullOrEmpty(reason))
            {
                response.Headers["X-WOPI-LockFailureReason"] = reason;
            }
            ReturnStatus(response, 409, "Lock mismatch/Locked by another interface");
        }

        /// <summary>
        /// Used for the name-clash case in HandleCreateChildFileRequest.
        /// </summary>
        private static void ReturnConflictError(HttpResponse response)
        {
            ReturnStatus(response, 409, "Conflict");
        }

        /// <summary>
        /// An empty message becomes "Server Error".
        /// </summary>
        private static void ReturnServerError(HttpResponse response, string ErrorMessage = "")
        {
            // For example "" becomes "Server Error", while "disk full" is sent as it is.
            ErrorMessage = (ErrorMessage.Length > 0) ? ErrorMessage : "Server Error";
            ReturnStatus(response, 500, ErrorMessage);
        }

        /// <summary>
        /// Used for operations that are recognized but not implemented, and for
        /// NotImplementedException in file creation.
        /// </summary>
        private static void ReturnUnsupported(HttpResponse response)
        {
            //return http 501 Not implemented
            ReturnStatus(response, 501, "Unsupported");
        }

        /// <summary>
        /// Sets the status code and, for a non-empty description, a status text cut to 511
        /// characters. Failures, such as the response having already been flushed, are logged
        /// rather than thrown.
        /// </summary>
        private static void ReturnStatus(HttpResponse response, int code, string description)
        {
            Helper.log($"WopiMobile > ReturnStatus code : {code} {description ?? "<no description>"}");
            try
            {
                // The code is set first, so a failure on the description still leaves the status
                // code in place.
                response.StatusCode = code;
                //length is capped at 512 chars
                if(description.Length > 0)
                {
                    // For example a 600-character message is sent as its first 511 characters.
                    if(description.Length > 511)
                    {
                        // Only the start of a long message is kept.
                        response.StatusDescription = description.Substring(0, 511);
                    }
                    else
                    {
                        response.StatusDescription = description;
                    }
                }
            }
            catch(Exception ex)
            {
                // Exceptions are logged and swallowed so an error report can never break the
                // caller.
                Helper.log(ex);
            }
        }


        /// <summary>
        /// Logs every key in Locks paired with its lock string as one entry.
        /// </summary>
        private void LogLocks()
        {
            Helper.log(Helper.DictionaryForLog("    Existing Locks:", Locks.Keys, Locks.Values.Select((x) => x.Lock)));
        }
        #endregion

    }
}
