/*
 * Holds one shared constant, the "sessionID" key name for token data.
 */
using Newtonsoft.Json.Linq;
using static CyviRel.Web.Service.Structs.WopiRequest;

namespace CyviRel.Web.Service.Structs
{
    public class WopiTokenInfo
    {
       
        public const string TokenDataKeySessionId = "sessionID";

    }
}
