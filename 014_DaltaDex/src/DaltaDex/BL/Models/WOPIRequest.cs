using DaltaDex.BL.Common;
using DaltaDex.BL.Enums;
using DaltaDex.BL.Services;
using DaltaDex.Helpers;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using System;
using System.Globalization;
using System.Web;

namespace DaltaDex.BL.Models
{
    /// <summary>
    /// A model class containing WOPI request data and operations, it will be used as a global object which will be passed across methods and classes.
    /// </summary>
    public class WOPIRequest
    {
        /// <summary>
        /// One logger shared by every request instance, created once per process.
        /// </summary>
        private readonly static ILogger log = Logging.CreateLogger("WOPIRequest");

        /// <summary>
        /// This code  is responsible for initialization of WOPIRequest
        /// </summary>
        /// <param name="accessToken">Hashed sequence passed as part of the URI</param>
        /// <param name="fileData">File data passed as part of the URI</param>
        /// <param name="httpContext">HttpContext of the current request.</param>
        public WOPIRequest(string accessToken, string fileData, HttpContext httpContext)
        {
            // File data must hold at least one ';' separator, since the vault GUID is always taken
            // from the first segment; an empty token or file data is rejected before any call to
            // the document server.
            if (string.IsNullOrEmpty(accessToken) || string.IsNullOrEmpty(fileData) || fileData.NotContains(";"))
            {
                // The token is masked only when present, so an empty or null token is logged as it
                // is.
                log.LogInformation($"<Access Token> or <File data is missing> - <AccessToken> : <{(string.IsNullOrEmpty(accessToken) ? accessToken : accessToken.ToPartiallyMasked())}>, <FileData> : <{fileData}>");
                throw new Exception("Invalid Access Token or File data");
            }

            log.LogInformation($"<Access Token> : <{accessToken.ToPartiallyMasked()}>, <FileData> : <{fileData}>");

            // Expected layouts are five segments for a container token,
            // vault;objectType;internalId;fileId;tokenType, or shorter for other token types.
            string[] fileDataArray = fileData.Split(';');

            // Only a five-segment value whose last segment equals the container token type selects
            // that type; anything else falls back to the enum default. A non-numeric fifth segment
            // throws a FormatException here, before the unauthorized handling below.
            AccessTokenType = fileDataArray.Length == 5 
                              && Convert.ToInt32(fileDataArray[4]) == Convert.ToInt32(CyviRel.WOPITokenType.WopicontainerToken) 
                                  ? CyviRel.WOPITokenType.WopicontainerToken 
                                  : default(CyviRel.WOPITokenType);

            // The object, internal and file ids are parsed only for container tokens, and
            // getWOPIUserSession reads them, so they must be set before that call.
            if (AccessTokenType == CyviRel.WOPITokenType.WopicontainerToken)
            {
                ObjectType = Convert.ToInt32(fileDataArray[1]);
                InternalId = Convert.ToInt32(fileDataArray[2]);
                FileId = Convert.ToInt32(fileDataArray[3]);
                // Container tokens arrive URL-encoded and must be decoded before being sent to the
                // document server.
                accessToken = accessToken.UrlDecode();

                log.LogInformation($"<Access Token> or <File data after url decode> - <AccessToken> : <{accessToken.ToPartiallyMasked()}>, <FileData> : <{fileData}>");
            }

            // Stays null only if the call throws, and the catch always rethrows, so later code can
            // read it directly.
            CyviRel.GetWOPIUserSessionResponse wopiContainerUserSession = null;

            try
            {
                log.LogInformation($"<Access Token> : <{accessToken.ToPartiallyMasked()}> , <Before getting get wopi user session>");

                // Relies on AccessTokenType and the parsed ids already being set on this instance.
                wopiContainerUserSession = getWOPIUserSession(accessToken: accessToken);

                log.LogInformation($"<Container Access Token> : <{accessToken.ToPartiallyMasked()}>, <User Session Access Token> : <{wopiContainerUserSession.WopiUserSession.WopiUserSessionKey.ToPartiallyMasked()}>");
            }
            catch(Exception ex)
            {
                // Any failure, including a null session in the log line below, becomes a 401 on
                // the response and an UnauthorizedAccessException; the original exception type is
                // not kept.
                BaseService.SetUnauthorizedStatus(httpContext);

                throw new UnauthorizedAccessException(ex.Message);
            }

            HttpContextObject = httpContext;

            // The session key returned by the server replaces the incoming token, with CRLF pairs
            // removed so it can be sent on later as a single-line value.
            AccessToken = wopiContainerUserSession.WopiUserSession.WopiUserSessionKey.Replace("\r\n", string.Empty);

            SharedLinkKey = wopiContainerUserSession.WopiUserSession.WopiAccesskey;

            FileData = fileData;

            IsCoauthor = wopiContainerUserSession.WopiUserSession.IsCoauthor;

            IsSharedFile = wopiContainerUserSession.WopiUserSession.IsSharedFile;

            UserId = wopiContainerUserSession.WopiUserSession.UserAccountId;

            UserName = wopiContainerUserSession.WopiUserSession.UserAccountName;

            MainAppURL = wopiContainerUserSession.WopiUserSession.AdditionalData.MainAppUrl;

            ClientType = wopiContainerUserSession.WopiUserSession.ClientType;

            // The vault GUID is checked only after the session call succeeds, so a bad GUID still
            // costs one round trip to the server.
            VaultGUID = fileDataArray[0].FormattedVaultString();

            if (!Guid.TryParse(VaultGUID, out _))
            {
                log.LogInformation($"Invalid Vault GUID - FileData: {fileData}");

                throw new Exception("Invalid Vault GUID");
            }

            var actionType = wopiContainerUserSession.WopiUserSession.ActionType;

            // Any action other than View or Edit, including an unknown value, maps to CoAuthoring.
            Mode = actionType == CyviRel.WOPIActionType.View ? WOPIMode.Read
                    : actionType == CyviRel.WOPIActionType.Edit ? WOPIMode.Edit
                    : WOPIMode.CoAuthoring;

            CanEdit = wopiContainerUserSession.WopiUserSession.IsEditAllowed;

            string hostUrl = wopiContainerUserSession.WopiUserSession.AdditionalData.HostEditUrl;

            // An empty or missing host URL is stored as an empty string, never null.
            HostUrl = string.IsNullOrEmpty(hostUrl) ? string.Empty : HttpUtility.UrlDecode(hostUrl);

            // Breadcrumb URL and culture are set only for edit or co-authoring, or for web clients
            // in read mode; otherwise both stay null and callers must allow for that.
            if (Mode != WOPIMode.Read || ClientType == CyviRel.ClientType.Web)
            {
                string breadcrumbBrand = wopiContainerUserSession.WopiUserSession.AdditionalData.ReturnUri;

                BreadcrumbBrandUrl = string.IsNullOrEmpty(breadcrumbBrand) ? string.Empty : HttpUtility.UrlDecode(breadcrumbBrand);

                string cultureIdentifier = wopiContainerUserSession.WopiUserSession.AdditionalData.CultureIdentifier;

                // Starts from the invariant culture and is replaced only when an identifier is
                // given; an unknown identifier throws CultureNotFoundException from this
                // constructor.
                CultureInfo = new CultureInfo(string.Empty);

                if (!string.IsNullOrEmpty(cultureIdentifier))
                {
                    CultureInfo = new CultureInfo(cultureIdentifier);
                }
            }
        }

