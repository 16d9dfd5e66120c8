/*
 * Serves WOPI requests from an online document editor against a document vault. Each call is
 * authenticated by an access token, routed by URL path, HTTP method and override headers, and
 * answered with JSON or file content plus an HTTP status. ProcessRequest runs under one static
 * lock and calls ParseRequest, which reconnects the shared static server application and resolves
 * the token into a WOPI user session; it then dispatches on the parsed request type. Lock handlers
 * keep WOPI lock strings on the server keyed by the access token through GetLock, SetLock,
 * RemoveLock and ResetLock, and PutFile checks those locks before uploading. Container, ancestor,
 * bootstrap and ecosystem handlers build navigation pointers whose URLs each carry a fresh
 * temporary token made from GetTokenRequestData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Configuration;
using System.Web.Configuration;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

using CyviRel.Web.Service.Structs;
using PRIVITOR.Utils;
using CyviRel.Web.Resources;
using PRIVITOR.RestHandlers;
using PRIVITOR;
using CyviRelAPI;

using ObjVer = CyviRel.Web.Service.Structs.ObjVer;
using ObjID = CyviRel.Web.Service.Structs.ObjID;
using FileVer = CyviRel.Web.Service.Structs.FileVer;
using ObjectVersion = CyviRel.Web.Service.Structs.ObjectVersion;
using ObjectFile = CyviRel.Web.Service.Structs.ObjectFile;
using PropertyValue = CyviRel.Web.Service.Structs.PropertyValue;
using ObjectClass = CyviRel.Web.Service.Structs.ObjectClass;
using Vault = CyviRel.Web.Service.Structs.Vault;
using SessionInfo = CyviRel.Web.Service.Structs.SessionInfo;
using FolderContentItem = CyviRel.Web.Service.Structs.FolderContentItem;
using FolderContentItems = CyviRel.Web.Service.Structs.FolderContentItems;
using ExternalView = CyviRel.Web.Service.Structs.ExternalView;
using WOPIUserSession = CyviRelAPI.WOPIUserSession;
using Lookup = CyviRelAPI.Lookup;
using SharedFileInfo = CyviRelAPI.SharedFileInfo;

namespace GARTANO
{
    /// <summary>
    /// This is a generic http handler which supports the WOPI-Restful protocol for online document co-authoring
    /// </summary>
    public class wopi : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        // Note: The local storage path used for this demo must be accessible to the worker process which is serving up the web
        //       application, typically; in IIS7, the account is "IIS AppPool\<app pool name>".

        private const string WopiPath = "wopi.ashx";
        /// <summary>
        /// Path segments matched against the part of the URL after wopi.ashx. Prefixes such as
        /// files/, containers/, ecosystem and wopibootstrapper select the resource kind, and
        /// suffixes such as /contents, /children, /ancestry or /ecosystem_pointer select the
        /// operation, as traced in ParseRequest. The same constants are used again when building
        /// pointer URLs, so both sides stay in step.
        /// </summary>
        private const string FilesRequestPath = "files/";
        private const string FoldersRequestPath = "folders/";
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
        /// Static, so one monitor is shared by every handler instance. ProcessRequest holds it for
        /// the whole request, which also serializes every use of the static serverApplication
        /// field.
        /// </summary>
        private static readonly object processLock = new object();
        /// <summary>
        /// Shared connection to the server application, used by the lock helpers and by the
        /// shared-link, checkout and upload calls. ParseRequest disconnects and replaces it on each
        /// request, and HandleUnlockRequest disconnects it after a successful unlock, so it only
        /// belongs to the request currently holding processLock.
        /// </summary>
        private static CyviRelServerApplication serverApplication = null;

        /// <summary>
        /// Per-request logic context, reassigned at the start of each ProcessRequest. ParseRequest
        /// reads its connection options, and later handlers read its settings and vault, so it must
        /// be acquired before ParseRequest runs.
        /// </summary>
        private MivaLia.LogicContext logicContext;

        /// <summary>
        /// Gets a value indicating whether another request can use the <see cref="T:System.Web.IHttpHandler"/> instance.
        /// </summary>
        /// <returns>true if the <see cref="T:System.Web.IHttpHandler"/> instance is reusable; otherwise, false.</returns>
        /// 
        public bool IsReusable
        {
            // Returning true lets ASP.NET reuse one instance for many requests. The only instance
            // field, logicContext, is overwritten at the start of each request, and processLock
            // keeps two requests from using it at once.
            get { return true; }
        }

        /// <summary>
        /// you will need to configure this handler in the Web.config file of your web and register it with IIS before being able to use it. For more information, please see the ASP.NET documentation
        /// </summary>
        /// <param name="context"></param>
        public void ProcessRequest(HttpContext context)
        {
            // Parsing, lock lookups, server calls and writing the response all run inside this
            // lock, so concurrent WOPI calls queue one behind another.
            lock (processLock) // Single-thread WOPI-requests to avoid lock file access conflicts
            {
                if (!ValidateWopiProofKey(context.Request)) // Verify WOPI-Proof-Key request header signature
                {
                    ReturnServerError(context.Response,"");
                }

                // Acquired before ParseRequest because ParseRequest builds its connection data
                // from logicContext.Options.
                this.logicContext = MivaLia.LogicContext.Acquire(context);

                // ParseRequest returns null when no access token was supplied or when the server
                // could not resolve the token to a WOPI user session; both cases are answered with
                // 401 before any header logging or dispatch.
                WopiRequest requestData = ParseRequest(context);
                if (requestData == null)
                {
                    ReturnInvalidToken(context.Response);
                    return;
                }
                // Only these headers are written to the log. Headers that are absent or empty are
                // skipped, and the Authorization value goes through ToPartiallyMasked before it is
                // logged.
                string[] keyList = new string[] { "X-Request-ID", "X-WOPI-AppEndpoint", "X-WOPI-CorrelationId", "X-WOPI-Override", "X-WOPI-Lock", "X-WOPI-OldLock", "X-WOPI-TimeStamp","Authorization" };
                System.Text.StringBuilder listValues = new System.Text.StringBuilder();
                listValues.AppendLine("    WOPI headers:");
                foreach (string key in keyList)
                {
                    string header = Helper.GetRequestHeaderValue(context.Request.Headers, key);
                    if (!string.IsNullOrEmpty(header))
                    {
                        listValues.AppendFormat("       {0} : {1}", key, key == "Authorization" ? header.ToPartiallyMasked() : header);
                        listValues.AppendLine();

                    }
                }
                // The access token is also logged only through ToPartiallyMasked; an empty or null
                // token is logged as an empty string so the masking call is never made on null.
                Helper.log($@"Wopi > ProcessRequest{Environment.NewLine}       token = '{(string.IsNullOrEmpty(requestData.AccessToken) ? string.Empty : requestData.AccessToken.ToPartiallyMasked())}' (parsed from 'access_token' query string to WopiRequest data){Environment.NewLine}       type = <<< {Helper.WopiRequestTypeToHighlighedLogEntry(requestData.Type)} >>> {Environment.NewLine}{listValues.ToString()}");
                // Adds an X-Extensions entry to the incoming request's own header collection, so
                // code later in this request that reads the request headers finds it.
                HttpContext.Current.Request.Headers.Add("X-Extensions", "IML,GARTANO");
                // ValidateAccess only checks that the parsed token is not blank; the
                // writeAccessRequired argument is passed as false and is not read by it.
                if (!ValidateAccess(context.Request, requestData, false))
                {
                    Helper.log("Wopi > ProcessRequest, ValidateAccess FAILED");
                    ReturnInvalidToken(context.Response);
                    return;
                }

                // Dispatch on the type set by ParseRequest. EnumerateAncestors (reached through a
                // files/ path) and GetContainerAncestors (reached through a containers/ path)
                // share one handler, which tells them apart again by requestData.Type.
                switch (requestData.Type)
                {
                    case RequestType.CheckFileInfo:
                        this.HandleCheckFileInfoRequest(context, requestData);
                        break;

                    case RequestType.Lock:
                        this.HandleLockRequest(context, requestData);
                        break;

                    case RequestType.Unlock:
                        this.HandleUnlockRequest(context, requestData);
                        break;

                    case RequestType.RefreshLock:
                        this.HandleRefreshLockRequest(context, requestData);
                        break;

                    case RequestType.UnlockAndRelock:
                        this.HandleUnlockAndRelockRequest(context, requestData);
                        break;

                    case RequestType.GetFile:
                        this.HandleGetFileRequest(context, requestData);
                        break;

                    case RequestType.PutFile:
                        this.HandlePutFileRequest(context, requestData);
                        break;

                    case RequestType.CheckEcosystem:
                        this.HandleCheckEcosystemRequest(context);
                        break;

                    case RequestType.GetRootContainer:
                        this.HandleGetRootContainerRequest(context, requestData);
                        break;

                    case RequestType.CheckContainerinfo:
                        this.HandleCheckContainerinfoRequest(context, requestData);
                        break;

                    case RequestType.EnumerateChildContainers:
                        this.HandleEnumerateChildContainersRequest(context, requestData);
                        break;

                    case RequestType.EnumerateAncestors:
                    case RequestType.GetContainerAncestors:
                        this.HandleEnumerateAncestorsRequest(context, requestData);
                        break;

                    case RequestType.GetEcosystem:
                        this.HandleGetEcosystemRequest(context, requestData);
                        break;

                    case RequestType.CreateChildFile:
                        this.HandleCreateChildFileRequest(context, requestData);
                        break;

                    case RequestType.WopiBootstrap:
                        this.HandleBootstrapRequest(context, requestData);
                        break;

                    case RequestType.GetNewAccessToken:
                        this.HandleGetNewAccessTokenRequest(context, requestData);
                        break;

                    // These operations are recognised by ParseRequest so that they are answered
                    // with 501 Unsupported instead of falling into the 500 default branch.
                    case RequestType.ExecuteCobaltRequest:
                    case RequestType.DeleteFile:
                    case RequestType.ReadSecureStore:
                    case RequestType.GetRestrictedLink:
                    case RequestType.RevokeRestrictedLink:
                    case RequestType.GetShareURL:
                    case RequestType.PutRelativeFile:
                        ReturnUnsupported(context.Response);
                        break;

                    // Unknown is left in place for any path, method or override header that
                    // ParseRequest did not match, and is answered with 500.
                    default:
                        ReturnServerError(context.Response);
                        break;
                }

            }
        }

        /// <summary>
        /// Turns the HTTP request into a WopiRequest: finds the access token, reconnects the shared
        /// server application, loads the WOPI user session behind the token, copies its fields into
        /// the request, and classifies the URL path and method into a RequestType with a resource
        /// Id and vault GUID. Returns null only when the token is missing or the session lookup
        /// throws.
        /// </summary>
        private WopiRequest ParseRequest(HttpContext context)
        {
            String accessToken = string.Empty;

            //Attempt to find auth token in Authorization header
            string headerval = Helper.GetRequestHeaderValue(context.Request.Headers, "Authorization");
            // A Bearer Authorization header is preferred over the access_token query parameter.
            // The replacement removes 'bearer ' case-insensitively, so 'Bearer abc123' yields
            // 'abc123'.
            if (!string.IsNullOrEmpty(headerval) && headerval.ToLower().StartsWith("bearer"))
            {
                accessToken = Regex.Replace(headerval, "bearer ", string.Empty, RegexOptions.IgnoreCase);
            }

            //Don't have auth token in header. Check the query string.
            else
            {
                // Without a Bearer header the token comes from the query string and is null when
                // the parameter is absent; that case is turned into an exception below.
                accessToken = context.Request.QueryString["access_token"];
            }

            // The previous request's connection is closed before a new one is made, so every later
            // call in this request runs on a connection opened for it.
            if (serverApplication != null)
            {
                serverApplication.Disconnect();
            }
            serverApplication = new CyviRelServerApplicationClass();
            // Connection data comes from logicContext options (protocol sequence, server,
            // endpoint), and the connection is opened without a login; the user is identified
            // afterwards through the WOPI access token.
            ConnectionData cd = Helper.CreateConnectionData(null, this.logicContext.Options.ProtocolSequence, this.logicContext.Options.Server, this.logicContext.Options.Endpoint, false,"",true);
            serverApplication.ConnectWithoutLoginEx3(cd);
            WOPIUserSession wopiUserSession = new WOPIUserSessionClass();
            try
            {
                // A missing token is turned into an exception so that it takes the same
                // log-and-return-null path as a token the server rejects, and ProcessRequest
                // answers both with 401.
                if(!string.IsNullOrEmpty(accessToken))
                {
                    wopiUserSession = serverApplication.WOPIOperations.GetWOPIUserSession(accessToken);
                }
                else
                {
                    throw(new Exception("Access Token does not exist."));

                }
            }
            catch(Exception ex)
            {
                Helper.log($"Wopi > ParseRequest > Exception: {ex.Message}{ex.StackTrace}");
                return null;
            }
            // The API session is wrapped in the service struct, whose fields seed the WopiRequest:
            // object and file version, user id and account name, edit permission, co-author and
            // shared-file flags, the access key stored as SharedLink, and the client's action URL,
            // culture, main application URL, WOPI endpoint and return URI.
            CyviRel.Web.Service.Structs.WOPIUserSession wUserSession = new CyviRel.Web.Service.Structs.WOPIUserSession(wopiUserSession);
            WopiRequest requestData = new WopiRequest() { Type = RequestType.Unknown, AccessToken = accessToken, Id = ("" as string), ActionUrl = wUserSession.WOPIClientAdditionalData.ActionUrl,  ClientCulture = wUserSession.WOPIClientAdditionalData.CultureIdentifier, isCoauthor = wUserSession.IsCoauthor, isSharedFile = wUserSession.IsSharedFile, objVer = wUserSession.ObjVer, MainAppURL = wUserSession.WOPIClientAdditionalData.MainAppURL, SharedLink = wUserSession.WOPIAccesskey, UserId = (Int64)wUserSession.UserID, WopiEndPoint = wUserSession.WOPIClientAdditionalData.WOPIEndPoint, ReturnURI = wUserSession.WOPIClientAdditionalData.ReturnURI, fileVer = wUserSession.FileVer,UserName=wUserSession.UserAccountName,isEditAllowed=wUserSession.IsEditAllowed};
            // Any action type other than view is treated as EDIT; handlers later compare Action
            // with these two literal strings.
            if (wUserSession.ActionType == MFWOPIActionType.MFWOPIActionTypeView)
            {
                requestData.Action = "VIEW";
            }
            else
            {
                requestData.Action = "EDIT";
            }
            string uriWithoutQueryString = context.Request.Url.AbsolutePath;

            // Keeps only the text after wopi.ashx in the absolute path; for example
            // '/app/wopi.ashx/files/A;1;2/contents' gives '/files/A;1;2/contents', and the next
            // step drops the leading slash to leave 'files/A;1;2/contents'.
            string wopiRelativeEndPoint = uriWithoutQueryString.Substring(uriWithoutQueryString.IndexOf(WopiPath) + WopiPath.Length);
            if (wopiRelativeEndPoint.StartsWith("/"))
                wopiRelativeEndPoint = wopiRelativeEndPoint.Substring(1);

            // Decoded before matching, so encoded separators such as %2f and %3b in the container
            // and file URLs built by this handler become real '/' and ';' characters before the
            // prefixes, suffixes and '/' positions are examined.
            wopiRelativeEndPoint = HttpUtility.UrlDecode(wopiRelativeEndPoint);
            // Every request header is copied into requestData.headers, which handlers consult
            // later for lock values, extension filters, target names, the server address and the
            // WopiSrc.
            foreach (string key in context.Request.Headers.AllKeys)
            {
                string headerValue = Helper.GetRequestHeaderValue(context.Request.Headers, key);
                requestData.headers.Add(key, headerValue);
            }
            requestData.Type = RequestType.Unknown;

            // files/ routes: a trailing /contents gives GetFile on GET or PutFile on POST; other
            // GETs become ancestry, ecosystem pointer or CheckFileInfo by suffix; other POSTs are
            // classified by the X-WOPI-Override header.
            if (wopiRelativeEndPoint.StartsWith(FilesRequestPath))
            {
                string fileId = wopiRelativeEndPoint.Substring(FilesRequestPath.Length);
                if (fileId.EndsWith(ContentsRequestPath))
                {
                    // For 'files/A;1;2/contents', fileId is 'A;1;2/contents' and Id becomes
                    // 'A;1;2'; any method other than GET or POST leaves the type Unknown.
                    requestData.Id = fileId.Substring(0, fileId.Length - ContentsRequestPath.Length);
                    if (context.Request.HttpMethod == "GET")
                        requestData.Type = RequestType.GetFile;
                    if (context.Request.HttpMethod == "POST")
                        requestData.Type = RequestType.PutFile;
                }
                else if (context.Request.HttpMethod == "GET")
                {
                    // For ancestry and ecosystem-pointer GETs the suffix is not stripped, so Id
                    // keeps it; for example 'files/A;1;2/ancestry' gives Id 'A;1;2/ancestry'.
                    if (wopiRelativeEndPoint.EndsWith(AncestorsRequestPath))
                    {
                        requestData.Id = fileId;
                        requestData.Type = RequestType.EnumerateAncestors;
                    }
                    else if (wopiRelativeEndPoint.EndsWith(EcosystemPointerRequestPath))
                    {
                        requestData.Id = fileId;
                        requestData.Type = RequestType.GetEcosystem;
                    }
                    else
                    {
                        requestData.Id = fileId;
                        requestData.Type = RequestType.CheckFileInfo;
                    }
                }
                else if (context.Request.HttpMethod == "POST")
                {
                    // Override values not listed here leave the type Unknown. PUT_RELATIVE,
                    // COBALT, DELETE and the secure-store and link overrides set a type without
                    // setting Id, so their Id stays empty.
                    switch (Helper.GetRequestHeaderValue(context.Request.Headers, "X-WOPI-Override"))
                    {
                        case "PUT_RELATIVE":
                            requestData.Type = RequestType.PutRelativeFile;
                            break;
                        case "LOCK":
                            requestData.Id = fileId;
                            // A LOCK request whose X-WOPI-OldLock lookup returns a non-null value
                            // becomes UnlockAndRelock; otherwise it is a plain Lock.
                            if (Helper.GetRequestHeaderValue(context.Request.Headers, "X-WOPI-OldLock") != null)
                                requestData.Type = RequestType.UnlockAndRelock;
                            else
                                requestData.Type = RequestType.Lock;
                            break;
                        case "UNLOCK":
                            requestData.Id = fileId;
                            requestData.Type = RequestType.Unlock;
                            break;
                        case "REFRESH_LOCK":
                            requestData.Id = fileId;
                            requestData.Type = RequestType.RefreshLock;
                            break;
                        case "COBALT":
                            requestData.Type = RequestType.ExecuteCobaltRequest;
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
                            requestData.Type = RequestType.GetShareURL;
                            break;
                    }
                }
            }
            else if (wopiRelativeEndPoint.StartsWith(EcosystemRequestPath))
            {
                // Under ecosystem only GETs are recognised: a /root_container_pointer suffix asks
                // for the root container and anything else is CheckEcosystem; POSTs stay Unknown.
                if (context.Request.HttpMethod == "GET")
                {
                    if (wopiRelativeEndPoint.EndsWith(RootContainerRequestPath))
                        requestData.Type = RequestType.GetRootContainer;
                    else
                        requestData.Type = RequestType.CheckEcosystem;
                }
            }
            else if (wopiRelativeEndPoint.StartsWith(ContainersRequestPath))
            {
                // For container GETs the operation suffix is removed first, then the 'containers/'
                // prefix, and Id becomes everything after the first '/' of what is left, or empty
                // when there is none; for example 'containers/X/V5/children' gives containerPath
                // 'X/V5' and Id 'V5'.
                if (context.Request.HttpMethod == "GET")
                {
                    string containerPath = null;
                    if (wopiRelativeEndPoint.EndsWith(ChildrenRequestPath))
                    {
                        containerPath = wopiRelativeEndPoint.Remove(wopiRelativeEndPoint.Length - ChildrenRequestPath.Length).Substring(ContainersRequestPath.Length);
                        requestData.Type = RequestType.EnumerateChildContainers;
                    }
                    else if (wopiRelativeEndPoint.EndsWith(AncestorsRequestPath))
                    {
                        containerPath = wopiRelativeEndPoint.Remove(wopiRelativeEndPoint.Length - AncestorsRequestPath.Length).Substring(ContainersRequestPath.Length);
                        requestData.Type = RequestType.GetContainerAncestors;
                    }
                    else if (wopiRelativeEndPoint.EndsWith(EcosystemPointerRequestPath))
                    {
                        containerPath = wopiRelativeEndPoint.Remove(wopiRelativeEndPoint.Length - EcosystemPointerRequestPath.Length).Substring(ContainersRequestPath.Length);
                        requestData.Type = RequestType.GetEcosystem;
                    }
                    else
                    {
                        containerPath = wopiRelativeEndPoint.Substring(ContainersRequestPath.Length);
                        requestData.Type = RequestType.CheckContainerinfo;
                    }
                    requestData.Id = containerPath.IndexOf("/") != -1 ? containerPath.Substring(containerPath.IndexOf("/") + 1) : "";
                }
                else if (context.Request.HttpMethod == "POST")
                {
                    string containerOverride = Helper.GetRequestHeaderValue(context.Request.Headers, "X-WOPI-Override");
                    // CREATE_CHILD_FILE takes its Id the same way as the GET routes, from the text
                    // after the first '/' following 'containers/'; GET_SHARE_URL sets only the
                    // type, and other overrides stay Unknown.
                    if (containerOverride == "CREATE_CHILD_FILE")
                    {
                        string containerPath = wopiRelativeEndPoint.Substring(ContainersRequestPath.Length);
                        requestData.Id = containerPath.IndexOf("/") != -1 ? containerPath.Substring(containerPath.IndexOf("/") + 1) : "";
                        requestData.Type = RequestType.CreateChildFile;
                    }
                    else if (containerOverride == "GET_SHARE_URL")
                    {
                        requestData.Type = RequestType.GetShareURL;
                    }
                }
            }
            else if (wopiRelativeEndPoint.StartsWith(WopiBootstrapperRequestPath))
            {
                // The bootstrapper accepts a GET, or a POST whose X-WOPI-EcosystemOperation header
                // is exactly GET_NEW_ACCESS_TOKEN; other combinations stay Unknown.
                if (context.Request.HttpMethod == "GET")
                {
                    requestData.Type = RequestType.WopiBootstrap;
                }
                else if (context.Request.HttpMethod == "POST" && Helper.GetRequestHeaderValue(context.Request.Headers, "X-WOPI-EcosystemOperation") == "GET_NEW_ACCESS_TOKEN")
                {
                    requestData.Type = RequestType.GetNewAccessToken;
                }
            }
            // RawID keeps the full Id for the handlers. When Id is not empty, VaultGUID is its
            // first '/'-separated segment, so Id 'A/V5' gives VaultGUID 'A' and Id 'A;1;2' gives
            // 'A;1;2'; with an empty Id VaultGUID is not set here.
            requestData.RawID = requestData.Id;
            if (requestData.Id.Length > 0)
            {
                requestData.RawID = requestData.Id;
                try
                {
                    requestData.VaultGUID = requestData.Id.Split('/')[0];
                }
                catch (Exception ex)
                {
                    Helper.log($"Wopi > Parse request : Exception : {ex.Message}{Environment.NewLine}{ex.StackTrace}");
                }
            }
            return requestData;
        }

        /// <summary>
        /// Reads the WOPI lock the server holds for this access token. Lookup failures are logged
        /// and swallowed, and a missing lock object or lock string yields null, so callers treat
        /// "no lock" and "lookup failed" the same way; an empty token skips the lookup and also
        /// yields null.
        /// </summary>
        public static string GetLock(WopiRequest request)
        {
            WOPILock wopiLock = null;
            try
            {
                if(!string.IsNullOrEmpty(request.AccessToken))
                {
                    wopiLock = serverApplication.WOPIOperations.GetWOPILock(request.AccessToken);
                }
                
            }
            catch (Exception ex)
            {
                Helper.log($"Wopi > GetLock > Exception : {ex.Message}{Environment.NewLine}{ex.StackTrace}");
            }
            string lockValue = ((wopiLock != null) && (wopiLock.Lock != null)) ? wopiLock.Lock : null;
            Helper.log($"Wopi > GetLock > VaultGUID : {request.VaultGUID.ToString()}, Access token : {request.AccessToken.ToPartiallyMasked()}, Lock : {lockValue}");
            return lockValue;
        }

        /// <summary>
        /// Stores lockKey on the server against the access token. With an empty token nothing is
        /// stored but the log line is still written, and server exceptions are logged and not
        /// rethrown, so callers get no signal of whether the lock was saved.
        /// </summary>
        public static void SetLock(WopiRequest request, string lockKey)
        {
            try
            {
                if (!string.IsNullOrEmpty(request.AccessToken))
                {
                    serverApplication.WOPIOperations.SetWOPILock(request.AccessToken, lockKey);
                }
                Helper.log($"Wopi > SetLock > VaultGUID : {request.VaultGUID.ToString()}, Access token : {request.AccessToken.ToPartiallyMasked()}, Lock : {lockKey}");

            }
            catch (Exception ex)
            {
                Helper.log($"Wopi > SetLock > Exception : {ex.Message}{Environment.NewLine}{ex.StackTrace}");
            }

        }

        /// <summary>
        /// Deletes the server-side lock for the access token; as with SetLock, an empty token skips
        /// the call and exceptions are logged and swallowed.
        /// </summary>
        public static void RemoveLock(WopiRequest request)
        {
            try
            {
                if (!string.IsNullOrEmpty(request.AccessToken))
                {
                    serverApplication.WOPIOperations.RemoveWOPILock(request.AccessToken);
                }
                Helper.log($"Wopi > RemoveLock > VaultGUID : {request.VaultGUID.ToString()}, Access token : {request.AccessToken.ToPartiallyMasked()}");

            }
            catch (Exception ex)
            {
                Helper.log($"Wopi > SetLock > Exception : {ex.Message}{Environment.NewLine}{ex.StackTrace}");
            }
        }

        /// <summary>
        /// Replaces the stored lock by removing it and then setting lockKey. It serves both
        /// RefreshLock, which re-stores the same value, and UnlockAndRelock, which swaps in a new
        /// one; each of the two steps logs and swallows its own errors.
        /// </summary>
        public static void ResetLock(WopiRequest request, string lockKey)
        {
            Helper.log($"Wopi > ResetLock > VaultGUID : {request.VaultGUID.ToString()}, Access token : {request.AccessToken.ToPartiallyMasked()}, Lock : {lockKey}");
            RemoveLock(request);
            SetLock(request, lockKey);
        }

        /// <summary>
        /// Answers CheckFileInfo with JSON describing the shared file (name, extension, size,
        /// version, owner), the user's edit rights, and the host, close and breadcrumb URLs the
        /// editor uses to go back to the main application. Authorization failures become 404 and
        /// any other exception becomes 500 with its message.
        /// </summary>
        private void HandleCheckFileInfoRequest(HttpContext context, WopiRequest requestData)
        {
            try
            {
                // The request URL is cut just before wopi.ashx so only the application base is
                // left; for a URL ending in '/app/wopi.ashx/files/…' the base ends in '/app/'.
                String url = context.Request.Url.AbsoluteUri;
                int wopiIndex = url.IndexOf(WopiPath);
                
                String origin = "";
                url = url.Substring(0, wopiIndex);
                // Whenever the original-proto header is present, whatever its value, an http base
                // is switched to https, so the origin and return URLs below use https.
                if(context.Request.Headers["M-Files-original-proto"] != null )
                {
                    
                    if(url.StartsWith("http://"))
                    {
                        url = url.Replace("http://", "https://");
                    }
                    Helper.WriteToApplicationLog($"Original proto header exists", System.Diagnostics.EventLogEntryType.Information);
                }


                // The base URL, taken before ReturnURI is appended, is reused as PostMessageOrigin
                // further down.
                origin = url;
                url += requestData.ReturnURI;
                String ownerId = requestData.UserId.ToString();

                // return a CheckFileInfo JSON structure, containing the properties for the specified file
                CheckFileInfoResponse fileInfo = new CheckFileInfoResponse();
                // File metadata comes from the shared-link info for the vault GUID and the
                // session's access key, not from the file Id in the URL path.
                SharedFileInfo objectInfo = serverApplication.SharedLinkPublicOperations.GetSharedLinkInfo(new Guid( requestData.VaultGUID), requestData.SharedLink,null);
                fileInfo.BreadcrumbDocName = String.Format("{0}.{1}", objectInfo.Title, objectInfo.Extension);
                // BaseFileName URL-encodes the title while BreadcrumbDocName keeps it as is; both
                // join title and extension with a dot, and FileExtension carries the leading dot.
                fileInfo.BaseFileName = Helper.UrlEncode(objectInfo.Title) + "." + objectInfo.Extension;
                fileInfo.FileExtension = "." + objectInfo.Extension;
                fileInfo.OwnerId = ownerId;
                // Version is the change time as milliseconds since the Unix epoch, as a string; a
                // change time one and a half seconds after the epoch gives '1500'. The lock, file
                // and unlock handlers compute X-WOPI-ItemVersion with the same formula, so the
                // values agree across calls.
                fileInfo.Version = (objectInfo.ChangeTimeUtc - new DateTime(1970, 1, 1)).TotalMilliseconds.ToString();
                fileInfo.LastModifiedTime = objectInfo.ChangeTimeUtc.ToString("O");
                fileInfo.Size = objectInfo.LogicalSize;

                // License check for editing is enabled when MainAppURL is null, when it contains
                // either of the two listed host suffixes, or when the system-level WOPISrcDomain
                // setting is not empty; otherwise it is disabled.
                if (requestData.MainAppURL == null || requestData.MainAppURL.IndexOf(".cloudvault.example") != -1
                    || requestData.MainAppURL.IndexOf(".testcloud.example") != -1 || !string.IsNullOrEmpty(this.logicContext.Settings.SystemLevel.WOPISrcDomain))
                {
                    fileInfo.LicenseCheckForEditIsEnabled = true;
                }
                else
                {
                    fileInfo.LicenseCheckForEditIsEnabled = false;
                }
                Helper.log($"Wopi > HandleCheckFileInfoRequest, IsLicenseCheckEnabled = {fileInfo.LicenseCheckForEditIsEnabled}");
                fileInfo.IsEduUser = false;

                // A URL that already carries a wopi-action parameter is cut at its first
                // '?select', or failing that its first '&select'; for example
                // '…?select=true&wopi-action=EDIT' loses everything from '?select' on.
                if (url.Contains("&wopi-action"))
                {
                    int firstPropertyQueryStringParameterMarker = (url.IndexOf("?select") != -1) ? url.IndexOf("?select") : url.IndexOf("&select");
                    url = url.Substring(0, firstPropertyQueryStringParameterMarker);
                }

                bool isDesktopClient = false;
                // An empty ReturnURI marks a desktop client; it decides between the two ways of
                // building the close and host URLs below.
                if (string.IsNullOrEmpty(requestData.ReturnURI))
                {
                    isDesktopClient = true;
                }
                
                string closeUrl = url;

                Helper.log($"Wopi > HandleCheckFileInfoRequest, IsDesktopClient = {isDesktopClient}");
                Helper.log($"Wopi > HandleCheckFileInfoRequest, ActionUrl = {requestData.ActionUrl}");
                // Desktop branch: the close and host URLs point at the main application's
                // WopiEnded.aspx and WopiHost.aspx pages, with a select value computed from the
                // access token by Helper.ComputeSha256Hash and URL-encoded, so the raw token is
                // not placed in these URLs.
                if (isDesktopClient)
                {
                    try
                    {
                        // The breadcrumb label is localized for the client's culture; if lookup
                        // for that culture throws, the default translation of the same key is used
                        // and logged.
                        CyviRel.Web.Resources.LocalizedResources localizedResources = CyviRel.Web.Service.I18n.GetTranslations(requestData.ClientCulture);
                        fileInfo.BreadcrumbBrandName = localizedResources.GetString("Wopi.EndCoAuthoring");
                    }
                    catch
                    {
                        fileInfo.BreadcrumbBrandName = CyviRel.Web.Service.I18n.GetString("Wopi.EndCoAuthoring");
                        Helper.log($"Wopi > HandleCheckFileInfoRequest (exception) BreadcrumbBrandName = '{fileInfo.BreadcrumbBrandName}'");
                    }
                    string base64 = Helper.ComputeSha256Hash(requestData.AccessToken);
                    closeUrl = requestData.MainAppURL + "WopiEnded.aspx?select=" + HttpUtility.UrlEncode(base64);
                    url = requestData.MainAppURL + "WopiHost.aspx?select=" + HttpUtility.UrlEncode(base64);
                }
                else
                {
                    // Browser branch: the breadcrumb label depends on the session action, with one
                    // label for VIEW and a save-and-return label for EDIT.
                    if(requestData.Action=="VIEW")
                        fileInfo.BreadcrumbBrandName = CyviRel.Web.Service.I18n.GetString("ReturnToMFiles");
                    else
                        fileInfo.BreadcrumbBrandName = CyviRel.Web.Service.I18n.GetString("SaveAndReturnToMFiles");
                    // The WOPI endpoint part of the URL is replaced by the main application URL so
                    // the editor links back to the main application instead of this handler's
                    // host; closeUrl takes this value before the select and wopi-action parameters
                    // are added.
                    if (requestData.WopiEndPoint != null && requestData.MainAppURL != null)
                    {
                        url = url.Replace(requestData.WopiEndPoint, requestData.MainAppURL);
                        closeUrl = url;
                    }
                    // Any fragment is dropped before adding query parameters, then select=true is
                    // appended with '?' or '&' as needed, followed by wopi-action=VIEW or EDIT and
                    // ReturnURI; for example 'X/doc#top' becomes
                    // 'X/doc?select=true&wopi-action=VIEW' followed by ReturnURI.
                    int fragmentIndex = url.IndexOf("#");
                    url = (fragmentIndex != -1) ? url.Substring(0, fragmentIndex) : url;
                    if (url.Contains("?"))
                        url = url + "&select=true";
                    else
                        url = url + "?select=true";
                    url = url +  "&wopi-action=" + requestData.Action;
                    url += requestData.ReturnURI;
                }
                fileInfo.UserId = ownerId;
                fileInfo.CloseUrl = closeUrl;
                fileInfo.BreadcrumbBrandUrl = closeUrl;
                fileInfo.UserFriendlyName = requestData.UserName;
                // Lock support, update support, write permission and the read-only flag all follow
                // the session's isEditAllowed flag; writing to a relative target is always refused
                // and ecosystem support is always advertised.
                fileInfo.SupportsLocks = requestData.isEditAllowed;
                fileInfo.SupportsUpdate = requestData.isEditAllowed;
                fileInfo.ReadOnly = !requestData.isEditAllowed;
                fileInfo.UserCanNotWriteRelative = true;
                fileInfo.SupportsEcosystem = true;
                fileInfo.UserCanWrite = requestData.isEditAllowed;
                Helper.log($"Wopi > HandleCheckFileInfoRequest, userID = {fileInfo.UserId}, canEdit = {requestData.isEditAllowed} => fileInfo.UserCanWrite = {fileInfo.UserCanWrite}");
                fileInfo.PostMessageOrigin = origin;
                Helper.log($"Wopi > HandleCheckFileInfoRequest, PostMessageOrigin = '{fileInfo.PostMessageOrigin}'");

                // For logging only, everything after the first ten characters following
                // access_token= is replaced by '...'; the unmasked URL goes into HostEditUrl and
                // HostViewUrl.
                var hiddenToken = Regex.Replace(url, @"(.+access_token=)(.{10}).+", @"$1$2...");
                Helper.log($"WOPI > HandleCheckFileInfoRequest EditUrl : '{hiddenToken}'");
                fileInfo.HostEditUrl = url;
                fileInfo.HostViewUrl = url;

                // Null properties are left out of the JSON rather than sent as null, so unset
                // optional fields do not appear in the response.
                var jsonSerializerSettings = new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                var serializedFileInfo = JsonConvert.SerializeObject(fileInfo, jsonSerializerSettings);
                context.Response.Write(serializedFileInfo);
                context.Response.ContentType = "application/json";

                ReturnSuccess(context.Response);
            }
            catch (UnauthorizedAccessException e)
            {
                Helper.log($"Wopi > HandleCheckFileInfoRequest > UnauthorizedAccessException: {e.Message}{Environment.NewLine}{e.StackTrace}");
                ReturnFileUnknown(context.Response);
            }
            catch (Exception e)
            {
                Helper.log($"Wopi > HandleCheckFileInfoRequest > Exception: {e.Message}{Environment.NewLine}{e.StackTrace}");
                ReturnServerError(context.Response, e.Message);
            }
        }

        /// <summary>
        /// Answers GetFile: sets X-WOPI-ItemVersion from the shared-link change time, then lets
        /// FileHandler stream the file for the access token. The header is set before the download
        /// writes the body; authorization and missing-file errors become 404, anything else 500.
        /// </summary>
        private void HandleGetFileRequest(HttpContext context, WopiRequest requestData)
        {
            try
            {
               FileHandler fileHandler = RestHandler.Acquire<FileHandler>(System.Web.HttpContext.Current);
                SharedFileInfo objectInfo = serverApplication.SharedLinkPublicOperations.GetSharedLinkInfo(new Guid(requestData.VaultGUID),requestData.SharedLink,null);
                context.Response.Headers["X-WOPI-ItemVersion"] = (objectInfo.ChangeTimeUtc - new DateTime(1970, 1, 1)).TotalMilliseconds.ToString();

                // send file content to client

                Helper.log($"Wopi > HandleGetFileRequest : download shared file with link: '{requestData.SharedLink.ToPartiallyMasked()}.");

                fileHandler.WOPIDownloadFile(requestData.AccessToken);

            }
            catch (UnauthorizedAccessException e)
            {
                Helper.log($"Wopi > HandleGetFileRequest > UnauthorizedAccessException: {e.Message}{Environment.NewLine}{e.StackTrace}");
                ReturnFileUnknown(context.Response);
            }
            catch (System.IO.FileNotFoundException e)
            {
                Helper.log($"Wopi > HandleGetFileRequest > FileNotFoundException: {e.Message}{Environment.NewLine}{e.StackTrace}");
                ReturnFileUnknown(context.Response);
            }
            catch (Exception e)
            {
                Helper.log($"Wopi > HandleGetFileRequest > Exception: {e.Message}{Environment.NewLine}{e.StackTrace}");
                ReturnServerError(context.Response, e.Message);
            }
        }

        private void HandlePutFileRequest(HttpContext context, WopiRequest requestData)
        {
            try
            {
                String lockValue;
                // TryGetValue leaves lockValue null when the request has no X-WOPI-Lock header, so
                // a request without a lock header never matches a stored lock.
                requestData.headers.TryGetValue("X-WOPI-Lock", out lockValue);
                Helper.log($"Wopi > HandlePutFileRequest : lock value in request header='{lockValue}'");
                var storedLock = GetLock(requestData);
                SharedFileInfo objectInfo = null;
                // A stored lock that differs from the request's lock is a 409 that reports the
                // stored lock back to the client.
                if (!string.IsNullOrEmpty(storedLock) && !(storedLock.Equals(lockValue)))
                {
                    Helper.log($"Wopi > HandlePutFileRequest : lock mismatch, existing lock value:{Environment.NewLine}    '{storedLock}'");
                    ReturnLockMismatch(context.Response, storedLock);
                    return;
                }
                else if (string.IsNullOrEmpty(storedLock) && context.Request.InputStream.Length > 0)
                {
                    Helper.log($"Wopi > HandlePutFileRequest : lock mismatch, content length non-zero: {context.Request.InputStream.Length}");
                    objectInfo = serverApplication.SharedLinkPublicOperations.GetSharedLinkInfo(new Guid(requestData.VaultGUID), requestData.SharedLink,null);
                    if (objectInfo.LogicalSize > 0)
                    {
                        Helper.log($"Wopi > HandlePutFileRequest : lock mismatch, target file non-zero: {objectInfo.LogicalSize}");
                        ReturnLockMismatch(context.Response, string.Empty);
                        return;
                    }
                }
                else
                {
                    Helper.log($"Wopi > HandlePutFileRequest : content length zero: ");
                }

                FileHandler fileHandler = RestHandler.Acquire<FileHandler>(System.Web.HttpContext.Current);

                // The body is uploaded and committed by FileHandler against the session identified
                // by the access token; PutFile sets no explicit status on success.
                fileHandler.WOPIUploadBlockAndCommit(requestData.AccessToken);

                // Shared-link info is read again after the commit so X-WOPI-ItemVersion reflects
                // the change time of the newly written content.
                objectInfo = serverApplication.SharedLinkPublicOperations.GetSharedLinkInfo(new Guid(requestData.VaultGUID),requestData.SharedLink,null);
               
                string itemversion = (objectInfo.ChangeTimeUtc - new DateTime(1970, 1, 1)).TotalMilliseconds.ToString();
                Helper.log($"Wopi > HandlePutFileRequest > X-WOPI-ItemVersion : {itemversion}");
                context.Response.Headers["X-WOPI-ItemVersion"] = itemversion;
            }
            catch (UnauthorizedAccessException e)
            {
                Helper.log($"Wopi > HandlePutFileRequest : UploadSharedBlockAndCommit, UnauthorizedAccessException {e.Message}{Environment.NewLine}{e.StackTrace}");
                ReturnFileUnknown(context.Response);
            }
            catch (System.IO.IOException e)
            {
                Helper.log($"Wopi > HandlePutFileRequest : UploadSharedBlockAndCommit, IOException {e.Message}{Environment.NewLine}{e.StackTrace}");
                ReturnServerError(context.Response, e.Message);
            }
            catch (Exception e)
            {
                Helper.log($"Wopi > HandlePutFileRequest : UploadSharedBlockAndCommit, Exception {e.Message}{Environment.NewLine}{e.StackTrace}");
                ReturnServerError(context.Response, e.Message);
            }
        }
      
        /// <summary>
        /// Answers Lock: takes the lock when none is stored, treats a repeat of the same lock as a
        /// refresh, and reports any other stored lock as a mismatch. On success the response
        /// carries X-WOPI-ItemVersion and 200; exceptions become 500.
        /// </summary>
        private void HandleLockRequest(HttpContext context, WopiRequest requestData)
        {
			try
			{
                String requestLock = requestData.headers["X-WOPI-Lock"];
				Helper.log($"Wopi > HandleLockRequest > lock from request: '{requestLock}'");
                var storedLock = GetLock(requestData);

                String itemversion;
                // No stored lock: a VIEW session that is neither co-authoring nor on a shared file
                // checks the object out first, and a failed checkout answers 409 Conflict without
                // storing a lock.
                if (string.IsNullOrEmpty(storedLock))
                {
                    Helper.log($"Wopi > HandleLockRequest > isSharedFile : {requestData.isSharedFile}");
                    if (requestData.Action == "VIEW" && requestData.isCoauthor == false && requestData.isSharedFile == false)
                    {
                        try
                        {
                            serverApplication.WOPIOperations.WOPIFileCheckOut(requestData.AccessToken);
                        }
                        catch (Exception e)
                        {
                            Helper.log($"Wopi > HandleLockRequest : Exception {e.Message}{Environment.NewLine}{e.StackTrace}");
                            ReturnConflictError(context.Response);
                            return;
                        }

                    }
                    // The user session is reloaded so SharedLink is refreshed from its access key
                    // before the lock is stored and before the item version is read below.
                    WOPIUserSession wopiUserSession =  serverApplication.WOPIOperations.GetWOPIUserSession(requestData.AccessToken);
                    requestData.SharedLink = wopiUserSession.WOPIAccesskey;
                    SetLock(requestData, requestLock);
                }
                else if (!string.IsNullOrWhiteSpace(storedLock) && storedLock.Equals(requestLock))
                {
					Helper.log($"Wopi > HandleLockRequest : refresh lock");
                }
                else
                {
                    Helper.log($"Wopi > HandleLockRequest : return lock mismatch (already locked...)");
                    ReturnLockMismatch(context.Response, storedLock, "Already Locked...");
                    return;
                }
                itemversion = (serverApplication.SharedLinkPublicOperations.GetSharedLinkInfo(new Guid(requestData.VaultGUID), requestData.SharedLink,null).ChangeTimeUtc - new DateTime(1970, 1, 1)).TotalMilliseconds.ToString();
                Helper.log($"Wopi > HandleLockRequest > X-WOPI-ItemVersion : {itemversion}");
                context.Response.Headers["X-WOPI-ItemVersion"] = itemversion;
            }
            catch (Exception e)
            {
                Helper.log($"Wopi > HandleLockRequest : Exception{Environment.NewLine}    {e.Message}{Environment.NewLine}    STACK:{Environment.NewLine}{e.StackTrace}");
                ReturnServerError(context.Response, e.Message);
                return;
            }

            // Only reached when no branch returned early, so 200 follows a newly stored lock or a
            // matching repeat.
            ReturnSuccess(context.Response);
        }

        /// <summary>
        /// Answers RefreshLock by comparing the stored lock with X-WOPI-Lock; a missing header
        /// leaves requestLock null, which never matches a stored lock.
        /// </summary>
        private void HandleRefreshLockRequest(HttpContext context, WopiRequest requestData)
        {
            String requestLock;
            requestData.headers.TryGetValue("X-WOPI-Lock", out requestLock);
            Helper.log($"Wopi > HandleRefreshLockRequest > lock from request: '{requestLock}'");
            try
            {
                var storedLock = GetLock(requestData);
                // No stored lock gives 409 with an empty lock; a different lock gives 409 with the
                // stored one; a match re-stores the same value through ResetLock.
                if (string.IsNullOrEmpty(storedLock))
                {
                    ReturnLockMismatch(context.Response, null);
                    return;
                }
                else if (!string.IsNullOrEmpty(storedLock) && !storedLock.Equals(requestLock))
                {
                    ReturnLockMismatch(context.Response, storedLock);
                    return;
                }
                else if (!string.IsNullOrEmpty(storedLock))
                {
					ResetLock(requestData, storedLock);
				}
            }
			catch (Exception e)
			{
				Helper.log($"Wopi > HandleRefreshLockRequest :, Exception {e.Message}{Environment.NewLine}{e.StackTrace}");
			}
			ReturnSuccess(context.Response);
        }

        /// <summary>
        /// Answers Unlock: when X-WOPI-Lock equals the stored lock it removes the lock, checks the
        /// file in or ends the WOPI session, closes the shared connection and returns 200 with the
        /// item version; a missing or different lock gives 409 and exceptions give 500.
        /// </summary>
        private void HandleUnlockRequest(HttpContext context, WopiRequest requestData)
        {
            try
            {
				String requestLock = requestData.headers["X-WOPI-Lock"];
				Helper.log($"Wopi > HandleUnlockRequest > X-WOPI-Lock header: '{requestLock}'");

				var storedLock = GetLock(requestData);
                
                if (!string.IsNullOrEmpty(storedLock))
                {
                    if (storedLock == requestLock)
                    {
                        // Shared-link info is read before the lock is removed and before check-in
                        // or session end, so the reported item version is the change time seen at
                        // that moment.
                        SharedFileInfo objectInfo = serverApplication.SharedLinkPublicOperations.GetSharedLinkInfo(new Guid (requestData.VaultGUID), requestData.SharedLink,null);

                        Helper.log($"Wopi > HandleUnlockRequest > Removing lock key : '{requestData.RawID}', value : '{storedLock}'");
                        
                        RemoveLock(requestData);
                        // Files with the extension 'wopitest' only have their lock removed. Other
                        // files are checked in when the session is neither co-authoring nor on a
                        // shared file, and otherwise their WOPI user session is ended.
                        if (objectInfo.Extension != "wopitest")
                        {
                            if (requestData.isCoauthor == false && requestData.isSharedFile == false)
                            {
                                serverApplication.WOPIOperations.WOPIFileCheckIn(requestData.AccessToken);
                            }
                            else
                            {
                                serverApplication.WOPIOperations.EndWOPIUserSession(requestData.AccessToken);
                            }
                        }
                        // The shared connection is closed here, after its last use in this
                        // request; the next request's ParseRequest opens a new one.
                        if (serverApplication != null)
                        {
                            serverApplication.Disconnect();
                        }
                        context.Response.Headers["X-WOPI-ItemVersion"] = (objectInfo.ChangeTimeUtc - new DateTime(1970, 1, 1)).TotalMilliseconds.ToString();
                        Helper.log($"Wopi > HandleUnlockRequest > File Unlocked");
                    }
                    else
                    {
                        Helper.log($"Wopi > HandleUnlockRequest > WOPI lock in header & dictionary did not match.");
                        ReturnLockMismatch(context.Response, storedLock);
                        return;
                    }
                }
                else
                {
                    // With no stored lock, Unlock answers 409 with an empty lock value.
                    Helper.log($"Wopi > HandleUnlockRequest > file not locked, key '{requestData.RawID}' not found in Locks.");
                    ReturnLockMismatch(context.Response, null);
                    return;

                }
            }
            catch (Exception e)
			{
				Helper.log($"Wopi > HandleUnlockRequest :, Exception {e.Message}{Environment.NewLine}{e.StackTrace}");
                ReturnServerError(context.Response,e.Message);
                return;
            }
            ReturnSuccess(context.Response);
        }

        /// <summary>
        /// Answers a LOCK that carries X-WOPI-OldLock: the stored lock must equal the old lock, and
        /// is then replaced by the new one.
        /// </summary>
        private void HandleUnlockAndRelockRequest(HttpContext context, WopiRequest requestData)
        {
			String requestLock = requestData.headers["X-WOPI-Lock"];
			String oldRequestLock = requestData.headers["X-WOPI-OldLock"];

			string nl = Environment.NewLine + "    ";
			Helper.log($"Wopi > HandleUnlockAndRelockRequest{nl}    Access token: {requestData.AccessToken.ToPartiallyMasked()}{nl}    OldLock = '{oldRequestLock}'{nl}    NewLock = '{requestLock}'");

            // GetLock runs outside the try because it logs and swallows its own errors and returns
            // null on failure.
            var storedLock = GetLock(requestData);
            try
            {
                if (!string.IsNullOrEmpty(storedLock))
                {
                    // For example, stored 'A', OldLock 'A' and Lock 'B' leave 'B' stored; a stored
                    // lock other than OldLock gives 409 with the stored value.
                    if (storedLock == oldRequestLock)
                    {
                        Helper.log($"Wopi > HandleUnlockAndRelockRequest : replace existing lock => key : '{requestData.RawID}',  new lock'{requestLock}':");

                        ResetLock(requestData, requestLock);
                    }
                    else
                    {
                        ReturnLockMismatch(context.Response, storedLock);
                        return;
                    }
                }
                else
                {
                    // With no stored lock this operation answers 404 rather than 409.
                    Helper.log($"Wopi > HandleUnlockAndRelockRequest : file unknown");

                    ReturnFileUnknown(context.Response);
                    return;
                }
            }
            catch (Exception e)
			{
				Helper.log($"Wopi > HandleUnlockAndRelockRequest :, Exception {e.Message}{Environment.NewLine}{e.StackTrace}");
			}
			ReturnSuccess(context.Response);
        }

        /// <summary>
        /// CheckEcosystem answers with an empty JSON object and 200.
        /// </summary>
        private void HandleCheckEcosystemRequest(HttpContext context)
        {
            context.Response.Write("{}");
            context.Response.ContentType = "application/json";
            ReturnSuccess(context.Response);
        }

        /// <summary>
        /// Answers the root container pointer: a container URL for the vault GUID with its own
        /// temporary token, named after the current vault. Any exception becomes 500 with its
        /// message.
        /// </summary>
        private void HandleGetRootContainerRequest(HttpContext context, WopiRequest requestData)
        {
            SessionHandler sessHandler = RestHandler.Acquire<SessionHandler>(System.Web.HttpContext.Current);
            try
            {
                String endpointUrl = requestData.VaultGUID.ToString();
                Dictionary<string, object> tokenData = GetTokenRequestData(context.Request, requestData);
                // The root container URL is the request's ServerAddress followed by
                // /wopi.ashx/containers/ and the vault GUID.
                tokenData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + ContainersRequestPath + endpointUrl);

                string tokenString = JsonConvert.SerializeObject(tokenData);

                // The token data, serialized to JSON, is exchanged for a temporary token that is
                // appended as access_token, so each pointer URL carries its own credentials and
                // expiry.
                string tempToken = (string)sessHandler.GetTempAuthenticationToken(tokenString);

                ContainerOperationResponse containerOperationResponse = new ContainerOperationResponse()
                {
                    ContainerPointer = new ContainerPointer(),
                    ContainerInfo = new ContainerInfo()
                };
                containerOperationResponse.ContainerPointer.Url = tokenData["EndpointURL"]?.ToString() + "?access_token=" + tempToken;
                containerOperationResponse.ContainerPointer.Name = sessHandler.GetVault().Name;
                

                containerOperationResponse.ContainerInfo.Name = sessHandler.GetVault().Name;
                containerOperationResponse.ContainerInfo.LicenseCheckForEditIsEnabled = true;
                
                containerOperationResponse.ContainerInfo.IsEduUser = false;

                var jsonSerializerSettings = new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                var serializedConInfo = JsonConvert.SerializeObject(containerOperationResponse, jsonSerializerSettings);
                context.Response.Write(serializedConInfo);
                context.Response.ContentType = "application/json";

                ReturnSuccess(context.Response);

            }
            catch (Exception e)
            {
                ReturnServerError(context.Response, e.Message);
            }
        }

        /// <summary>
        /// Answers CheckContainerInfo: the container's display name and whether the user may create
        /// a child file in it. A request without objVer describes a view, one with objVer describes
        /// an object; authorization failures become 404 and other errors 500.
        /// </summary>
        private void HandleCheckContainerinfoRequest(HttpContext context, WopiRequest requestData)
        {
            ViewHandler viewHandler = RestHandler.Acquire<ViewHandler>(System.Web.HttpContext.Current);
            ObjectHandler objHandler = RestHandler.Acquire<ObjectHandler>(System.Web.HttpContext.Current);
            SessionHandler sessHandler = RestHandler.Acquire<SessionHandler>(System.Web.HttpContext.Current);
            StructureHandler structureHandler = RestHandler.Acquire<StructureHandler>(System.Web.HttpContext.Current);
            try
            {
                var conInfo = new ContainerInfo();
                // Creation rights start from whether the session's license allows modifications
                // and can only be narrowed below.
                bool licenseAllowsCreation = CyviRel.Web.Service.Utils.SessionInfoExtensions.WithSessionInfo(logicContext.Vault, s => s.LicenseAllowsModifications);
                if (requestData.objVer == null)
                {
                    var viewContents = viewHandler.GetViewItems(requestData.RawID);
                    conInfo.Name = sessHandler.GetVault().Name;
                    if(viewContents.viewPathInfos != null)
                        {
                            // A view container is named after the last entry of its view path;
                            // without path infos it keeps the vault name.
                            conInfo.Name = viewContents.viewPathInfos[viewContents.viewPathInfos.Count - 1].ViewName;
                        }
                    if (!CyviRel.Web.Service.Utils.SessionInfoExtensions.WithSessionInfo(logicContext.Vault, s => s.CanCreateObjects))
                    {
                        licenseAllowsCreation = false;
                    }
                }
                else
                {
                    
                    // For an object container the object is read from the first item of its own
                    // contents listing.
                    var objectContents = objHandler.GetMFDContents(requestData.objVer.toMFType());
                    var obj = objectContents.Items[0].ObjectVersion;
                    conInfo.Name = obj.Title;
                    var objtype = structureHandler.GetSingleObjtype(obj.ObjVer.Type.ToString());
                    var perms = objHandler.GetEffectivePermissions(obj.ObjVer.toMFType());
                    // Creation is refused when the user cannot edit the object, its type cannot
                    // hold files, it is checked out to someone else, or it lacks the files
                    // capability flag.
                    if (!perms.CanEdit || !objtype.CanHaveFiles || ((obj.ObjectCheckedOut && !obj.ObjectCheckedOutToThisUser) || (obj.ObjectCapabilityFlags & (MFFlagType)MF_ObjectCapabilityFlags.OBJECT_CAPABILITY_FILES) != (MFFlagType)MF_ObjectCapabilityFlags.OBJECT_CAPABILITY_FILES))
                    {
                        licenseAllowsCreation = false;
                    }
                }

                conInfo.LicenseCheckForEditIsEnabled = true;
                conInfo.IsEduUser = false;
                conInfo.UserCanCreateChildFile = licenseAllowsCreation;



                var jsonSerializerSettings = new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                var serializedConInfo = JsonConvert.SerializeObject(conInfo, jsonSerializerSettings);
                context.Response.Write(serializedConInfo);
                context.Response.ContentType = "application/json";
                ReturnSuccess(context.Response);

            }
            catch (UnauthorizedAccessException e)
            {
                ReturnFileUnknown(context.Response);
            }
            catch (Exception e)
            {
                ReturnServerError(context.Response, e.Message);
            }
        }

        /// <summary>
        /// Answers EnumerateChildContainers: lists a view or an object and turns each item into
        /// either a child container pointer or child file entries, each with its own URL and
        /// temporary token. Authorization failures become 404, other errors 500.
        /// </summary>
        private void HandleEnumerateChildContainersRequest(HttpContext context, WopiRequest requestData)
        {
            SessionHandler sessHandler = RestHandler.Acquire<SessionHandler>(System.Web.HttpContext.Current);
            ViewHandler viewHandler = RestHandler.Acquire<ViewHandler>(System.Web.HttpContext.Current);
            ObjectHandler objHandler = RestHandler.Acquire<ObjectHandler>(System.Web.HttpContext.Current);
            StructureHandler structureHandler = RestHandler.Acquire<StructureHandler>(System.Web.HttpContext.Current);

            try
            {
                FolderContentItems folderContents = null;
                // A view listing comes from the view path in RawID, and ViewPath becomes VaultGUID
                // plus the listing's path (nothing added for '/'); an object listing comes from
                // the object's own contents and ViewPath keeps its earlier value.
                if (requestData.objVer == null)
                {
                    folderContents = viewHandler.GetViewItems(requestData.RawID);
                    requestData.ViewPath = requestData.VaultGUID + (folderContents.Path != "/" ? folderContents.Path : "");
                }
                else
                {
                    folderContents = objHandler.GetMFDContents(requestData.objVer.toMFType());
                }
                ContainerOperationResponse containerOperationResponse = new ContainerOperationResponse();
                containerOperationResponse.ChildContainers = new List<ContainerPointer>();
                containerOperationResponse.ChildFiles = new List<ChildFile>();

                foreach (var folderItem in folderContents.Items)
                {
                    if (folderItem.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypeObjectVersion)
                    {
                        // An object becomes a child container only if its type can have files, it
                        // is not a single-file object, and the listing is not already an object's
                        // contents; in every other case its files are listed as child files.
                        if (structureHandler.GetSingleObjtype(((ObjID)folderItem.ObjectVersion.ObjVer).Type.ToString()).CanHaveFiles && !folderItem.ObjectVersion.SingleFile && !folderContents.IsMFDContents)
                        {
                            var containerPointer = new ContainerPointer();
                            containerPointer.Name = folderItem.ObjectVersion.Title;
                            string objId = null;
                            // Objects whose ID is 0 are identified by 'U' plus the escaped
                            // external repository name and external object ID joined by ':'
                            // instead of a numeric ID.
                            if ((((ObjID)folderItem.ObjectVersion.ObjVer).ID) != 0)
                            {
                                objId = ((ObjID)folderItem.ObjectVersion.ObjVer).ID.ToString();
                            }
                            else
                            {
                                objId = "U" + Uri.EscapeDataString(((ObjID)folderItem.ObjectVersion.ObjVer).ExternalRepositoryName) + ":" + Uri.EscapeDataString(((ObjID)folderItem.ObjectVersion.ObjVer).ExternalRepositoryObjectID);
                            }

                            // For example, VaultGUID 'G', listing path '/V5', type 0 and ID 12
                            // give 'G/V5/0;12', which is URL-encoded into the container URL.
                            var childPath = requestData.VaultGUID + (folderContents.Path != "/" ? folderContents.Path : "");
                            childPath = childPath + "/" + ((ObjID)folderItem.ObjectVersion.ObjVer).Type.ToString() + ";" + objId;
                            var encodedPath = HttpUtility.UrlEncode(childPath);
                            
                            Dictionary<string, object> tokenData = GetTokenRequestData(context.Request, requestData);
                            tokenData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + ContainersRequestPath + encodedPath);
                            tokenData.Add("ObjVer", folderItem.ObjectVersion.ObjVer);
                            tokenData.Add("ViewPath", requestData.ViewPath);
                            string objetTokenString = JsonConvert.SerializeObject(tokenData);
                            string childObjectToken = (string)sessHandler.GetTempAuthenticationToken(objetTokenString);
                            containerPointer.Url = tokenData["EndpointURL"]?.ToString() + "?access_token=" + childObjectToken;

                            containerOperationResponse.ChildContainers.Add(containerPointer);
                        }
                        else
                        {
                            String filterstring = null;
                            List<String> exts = null;
                            // X-WOPI-FileExtensionFilterList is split on commas without trimming,
                            // and each entry is compared case-insensitively with '.' plus the file
                            // extension; so '.docx,.XLSX' keeps 'a.docx' and 'b.xlsx'. Without the
                            // header every file is listed.
                            if (requestData.headers.TryGetValue("X-WOPI-FileExtensionFilterList", out filterstring))
                            {
                                exts = new List<string>(filterstring.Split(','));
                            }
                            foreach (var file in folderItem.ObjectVersion.Files)
                            {
                                if (exts == null || exts.Any(s => s.Equals("." + file.Extension, StringComparison.OrdinalIgnoreCase)))
                                {
                                    var childFile = new ChildFile();
                                    childFile.Name = file.EscapedName;
                                    // Child file Version uses the same milliseconds-since-epoch
                                    // formula as CheckFileInfo, so the two agree for the same
                                    // file.
                                    childFile.Version = (file.ChangeTimeUtc - new DateTime(1970, 1, 1)).TotalMilliseconds.ToString();
                                    childFile.Size = file.Size;
                                    childFile.LastModifiedTime = file.LastModified.ToString("o");

                                    string objId = null;
                                    string fileId = null;
                                    if ((((ObjID)folderItem.ObjectVersion.ObjVer).ID) != 0)
                                    {
                                        objId = ((ObjID)folderItem.ObjectVersion.ObjVer).ID.ToString();
                                        fileId = ((FileVer)file).IdAsString();
                                    }
                                    else
                                    {
                                        objId = "U" + Uri.EscapeDataString(((ObjID)folderItem.ObjectVersion.ObjVer).ExternalRepositoryName) + ":" + Uri.EscapeDataString(((ObjID)folderItem.ObjectVersion.ObjVer).ExternalRepositoryObjectID);
                                        fileId = "U" + Uri.EscapeDataString(((FileVer)file).ExternalRepositoryFileID);
                                    }

                                    // File URLs use 'type;object;file' with no vault or view
                                    // prefix, for example '0;12;34';
                                    // HandleGetNewAccessTokenRequest splits the same format back
                                    // on ';'.
                                    string childPath = ((ObjID)folderItem.ObjectVersion.ObjVer).Type.ToString() + ";" + objId + ";" + fileId;
                                    childPath = HttpUtility.UrlEncode(childPath);

                                    Dictionary<string, object> tokenData = GetTokenRequestData(context.Request, requestData);
                                    tokenData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + FilesRequestPath + childPath);
                                    tokenData.Add("ObjVer", folderItem.ObjectVersion.ObjVer);
                                    tokenData.Add("fileObj", file);
                                    tokenData.Add("ViewPath", requestData.ViewPath);
                                    string objetTokenString = JsonConvert.SerializeObject(tokenData);
                                    string childObjectToken = (string)sessHandler.GetTempAuthenticationToken(objetTokenString);
                                    childFile.Url = tokenData["EndpointURL"]?.ToString() + "?access_token=" + childObjectToken;
                                    containerOperationResponse.ChildFiles.Add(childFile);
                                }
                            }
                        }
                    }
                    else if (folderItem.FolderContentItemType != MFFolderContentItemType.MFFolderContentItemTypeUnknown)    //Should be one of view, external view, index, property
                    {
                        var viewPointer = new ContainerPointer();
                        string encodedPath = null;
                        string path = requestData.VaultGUID + (folderContents.Path != "/" ? folderContents.Path : "");
                        if (folderItem.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypeViewFolder)
                        {
                            viewPointer.Name = folderItem.View.Name;
                            path = path + "/V" + folderItem.View.ID;
                            encodedPath = HttpUtility.UrlEncode(path);
                        }
                        else if (folderItem.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypeExternalView)
                        {
                            viewPointer.Name = folderItem.ExternalView.DisplayName;
                            path = path + "/U" + Uri.EscapeDataString(folderItem.ExternalView.ExternalRepositoryName) + ":" + Uri.EscapeDataString(folderItem.ExternalView.ID);
                            encodedPath = HttpUtility.UrlEncode(path);
                        }
                        else if (folderItem.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypePropertyFolder)
                        {
                            viewPointer.Name = folderItem.PropertyFolder.DisplayValue;
                            // A property folder segment is the character mapped from its data type
                            // followed by its serialized value.
                            path = path + "/" + ((DataTypeCharMapping.GetDataType(folderItem.PropertyFolder.DataType)).ToString()) + folderItem.PropertyFolder.SerializedValue;
                            encodedPath = HttpUtility.UrlEncode(path);
                        }
                        else if (folderItem.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypeTraditionalFolder)
                        {
                            viewPointer.Name = folderItem.TraditionalFolder.DisplayValue;
                            path = path + "/Y" + folderItem.TraditionalFolder.Item;
                            encodedPath = HttpUtility.UrlEncode(path);
                        }
                        Dictionary<string, object> tokenData = GetTokenRequestData(context.Request, requestData);
                        tokenData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + ContainersRequestPath + encodedPath);
                        string tokenDataString = JsonConvert.SerializeObject(tokenData);
                        string folderAccessToken = (string)sessHandler.GetTempAuthenticationToken(tokenDataString);
                        viewPointer.Url = tokenData["EndpointURL"]?.ToString() + "?access_token=" + folderAccessToken;
                        containerOperationResponse.ChildContainers.Add(viewPointer);
                    }
                }

                var jsonSerializerSettings = new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                var serialized = JsonConvert.SerializeObject(containerOperationResponse, jsonSerializerSettings);
                context.Response.Write(serialized);
                context.Response.ContentType = "application/json";

                ReturnSuccess(context.Response);

            }
            catch (UnauthorizedAccessException e)
            {
                ReturnFileUnknown(context.Response);
            }
            catch (Exception e)
            {
                ReturnServerError(context.Response, e.Message);
            }
        }

        /// <summary>
        /// Answers ancestry for a container or a file, listing pointers root first. With a parent
        /// view path it lists the vault root, each view on the path, and for files the containing
        /// multi-file object; without one it builds a path for the file's object from its ID or
        /// external repository. Authorization failures become 404, other errors 500.
        /// </summary>
        private void HandleEnumerateAncestorsRequest(HttpContext context, WopiRequest requestData)
        {
            SessionHandler sessHandler = RestHandler.Acquire<SessionHandler>(System.Web.HttpContext.Current);
            ViewHandler viewHandler = RestHandler.Acquire<ViewHandler>(System.Web.HttpContext.Current);
            ObjectHandler objHandler = RestHandler.Acquire<ObjectHandler>(System.Web.HttpContext.Current);
            try
            {
                String parentViewPath = null;
                // For container ancestry the parent is RawID up to its last '/', or '/' when it
                // has none, and empty for an empty RawID; for example 'V5/V7' gives 'V5'.
                if (requestData.Type == RequestType.GetContainerAncestors)
                {
                    if (requestData.RawID.Length > 0)
                    {
                        int indexOfLast = requestData.RawID.LastIndexOf('/');
                        parentViewPath = (indexOfLast != -1) ? requestData.RawID.Remove(indexOfLast) : "/";
                    }
                    else
                    {
                        parentViewPath = "";
                    }
                    

                }
                else if (requestData.ViewPath != null)
                {
                    // For file ancestry the parent path is ViewPath without its first
                    // '/'-separated segment; for example 'G/V5' gives 'V5'.
                    parentViewPath = requestData.ViewPath.Substring(requestData.ViewPath.IndexOf('/') + 1);

                }

                ContainerOperationResponse containerOperationResponse = new ContainerOperationResponse();
                containerOperationResponse.AncestorsWithRootFirst = new List<ContainerPointer>();
                // A non-empty parent path starts with a pointer to the vault root, then adds one
                // pointer per view path entry returned for that path; the '/' and '' cases give no
                // ancestors here.
                if (parentViewPath != null && parentViewPath.Length > 0)
                {

                    FolderContentItems folderContents = viewHandler.GetViewItems(parentViewPath);
                    ContainerPointer rootPointer = new ContainerPointer();
                    rootPointer.Name = sessHandler.GetVault().Name;
                    string data = requestData.VaultGUID.ToString();
                    Dictionary<string, object> rootData = GetTokenRequestData(context.Request, requestData);
                    rootData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + ContainersRequestPath + data);
                    string rootTokenString = JsonConvert.SerializeObject(rootData);
                    string rootAccessToken = (string)sessHandler.GetTempAuthenticationToken(rootTokenString);
                    rootPointer.Url = rootData["EndpointURL"]?.ToString() + "?access_token=" + rootAccessToken;
                    containerOperationResponse.AncestorsWithRootFirst.Add(rootPointer);
                    
                    foreach (var viewPathInfo in folderContents.viewPathInfos)
                    {
                        rootPointer = new ContainerPointer();
                        rootPointer.Name = viewPathInfo.ViewName;
                        // Each view pointer's path is the vault GUID directly followed by that
                        // entry's ViewID, URL-encoded.
                        data = HttpUtility.UrlEncode(requestData.VaultGUID + viewPathInfo.ViewID);
                        rootData = GetTokenRequestData(context.Request, requestData);
                        rootData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + ContainersRequestPath + data);
                        rootTokenString = JsonConvert.SerializeObject(rootData);
                        rootAccessToken = (string)sessHandler.GetTempAuthenticationToken(rootTokenString);
                        rootPointer.Url = rootData["EndpointURL"]?.ToString() + "?access_token=" + rootAccessToken;
                        containerOperationResponse.AncestorsWithRootFirst.Add(rootPointer);

                    }
                    // For file ancestry, a file inside a multi-file object also gets a pointer to
                    // that object, built from ViewPath plus 'type;id'.
                    if (requestData.Type == RequestType.EnumerateAncestors)
                    {
                        FolderContentItems contents = objHandler.GetMFDContents(requestData.objVer.toMFType());
                        FolderContentItem objFolderItem = contents.Items[0];
                        if (!objFolderItem.ObjectVersion.SingleFile)
                        {
                            rootPointer = new ContainerPointer();
                            rootPointer.Name = objFolderItem.ObjectVersion.Title;
                            string obJId = null;
                            if ((((ObjID)objFolderItem.ObjectVersion.ObjVer).ID) != 0)
                            {
                                obJId = ((ObjID)objFolderItem.ObjectVersion.ObjVer).ID.ToString();
                            }
                            else
                            {
                                obJId = "U" + Uri.EscapeDataString(((ObjID)objFolderItem.ObjectVersion.ObjVer).ExternalRepositoryName) + ":" + Uri.EscapeDataString(((ObjID)objFolderItem.ObjectVersion.ObjVer).ExternalRepositoryObjectID);
                            }

                            parentViewPath = requestData.ViewPath + "/" + ((ObjID)objFolderItem.ObjectVersion.ObjVer).Type.ToString() + ";" + obJId;
                            data = HttpUtility.UrlEncode(parentViewPath);
                            rootData = GetTokenRequestData(context.Request, requestData);
                            rootData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + ContainersRequestPath + data);
                            rootData.Add("ObjVer", objFolderItem.ObjectVersion.ObjVer);
                            rootData.Add("ViewPath", requestData.ViewPath);
                            rootTokenString = JsonConvert.SerializeObject(rootData);
                            rootAccessToken = (string)sessHandler.GetTempAuthenticationToken(rootTokenString);
                            rootPointer.Url = rootData["EndpointURL"]?.ToString() + "?access_token=" + rootAccessToken;
                            containerOperationResponse.AncestorsWithRootFirst.Add(rootPointer);
                        }
                    }
                }
                else if (parentViewPath == null)
                {

                    FolderContentItems contents = objHandler.GetMFDContents(requestData.objVer.toMFType());
                    FolderContentItem objFolderItem = contents.Items[0];
                    String resolvedViewPath = "";
                    // For an object with a numeric ID, a fixed chain is built. For type 0, ID 1234
                    // and vault G the names are vault name, 'ID2', G, '0', '1', '1234', 'L', 'L',
                    // and the cumulative paths run 'G', 'G/V12', 'G/V12/TG', 'G/V12/TG/I0',
                    // 'G/V12/TG/I0/I1', then '…/I1234', '…/L1', '…/L1/L1'; the third segment is ID
                    // integer-divided by 1000.
                    if ((((ObjID)objFolderItem.ObjectVersion.ObjVer).ID) != 0)      //View Document Shortcut : V12/T<vault>/I<type>/I<digit1>/I<digits1,3>/L/L
                    {
                        List<String> viewNameItems = new List<string>();
                        List<String> viewPathItems = new List<string>();
                        viewNameItems.Add(sessHandler.GetVault().Name);
                        viewPathItems.Add(requestData.VaultGUID.ToString());
                        viewNameItems.Add("ID2");
                        viewPathItems.Add("/V12");

                        String guid = requestData.VaultGUID.ToString();
                        viewNameItems.Add(guid);
                        viewPathItems.Add("/T" + guid);
                        var objtype = ((ObjID)requestData.objVer).Type.ToString();
                        viewNameItems.Add(objtype);
                        viewPathItems.Add("/I" + objtype);

                        var d3 = ((ObjID)requestData.objVer).ID / 1000;
                        var digit3 = d3.ToString();
                        viewNameItems.Add(digit3);
                        viewPathItems.Add("/I" + digit3);

                        var digits1_3 = ((ObjID)requestData.objVer).ID.ToString();
                        viewNameItems.Add(digits1_3);
                        viewPathItems.Add("/I" + digits1_3);

                        viewNameItems.Add("L");
                        viewPathItems.Add("/L1");

                        viewNameItems.Add("L");
                        viewPathItems.Add("/L1");
                        for (var i = 0; i < viewNameItems.Count; i++)
                        {
                            ContainerPointer rootPointer = new ContainerPointer();
                            rootPointer.Name = viewNameItems[i];
                            resolvedViewPath += viewPathItems[i];
                            string encodedPath = HttpUtility.UrlEncode(resolvedViewPath);
                            Dictionary<string, object> rootData = GetTokenRequestData(context.Request, requestData);
                            rootData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + ContainersRequestPath + encodedPath);
                            rootData.Add("ViewPath", resolvedViewPath);
                            string rootTokenString = JsonConvert.SerializeObject(rootData);
                            string rootAccessToken = (string)sessHandler.GetTempAuthenticationToken(rootTokenString);
                            rootPointer.Url = rootData["EndpointURL"]?.ToString() + "?access_token=" + rootAccessToken;
                            containerOperationResponse.AncestorsWithRootFirst.Add(rootPointer);
                        }
                    }
                    else
                    {
                        // External objects are reached through an external view. The repository
                        // and object come from property 103 when it can be read; if that read
                        // throws, the repository name comes from property 102 and the view ID from
                        // the root external view of the same repository.
                        PropertyValue idProp = null;
                        try   //No index32, exception will be thrown
                        {
                            idProp = objHandler.GetSinglePropertyValue(objFolderItem.ObjectVersion.ObjVer.toMFType(), "103");
                        }
                        catch(Exception e) {

                        }
                        String extRepoName = null;
                        String extRepoId = null;
                        if (idProp != null)
                        {
                            extRepoName = idProp.TypedValue.Lookup.ExternalRepositoryName;
                            extRepoId = idProp.TypedValue.Lookup.ExternalRepositoryObjectID;
                        }
                        else
                        {
                            extRepoName = objHandler.GetSinglePropertyValue(objFolderItem.ObjectVersion.ObjVer.toMFType(), "102").TypedValue.Lookup.ExternalRepositoryName;
                            var childViewItems = viewHandler.GetViewItems("");
                            foreach (var rootItem in childViewItems.Items)
                            {
                                if (rootItem.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypeExternalView && rootItem.ExternalView.ExternalRepositoryName == extRepoName)
                                {
                                    extRepoName = rootItem.ExternalView.ExternalRepositoryName;
                                    extRepoId = rootItem.ExternalView.ID;
                                }
                            }
                        }

                        // The external view segment follows the same 'U' + escaped name + ':' +
                        // escaped ID pattern as external objects; its display name names the
                        // pointer.
                        String externalViewPath = "U" + Uri.EscapeDataString(extRepoName) + ":" + Uri.EscapeDataString(extRepoId);
                        ExternalView objView = (ExternalView)((Union)viewHandler.GetView(externalViewPath)).Value;
                        ContainerPointer rootPointer = new ContainerPointer();
                        rootPointer.Name = objView.DisplayName;

                        string encodedPath = HttpUtility.UrlEncode(requestData.VaultGUID + "/" + externalViewPath);
                        Dictionary<string, object> rootData = GetTokenRequestData(context.Request, requestData);
                        rootData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + ContainersRequestPath + encodedPath);
                        rootData.Add("ViewPath", encodedPath);
                        string rootTokenString = JsonConvert.SerializeObject(rootData);
                        string rootAccessToken = (string)sessHandler.GetTempAuthenticationToken(rootTokenString);
                        rootPointer.Url = rootData["EndpointURL"]?.ToString() + "?access_token=" + rootAccessToken;

                        containerOperationResponse.AncestorsWithRootFirst.Add(rootPointer);

                    }
                    // In this branch too, a multi-file object gets its own pointer after the path
                    // pointers, built from resolvedViewPath plus 'type;id'; for external objects
                    // resolvedViewPath stays empty.
                    if (!objFolderItem.ObjectVersion.SingleFile)
                    {
                        ContainerPointer rootPointer = new ContainerPointer();
                        rootPointer.Name = objFolderItem.ObjectVersion.Title;
                        string objId = null;
                        if ((((ObjID)objFolderItem.ObjectVersion.ObjVer).ID) != 0)
                        {
                            objId = ((ObjID)objFolderItem.ObjectVersion.ObjVer).ID.ToString();
                        }
                        else
                        {
                            objId = "U" + Uri.EscapeDataString(((ObjID)objFolderItem.ObjectVersion.ObjVer).ExternalRepositoryName) + ":" + Uri.EscapeDataString(((ObjID)objFolderItem.ObjectVersion.ObjVer).ExternalRepositoryObjectID);
                        }

                        parentViewPath = resolvedViewPath + "/" + ((ObjID)objFolderItem.ObjectVersion.ObjVer).Type.ToString() + ";" + objId;
                        String encodedPath = HttpUtility.UrlEncode(parentViewPath);
                        Dictionary<string, object> rootData = GetTokenRequestData(context.Request, requestData);
                        rootData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + ContainersRequestPath + encodedPath);
                        rootData.Add("ObjVer", objFolderItem.ObjectVersion.ObjVer);
                        rootData.Add("ViewPath", resolvedViewPath);
                        String rootTokenString = JsonConvert.SerializeObject(rootData);
                        String rootAccessToken = (string)sessHandler.GetTempAuthenticationToken(rootTokenString);
                        rootPointer.Url = rootData["EndpointURL"]?.ToString() + "?access_token=" + rootAccessToken;
                        containerOperationResponse.AncestorsWithRootFirst.Add(rootPointer);
                    }
                }


                var jsonSerializerSettings = new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                var serialized = JsonConvert.SerializeObject(containerOperationResponse, jsonSerializerSettings);
                context.Response.Write(serialized);
                context.Response.ContentType = "application/json";

                ReturnSuccess(context.Response);

            }
            catch (UnauthorizedAccessException e)
            {
                ReturnFileUnknown(context.Response);
            }
            catch (Exception e)
            {
                ReturnServerError(context.Response, e.Message);
            }
        }

        /// <summary>
        /// Answers a bootstrapper GET: picks a vault, logs in, and returns the ecosystem URL with a
        /// new temporary token plus the user's id, sign-in name and display name. When no vault can
        /// be picked an ArgumentException is raised, which the general catch answers with 500.
        /// </summary>
        private void HandleBootstrapRequest(HttpContext context, WopiRequest requestData)
        {
            SessionHandler sessHandler = RestHandler.Acquire<SessionHandler>(System.Web.HttpContext.Current);
            try
            {
                Vault[] vaults = sessHandler.GetVaults();
                // A single available vault is used directly; otherwise the first vault whose DNS
                // names contain the X-ServerAddress header value is chosen.
                var vault = vaults.Count()==1 ? vaults[0] : null;
                if(vault == null)
                {
                    String serverAddress = null;
                    requestData.headers.TryGetValue("X-ServerAddress", out serverAddress);
                    foreach(var v in vaults)
                    {
                        if(v.DNSNames.Contains(serverAddress))
                        {
                            vault = v;
                            break;
                        }
                    }
                }
                if (vault != null)
                {
                    Vault logedInVault = sessHandler.LogIn(vault);
                    SessionInfo info = sessHandler.GetSessionInfo();
                    string serverAddress = null;
                    requestData.headers.TryGetValue("X-ServerAddress", out serverAddress);
                    requestData.ServerAddress = serverAddress;
                    // Braces are stripped from the vault GUID, so '{ABC}' becomes 'ABC' in later
                    // token data and URLs.
                    requestData.VaultGUID = logedInVault.GUID.Replace("{","").Replace("}","");

                    Dictionary<string, object> tokenData = GetTokenRequestData(context.Request, requestData);
                    tokenData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + EcosystemRequestPath);
                    string tokenString = JsonConvert.SerializeObject(tokenData);
                    string accessToken = (string)sessHandler.GetTempAuthenticationToken(tokenString);

                    var bootstrap = new BootstrapResponse()
                    {
                        Bootstrap = new BootstrapData()
                    };
                    bootstrap.Bootstrap.EcosystemUrl = tokenData["EndpointURL"]?.ToString() + "?access_token=" + accessToken;
                    bootstrap.Bootstrap.UserId = info.UserID.ToString();
                    bootstrap.Bootstrap.SignInName = info.AccountName;
                    // A null full name is sent as an empty string.
                    bootstrap.Bootstrap.UserFriendlyName = info.FullName != null ? info.FullName : "" ;
                    

                    var jsonSerializerSettings = new JsonSerializerSettings()
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };
                    var serialized = JsonConvert.SerializeObject(bootstrap, jsonSerializerSettings);
                    context.Response.Write(serialized);
                    context.Response.ContentType = "application/json";

                    ReturnSuccess(context.Response);


                }
                else
                {
                    throw (new ArgumentException());
                }
            }
            catch (UnauthorizedAccessException e)
            {
                ReturnFileUnknown(context.Response);
            }
            catch (Exception e)
            {
                ReturnServerError(context.Response, e.Message);
            }
        }

        /// <summary>
        /// Answers GET_NEW_ACCESS_TOKEN: picks and logs into a vault as in bootstrap, returns a new
        /// ecosystem URL, and issues a second token bound to the resource named by X-WOPI-WopiSrc,
        /// along with that token's expiry.
        /// </summary>
        private void HandleGetNewAccessTokenRequest(HttpContext context, WopiRequest requestData)
        {
            SessionHandler sessHandler = RestHandler.Acquire<SessionHandler>(System.Web.HttpContext.Current);
            FileHandler fileHandler = RestHandler.Acquire<FileHandler>(System.Web.HttpContext.Current);
            try
            {
                Vault[] vaults = sessHandler.GetVaults();
                var vault = vaults.Count() == 1 ? vaults[0] : null;
                if (vault == null)
                {
                    String serverAddress = null;
                    requestData.headers.TryGetValue("X-ServerAddress", out serverAddress);
                    foreach (var v in vaults)
                    {
                        if (v.DNSNames.Contains(serverAddress))
                        {
                            vault = v;
                            break;
                        }
                    }
                }
                if (vault != null)
                {
                    Vault logedInVault = sessHandler.LogIn(vault);
                    SessionInfo info = sessHandler.GetSessionInfo();
                    string serverAddress = null;
                    requestData.headers.TryGetValue("X-ServerAddress", out serverAddress);
                    requestData.ServerAddress = serverAddress;
                    requestData.VaultGUID = logedInVault.GUID.Replace("{", "").Replace("}","");

                    Dictionary<string, object> tokenData = GetTokenRequestData(context.Request, requestData);
                    tokenData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + EcosystemRequestPath);
                    string tokenString = JsonConvert.SerializeObject(tokenData);
                    string accessToken = (string)sessHandler.GetTempAuthenticationToken(tokenString);

                    var bootstrap = new BootstrapResponse();
                    bootstrap.Bootstrap = new BootstrapData();
                    bootstrap.AccessTokenInfo = new AccessTokenData();
                    bootstrap.Bootstrap.EcosystemUrl = tokenData["EndpointURL"]?.ToString() + "?access_token=" + accessToken;
                    bootstrap.Bootstrap.UserId = info.UserID.ToString();
                    bootstrap.Bootstrap.SignInName = info.AccountName;
                    bootstrap.Bootstrap.UserFriendlyName = info.FullName;
                    string wopiSrc = null;
                    requestData.headers.TryGetValue("X-WOPI-WopiSrc", out wopiSrc);
                    // The resource path is the WopiSrc text after wopi.ashx with a leading slash
                    // dropped, and is then matched against files/ or treated as a container.
                    string wopiResourceEndPoint = wopiSrc.Substring(wopiSrc.IndexOf(WopiPath) + WopiPath.Length);
                    if (wopiResourceEndPoint.StartsWith("/"))
                        wopiResourceEndPoint = wopiResourceEndPoint.Substring(1);
                    if (wopiResourceEndPoint.StartsWith(FilesRequestPath))
                    {
                        // A file WopiSrc decodes to 'type;object;file'; for example
                        // 'wopi.ashx/files/0%3B12%3B34' gives '0;12;34', resolved to the latest
                        // version of object 12 of type 0 and its file 34.
                        var path = HttpUtility.UrlDecode(wopiResourceEndPoint.Substring(FilesRequestPath.Length)).Split(';');
                        var objVer = fileHandler.Parser.GetObjVer(path[0], path[1], "latest");
                        var file = fileHandler.GetFileInfo(objVer, path[2]);

                        tokenData = GetTokenRequestData(context.Request, requestData);
                        tokenData.Add("EndpointURL", wopiSrc);
                        tokenData.Add("ObjVer", new ObjVer(objVer));
                        tokenData.Add("fileObj", file);
                    }
                    else
                    {
                        tokenData = GetTokenRequestData(context.Request, requestData);
                        tokenData.Add("EndpointURL", wopiSrc);

                        // A container WopiSrc decodes and splits on '/'; when there are several
                        // segments and the last starts with a digit, that segment is read as
                        // 'type;id' at the latest version. For example 'G/0;12' adds an ObjVer for
                        // type 0, ID 12.
                        var path = HttpUtility.UrlDecode(wopiResourceEndPoint.Substring(ContainersRequestPath.Length)).Split('/');
                        if (path.Count() > 1 && Regex.IsMatch(path.Last(), @"^\d"))
                        {
                            var objectId = path.Last().Split(';');
                            var objVer = fileHandler.Parser.GetObjVer(objectId[0], objectId[1], "latest");
                            tokenData.Add("ObjVer", new ObjVer(objVer));
                        }
                    }
                    tokenString = JsonConvert.SerializeObject(tokenData);
                    accessToken = (string)sessHandler.GetTempAuthenticationToken(tokenString);

                    bootstrap.AccessTokenInfo.AccessToken = accessToken;
                    // The expiry stored by GetTokenRequestData is a long in milliseconds since the
                    // Unix epoch, so the cast reads it back unchanged.
                    bootstrap.AccessTokenInfo.AccessTokenExpiry = (long)tokenData["AccessTokenExpiry"];

                    var jsonSerializerSettings = new JsonSerializerSettings()
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };
                    var serialized = JsonConvert.SerializeObject(bootstrap, jsonSerializerSettings);
                    context.Response.Write(serialized);
                    context.Response.ContentType = "application/json";

                    ReturnSuccess(context.Response);


                }
                else
                {
                    throw (new ArgumentException());
                }
            }
            catch (UnauthorizedAccessException e)
            {
                ReturnFileUnknown(context.Response);
            }
            catch (Exception e)
            {
                ReturnServerError(context.Response, e.Message);
            }
        }

        /// <summary>
        /// Answers the ecosystem pointer for files and containers with the ecosystem URL and a
        /// fresh temporary token; any exception becomes 500.
        /// </summary>
        private void HandleGetEcosystemRequest(HttpContext context, WopiRequest requestData)
        {
            SessionHandler sessHandler = RestHandler.Acquire<SessionHandler>(System.Web.HttpContext.Current);
            try
            {
                var ecosystem = new EcosystemResponse();
                Dictionary<string, object> tokenData = GetTokenRequestData(context.Request, requestData);
                tokenData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + EcosystemRequestPath);
                string tokenString = JsonConvert.SerializeObject(tokenData);
                string accessToken = (string)sessHandler.GetTempAuthenticationToken(tokenString);
                ecosystem.Url = tokenData["EndpointURL"]?.ToString() + "?access_token=" + accessToken;

                var jsonSerializerSettings = new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                var serialized = JsonConvert.SerializeObject(ecosystem, jsonSerializerSettings);
                context.Response.Write(serialized);
                context.Response.ContentType = "application/json";

                ReturnSuccess(context.Response);


            }
            catch (Exception e)
            {
                ReturnServerError(context.Response, e.Message);
            }
        }
        /// <summary>
        /// Answers CREATE_CHILD_FILE: adds an empty file to an existing object, or creates a new
        /// single-file object in the current view, and returns its name and URL with a temporary
        /// token. Name clashes without overwrite give 409, authorization failures 404,
        /// unimplemented paths 501, other errors 500.
        /// </summary>
        private void HandleCreateChildFileRequest(HttpContext context, WopiRequest requestData)
        {
            SessionHandler sessHandler = RestHandler.Acquire<SessionHandler>(System.Web.HttpContext.Current);
            ViewHandler viewHandler = RestHandler.Acquire<ViewHandler>(System.Web.HttpContext.Current);
            ObjectHandler objHandler = RestHandler.Acquire<ObjectHandler>(System.Web.HttpContext.Current);
            FileHandler fileHandler = RestHandler.Acquire<FileHandler>(System.Web.HttpContext.Current);
            StructureHandler structureHandler = RestHandler.Acquire<StructureHandler>(System.Web.HttpContext.Current);

            try
            {

                String suggestedName = null;
                bool suggested = false;
                String overwrite = null;
                // X-WOPI-SuggestedTarget wins over X-WOPI-RelativeTarget. A suggested name that is
                // only an extension gets 'Document' in front, so '.docx' becomes 'Document.docx';
                // the overwrite flag is only read with a relative target and is lowercased.
                if (requestData.headers.TryGetValue("X-WOPI-SuggestedTarget", out suggestedName))
                {
                    
                   if(suggestedName.StartsWith("."))
                        suggestedName = "Document" + suggestedName;
                    suggested = true;
                    
                }
                else if (requestData.headers.TryGetValue("X-WOPI-RelativeTarget", out suggestedName) && requestData.headers.TryGetValue("X-WOPI-OverwriteRelativeTarget", out overwrite))
                {
                    overwrite = overwrite.ToLower();
                }
                ObjVer folderObjVer = null;
                bool createNewObject = true;
                bool singleFileObject = false;
                // Inside an object container, the object's version is set to -1 before it is
                // fetched, and the returned ObjVer becomes the target for the new file.
                if(requestData.objVer!=null)
                {
                    folderObjVer = requestData.objVer;
                    folderObjVer.Version = -1;
                    folderObjVer = ((ObjectVersion)objHandler.GetObject(folderObjVer.toMFType())).ObjVer;
                }
                else if(overwrite=="true")    //create a new object holding the file in the current view
                {
                    Int32 propertyDefId = 0;
                    String folderPath = "/" + requestData.RawID;
                    List<PropertyValue> viewProps = new List<PropertyValue>();
                    try
                    {
                        // View properties of '/' plus RawID are read for type 0; if that read
                        // throws the list stays empty and the class is chosen below.
                        viewProps = new List<PropertyValue>(viewHandler.GetViewProperties(folderPath,propertyDefId.ToString()));

                    }
                    catch (Exception ex)
                    {
                        // Indexes on class isn't supported
                    }
                    int classId = 0;
                    bool hasClassProp = false;
                    foreach (var prop in viewProps)
                    {
                        if (prop.PropertyDef == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass)
                        {
                            hasClassProp = true;
                            classId = prop.TypedValue.Lookup.Item;
                            break;
                        }
                    }
                    var objTypeClasses = structureHandler.GetObjtypeClasses(propertyDefId.ToString());
                    ObjectClass objClass = null;
                    foreach(var oCls in objTypeClasses)
                    {
                        // A class given by the view is used when present in the type's classes,
                        // otherwise the default class; when the view's class is not among them the
                        // default class is used instead.
                        if(hasClassProp ? oCls.ID == classId : oCls.DefaultClass)
                        {
                            objClass = oCls;
                            break;
                        }
                    }
                    if(objClass == null)
                        objClass = objTypeClasses.FirstOrDefault(c => c.DefaultClass);
                    // Without a class property from the view, the chosen class is added as the
                    // class property value.
                    if(!hasClassProp)
                    {
                        CyviRelAPI.PropertyValue classProp = new PropertyValueClass();
                        classProp.PropertyDef = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass;
                        Lookup cls = new LookupClass();
                        cls.Item = objClass.ID;
                        classProp.TypedValue.SetValueToLookup(cls);
                        viewProps.Add(new PropertyValue(classProp));
                    }
                    // The object's name drops the last extension, so 'Report.v2.docx' becomes
                    // 'Report.v2'; a name without a dot is used whole.
                    var targetName = suggestedName.Contains(".") ? suggestedName.Substring(0,suggestedName.LastIndexOf(".")) : suggestedName;
                    var nameProp = new PropertyValueClass();
                    nameProp.PropertyDef = objClass.NamePropertyDef;
                    nameProp.TypedValue.SetValue(GalreNixType.MFDatatypeText,targetName);
                    viewProps.Add(new PropertyValue(nameProp));

                    var objCreationInfo = new CyviRel.Web.Service.Structs.Input.ObjectCreationInfo();
                    objCreationInfo.PropertyValues = viewProps;

                    folderObjVer = objHandler.CreateObject(propertyDefId,objCreationInfo,false).ObjVer;
                    singleFileObject = true;

                }
                else
                {
                    // Otherwise nothing is created: the response carries an empty ObjVer and the
                    // suggested name with no backing file.
                    createNewObject = false;
                }
                ObjectVersion objVer =null;
                ObjectFile objectFile = null;
                {
                    if(createNewObject)
                    {
                        // Work on the target happens inside a checkout scope; the empty file is
                        // added, then the scope is committed before the file info is read.
                        using(var scope = new CheckOutScope(this.logicContext,folderObjVer.toMFType()))
                        {
                            // On a name clash a suggested target silently takes the altered name;
                            // a relative target without overwrite returns the valid name in
                            // X-WOPI-ValidRelativeTarget and raises ArgumentException, answered
                            // with 409; with overwrite the clashing file is deleted first.
                            var validatedTargetName = ValidateFileName(scope.ObjectVersion,suggestedName);
                            if(validatedTargetName!=suggestedName)
                            {
                                if(suggested)
                                {
                                    suggestedName = validatedTargetName;  
                                }
                                else
                                {
                                    if(overwrite == null || overwrite == "false")
                                    {
                                        context.Response.Headers.Add("X-WOPI-ValidRelativeTarget",validatedTargetName);
                                        throw(new ArgumentException());
                                    }
                                    else
                                    {
                                        foreach(CyviRelAPI.ObjectFile file in scope.ObjectVersion.Files)
                                        {
                                            if(file.Title + "." + file.Extension == suggestedName)
                                            {
                                                fileHandler.DeleteFile(scope.ObjectVersion.ObjVer,file.ID.ToString());
                                                break;
                                            }

                                        }
                                    }
                                }
                            }
                            
                            FileVer newFile = fileHandler.AddEmptyFile (scope.ObjectVersion.ObjVer,suggestedName);
                            scope.Commit();
                            var docVer = scope.ObjectVersion;
                            // A newly created object is marked single-file and checked in, so the
                            // returned version reflects the checked-in object.
                            if(singleFileObject)
                            {
                                objHandler.SetSingleFileObject(scope.ObjectVersion.ObjVer,true);
                                docVer = logicContext.Vault.ObjectOperations.CheckIn(docVer.ObjVer);
                            }
                            objVer = new ObjectVersion(docVer);
                            objectFile = fileHandler.GetFileInfo(docVer.ObjVer,newFile.IdAsString());
                        }
                    }
                    else
                    {
                        objVer = new ObjectVersion();
                        objVer.ObjVer = new ObjVer();
                        objectFile = new ObjectFile();
                        objectFile.EscapedName = suggestedName;
                    }
                    

                    var childFileInfo = new ChildFile();
                    childFileInfo.Name = objectFile.EscapedName;
                    // ViewPath is the vault GUID, a '/', and RawID, and is carried in the child
                    // file's token data.
                    requestData.ViewPath = requestData.VaultGUID + "/" + requestData.RawID;

                    string objId = ((ObjID)objVer.ObjVer).ID.ToString();
                    string fileId = ((FileVer)objectFile).IdAsString();

                    // The child file URL uses the same 'type;object;file' format as
                    // EnumerateChildContainers.
                    string childPath = ((ObjID)objVer.ObjVer).Type.ToString() + ";" + objId  + ";" + fileId;
                    var encodedPath = HttpUtility.UrlEncode(childPath);
                    
                    Dictionary<string, object> tokenData = GetTokenRequestData(context.Request, requestData);
                    tokenData.Add("EndpointURL", requestData.ServerAddress + "/wopi.ashx/" + FilesRequestPath + encodedPath);
                    tokenData.Add("ObjVer", objVer.ObjVer);
                    tokenData.Add("fileObj", objectFile);
                    tokenData.Add("ViewPath", requestData.ViewPath);
                    string objetTokenString = JsonConvert.SerializeObject(tokenData);
                    string childObjectToken = (string)sessHandler.GetTempAuthenticationToken(objetTokenString);
                    childFileInfo.Url = tokenData["EndpointURL"]?.ToString() + "?access_token=" + childObjectToken;

                    var jsonSerializerSettings = new JsonSerializerSettings()
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };
                    var serialized = JsonConvert.SerializeObject(childFileInfo, jsonSerializerSettings);
                    context.Response.Write(serialized);
                    context.Response.ContentType = "application/json";
                    ReturnSuccess(context.Response);
                }
            }
            catch (UnauthorizedAccessException e)
            {
                ReturnFileUnknown(context.Response);
            }
            catch (ArgumentException e)
            {
                ReturnConflictError(context.Response);
            }
            catch (NotImplementedException e)
            {
                ReturnUnsupported(context.Response);
            }
            catch (Exception e)
            {
                ReturnServerError(context.Response, e.Message);
            }
        }

        
        


        /// <summary>
        /// Returns filename unchanged when no file of the object has that title-plus-extension,
        /// otherwise inserts '_1' before the last dot and checks again recursively; 'Report.docx'
        /// becomes 'Report_1.docx', then 'Report_1_1.docx' if that also exists. A name without a
        /// dot gets '_1' before its final character, so 'abc' becomes 'ab_1c'.
        /// </summary>
        private static string ValidateFileName(CyviRelAPI.ObjectVersion objectVersion, String filename)
        {
            foreach(CyviRelAPI.ObjectFile file in objectVersion.Files)
            {
                if(file.Title + "." + file.Extension == filename)
                {
                    int extensionPos = filename.LastIndexOf(".");
                    extensionPos = (extensionPos!=-1) ? extensionPos : (filename.Length-1);
                    filename = ValidateFileName(objectVersion,filename.Insert(extensionPos,"_1"));
                    break;
                }
            }
            return filename;
        }

        private static bool ValidateWopiProofKey(HttpRequest request)
        {
            // Bypass Wopi-Proof-Key validation for simplicity
            // In a production environment, WOPI Hosts must validate the request header Wopi-Proof-Key
            // using the base64 encoded public key published by the WOPI discovery endpoint
            // (for more details, see the WOPI documentation)
            // In .NET, it can be validated using the Microsoft.SharePoint.Client.Utilities.WopiProofKeyValidationUtility.ValidateRequest method.
            return true;
        }

        private bool ValidateAccess(HttpRequest request, WopiRequest requestData, bool writeAccessRequired)
        {
            return( !string.IsNullOrWhiteSpace(requestData.AccessToken));
        }

        /// <summary>
        /// Builds the data behind each temporary token: vault GUID, server address, credentials and
        /// expiry. Requests with an Authorization header pass on the computer name, session id and
        /// authorization headers; other requests pass the ASP.NET session cookie value instead.
        /// </summary>
        private Dictionary<string,object> GetTokenRequestData(HttpRequest request, WopiRequest requestData)
        {
            var tokenData = new Dictionary<string, object>();
            tokenData.Add("VaultGUID", requestData.VaultGUID);
            tokenData.Add("ServerAddress", requestData.ServerAddress);
            if (requestData.headers.ContainsKey("Authorization"))
            {
                tokenData.Add("ComputerName", requestData.headers["X-ComputerName"]);
                tokenData.Add("SessionIdentifier", requestData.headers["X-SessionID"]);
                tokenData.Add("Authorization", requestData.headers["Authorization"]);
            }
            else
            {
                tokenData.Add("sessionID", request.Cookies.Get("ASP.NET_SessionId").Value);
            }
            tokenData.Add("AccessTokenExpiry", this.GetAccessTokenExpiryDate(requestData));
            return tokenData;
        }

        /// <summary>
        /// Returns requestData.AccessTokenExpiry when it is not 0; otherwise computes now plus a
        /// timeout, in milliseconds since the Unix epoch in UTC. The vault-level session timeout is
        /// used when it is above 0, then the sessionState timeout from configuration, then 0
        /// minutes; for example a 20-minute timeout gives a value 1,200,000 ms after the current
        /// time.
        /// </summary>
        private long GetAccessTokenExpiryDate(WopiRequest requestData)
        {
            var expiry = requestData.AccessTokenExpiry;
            if(expiry == 0)
            {
                int timeOut = 0;
                SessionStateSection sessionState = (SessionStateSection)System.Configuration.ConfigurationManager.GetSection("system.web/sessionState");
                if(logicContext.Settings!=null)
                {
                    if(logicContext.Settings.VaultLevel.SessionTimeout > 0)
                    {
                        timeOut = logicContext.Settings.VaultLevel.SessionTimeout;
                    } else 
                    if (sessionState!=null)
                    {
                        timeOut = (int)sessionState.Timeout.TotalMinutes;
                    }
                } else 
                if (sessionState!=null)
                {
                    timeOut = (int)sessionState.Timeout.TotalMinutes;
                }
                DateTime future = DateTime.Now.AddMinutes(timeOut);
                
                expiry = (long)(future.ToUniversalTime().Subtract(new DateTime (1970,1,1,0,0,0,DateTimeKind.Utc))).TotalMilliseconds;
            }
            return expiry;
        }

        private static void ReturnSuccess(HttpResponse response)
        {
            ReturnStatus(response, 200, "Success");
        }

        private static void ReturnInvalidToken(HttpResponse response)
        {
            ReturnStatus(response, 401, "Invalid Token");
        }

        private static void ReturnFileUnknown(HttpResponse response)
        {
            ReturnStatus(response, 404, "File Unknown/User Unauthorized");
        }

        /// <summary>
        /// Always sends an X-WOPI-Lock header, empty when the existing lock is null, and adds
        /// X-WOPI-LockFailureReason only for a non-empty reason; the status is 409.
        /// </summary>
        private static void ReturnLockMismatch(HttpResponse response, string existingLock = null, string reason = null)
        {
            string lockValue = existingLock ?? string.Empty;
            Helper.log($"Wopi > ReturnLockMismatch > X-WOPI-Lock: '{lockValue}'");
            response.Headers["X-WOPI-Lock"] = lockValue;
            if (!string.IsNullOrEmpty(reason))
                response.Headers["X-WOPI-LockFailureReason"] = reason;
            ReturnStatus(response, 409, "Lock mismatch/Locked by another interface");
        }
        private static void ReturnConflictError(HttpResponse response)
        {
            ReturnStatus(response, 409, "Conflict");
        }

        /// <summary>
        /// An empty message is replaced by 'Server Error'; handlers pass exception messages here,
        /// which then become the status description.
        /// </summary>
        private static void ReturnServerError(HttpResponse response, String ErrorMessage = "")
        {
            ErrorMessage = ErrorMessage.Length > 0 ? ErrorMessage : "Server Error";
            ReturnStatus(response, 500, ErrorMessage);
        }

        private static void ReturnUnsupported(HttpResponse response)
        {
            ReturnStatus(response, 501, "Unsupported");
        }
        
        /// <summary>
        /// Sets the status code first, then the description, cut to its first 500 characters; an
        /// empty description leaves the default description. Any exception while setting them is
        /// logged and not rethrown, and the status code set first stays in place.
        /// </summary>
        private static void ReturnStatus(HttpResponse response, int code, String description)
        {
            Helper.log($"Wopi > ReturnStatus code : {code} {description ?? "<no description>"}");
            try
            {
                response.StatusCode = code;
                if (description.Length > 0)
                {
                    if (description.Length > 500)
                    {
                        response.StatusDescription = description.Substring(0, 500);
                    }
                    else
                    {
                        response.StatusDescription = description;
                    }
                }
            }
            catch(Exception e)
            {
                Helper.log(e);
            }
            
        }
    }
}
