/*
 * Collects what is known about one incoming WOPI request: its type, action and ID, vault and
 * server, object and file versions, access token and expiry, user, client URLs and culture,
 * sharing and checkout flags, and the request headers. It holds no logic beyond two computed views
 * over that data.
 */
using CyviRel.Web.Service.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using static CyviRel.Web.Service.Structs.WopiRequest;

namespace CyviRel.Web.Service.Structs
{
    

    public class WopiRequest
    {
        /// <summary>
        /// Left out of the JSON; TypeToString carries the type's name instead.
        /// </summary>
        [JsonIgnore]
        public RequestType Type { get; set; }

        public string TypeToString => Type.ToString(); //For testing in Json

        public string VaultGUID { get; set; }

        public string ServerAddress { get; set; }

        public ObjVer objVer { get; set; }

        public FileVer fileVer {  get; set; }

        public ObjectFile File { get; set; }

        public string  ViewPath { get; set; }

        public long AccessTokenExpiry { get; set; }

        public bool IsDesktopClient { get; set; }

        public bool IsCheckoutOutFileInitialized { get; set; }

        public long UserId { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// Writes one line per header as key, tab, colon, tab, value, and is skipped in the JSON.
        /// </summary>
        [JsonIgnore]
        public string HeaderToString
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> pair in headers)
                    sb.AppendLine(pair.Key + "\t:\t" + pair.Value);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Keys ignore case, so "Content-Type" and "content-type" refer to the same entry; as a
        /// public field, it is included in JSON serialization by default.
        /// </summary>
        public Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string AccessToken { get; set; }
        public string Action { get; set; }
        public string Id { get; set; }
        public string RawID { get; set; }
        
        /// <summary>
        /// A read-only alias of Id that stores nothing of its own.
        /// </summary>
        public string FullPath { get => Id; }

        public JObject objInfo { get;set;  }

        public bool HistoryView { get; set;  }

        public string MainAppURL { get; set; }

        public string ReturnURI { get; set; }

        public string WopiEndPoint { get; set; }

        public bool isSharedFile { get; set; }

        public bool isCoauthor { get; set; }

        public bool isEditAllowed { get; set; }

        public bool isManuallyCheckedOut { get;  set; }

        public string ExistingVaultSessionId { get; set; }

        public string ActionUrl { get; set; }

        public string EndpointURL { get; set; }

        public string ClientCulture { get; set; }

        public string SharedLink { get; set;}
    }
}
