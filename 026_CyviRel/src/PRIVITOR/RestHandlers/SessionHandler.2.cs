using CyviRel.Web.Service.Structs;
using Newtonsoft.Json.Linq;
using PRIVITOR.Utils;

namespace PRIVITOR.RestHandlers
{
    public partial class SessionHandler
    {
        /// <summary>
        /// Opens a WOPI user session on the server for the session's user and the file the token data names
        /// (its objVer and fileVer), and returns the session's key, the temporary token.
        /// </summary>
        private string CreateWOPIUserSessionToken(JObject objectTokenData)
        {
            var vault = LogicContext.Vault;
            var session = new CyviRelAPI.WOPIUserSession
            {
                UserID = (uint)vault.CurrentLoggedInUserID,
                UserAccountName = vault.SessionInfo.AccountName,
                CsrfToken = Security.GetSecureToken(),
                ObjVer = objectTokenData["objVer"]?.ToObject<ObjVer>().toMFType(),
                FileVer = objectTokenData["fileVer"]?.ToObject<FileVer>().toMFType(),
            };
            return LogicContext.MFilesApplication.WOPIOperations.CreateWOPIUserSession(session);
        }
    }
}
