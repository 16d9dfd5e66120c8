using CyviRel.Web.Service.Structs;
using Newtonsoft.Json.Linq;
using PRIVITOR.Utils;

namespace PRIVITOR.RestHandlers
{
    public partial class SessionHandler
    {
        /// <summary>
        /// Opens a WOPI user session on the server for the session's user and the file the token data names (its
        /// "ObjVer" and "fileObj", and the shared link to it, "sharedLink", one being made where none is given), with
        /// the office client's data ("Action" VIEW or EDIT, "actionUrl", "cultureIdentifier", "MainAppURL",
        /// "WopiEndPoint", "returnURI", "isCoauthor", "isSharedFile": the names wopiMobile reads the same token data
        /// by), and returns the session's key, the temporary token.
        /// </summary>
        private string CreateWOPIUserSessionToken(JObject objectTokenData)
        {
            var vault = LogicContext.Vault;
            var objVer = objectTokenData["ObjVer"]?.ToObject<ObjVer>().toMFType();
            var fileVer = objectTokenData["fileObj"]?.ToObject<FileVer>().toMFType();
            string accessKey = (string)objectTokenData["sharedLink"];
            if (string.IsNullOrEmpty(accessKey) && objVer != null && fileVer != null)
            {
                var link = new CyviRelAPI.SharedLinkInfoClass { LinkType = CyviRelAPI.MFSharedLinkType.MFSharedLinkTypeCoAuthoring };
                link.Set(objVer, fileVer);
                accessKey = vault.SharedLinkOperations.CreateSharedLink(link).AccessKey;
            }
            bool edit = !"VIEW".Equals((string)objectTokenData["Action"], System.StringComparison.OrdinalIgnoreCase);
            var session = new CyviRelAPI.WOPIUserSession
            {
                UserID = (uint)vault.CurrentLoggedInUserID,
                UserAccountName = vault.SessionInfo.AccountName,
                CsrfToken = Security.GetSecureToken(),
                ObjVer = objVer,
                FileVer = fileVer,
                WOPIAccesskey = accessKey,
                ActionType = edit ? CyviRelAPI.MFWOPIActionType.MFWOPIActionTypeEdit : CyviRelAPI.MFWOPIActionType.MFWOPIActionTypeView,
                IsEditAllowed = edit,
                IsCoauthor = (bool?)objectTokenData["isCoauthor"] ?? false,
                IsSharedFile = (bool?)objectTokenData["isSharedFile"] ?? false,
                WOPIClientAdditionalData = new CyviRelAPI.WOPIClientAdditionalData
                {
                    ActionUrl = (string)objectTokenData["actionUrl"],
                    CultureIdentifier = (string)objectTokenData["cultureIdentifier"],
                    MainAppURL = (string)objectTokenData["MainAppURL"],
                    WOPIEndPoint = (string)objectTokenData["WopiEndPoint"],
                    ReturnURI = (string)objectTokenData["returnURI"],
                },
            };
            return LogicContext.MFilesApplication.WOPIOperations.CreateWOPIUserSession(session);
        }
    }
}