        /// <summary>
        /// CultureInfo for breadcrums
        /// </summary>
        public CultureInfo CultureInfo { get; set; }

        /// <summary>
        /// Breadcrum branding url
        /// </summary>
        public string BreadcrumbBrandUrl { get; set; }

        /// <summary>
        /// Token required for Host Url in operations such as rename, share, copy etc.
        /// </summary>
        public string HostUrl { get; set; }

        /// <summary>
        /// Access token to retrieve WOPI container file in M-Files using CM calls, we receive access tokens and user details in every Wopi request as we don't have any other authentication details anywhere.
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// Access key to retrieve WOPI container file for shared link user
        /// </summary>
        public string SharedLinkKey { get; set; }

        /// <summary>
        /// Wopi container File Data hashed value
        /// Refer to the documentation in the link <a href="https://msdn.microsoft.com/en-us/library/62f384c2-c690-4da9-b126-c98e553cabc4%28Office.15%29.aspx?f=255&MSPPError=-2147217396">WOPI_Host_Page_BaseURIs</a> for more details.
        /// </summary>
        public string FileData { get; set; }

        /// <summary>
        /// Wopi container's associated vault GUID. It gets assigned from the reconstructed file data.
        /// </summary>
        public string VaultGUID { get; set; }

        /// <summary>
        /// Mode at which the user opened the file
        /// </summary>
        public WOPIMode Mode { get; set; }

        /// <summary>
        /// If user have editing rights on file
        /// </summary>
        public bool CanEdit { get; set; }

        /// <summary>
        /// Whether file is shared file or not
        /// </summary>
        public bool IsSharedFile { get; set; }

        /// <summary>
        /// If user is coauthor
        /// </summary>
        public bool IsCoauthor { get; set; }

        /// <summary>
        /// User Id M-Files.
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// User Name M-Files.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// M-Files Main Url of active Vault
        /// </summary>
        public string MainAppURL { get; set; }

        /// <summary>
        /// AccessToken HashType
        /// </summary>
        public CyviRel.WOPITokenType AccessTokenType { get; set; }

        /// <summary>
        /// Object Type 
        /// </summary>
        public int ObjectType { get; set; }

        /// <summary>
        /// Internal Id
        /// </summary>
        public int InternalId { get; set; }


        /// <summary>
        /// File Id
        /// </summary>
        public int FileId { get; set; }

        /// <summary>
        /// MF Client Type
        /// </summary>
        public CyviRel.ClientType ClientType { get; set; }

        /// <summary>
        /// HttpContext of the current request
        /// </summary>
        public HttpContext HttpContextObject { get; set; }

        /// <summary>
        /// Code is responsible for fetching DTO information about M-Files wopi container file and user.
        /// </summary>
        private CyviRel.GetWOPIUserSessionResponse getWOPIUserSession(string accessToken)
        { 
            // The token type is always sent; the object id and file id are added only for
            // container tokens.
            CyviRel.GetWOPIUserSessionRequest getWOPIUserSessionRequest = new CyviRel.GetWOPIUserSessionRequest()
            {
                Pwszkey = accessToken,
                Type = AccessTokenType,
            };

            if (AccessTokenType == CyviRel.WOPITokenType.WopicontainerToken)
            {
                getWOPIUserSessionRequest.FileId = FileId;
                getWOPIUserSessionRequest.Objid = new CyviRel.ObjID()
                {
                     Type = ObjectType
                    ,ItemId = new CyviRel.ItemID()
                    {
                         InternalId = InternalId
                        ,ExternalRepositoryId = new CyviRel.ExternalRepositoryID() 
                        { 
                             Item = string.Empty
                            ,Connection = string.Empty
                        }
                    }
                };
            }

            // Blocking gRPC call through the shared client; its exceptions reach the caller's
            // catch and become an unauthorized response.
            return CyviRelGRPC.Client.WOPIOperationsPublicClient.GetWOPIUserSession(request: getWOPIUserSessionRequest);
        }
    }
}
