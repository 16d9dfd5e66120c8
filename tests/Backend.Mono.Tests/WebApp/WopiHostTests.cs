/*
 * Tests the WOPI routes of the web app over HTTP, against the one web host process that the "Web
 * app" collection fixture shares. Each test calls OpenPlan, which logs in as alice, finds a
 * document by search, gives it a file holding "draft" if its latest version has none, and asks the
 * REST API for a temporary token that names the object, the file and an action. The test then
 * drives the WOPI routes through Wopi, which adds that token as the access_token query. The vault
 * is shared, so a file added in one test stays for the others; OpenPlan therefore uploads only
 * when the list is empty.
 */
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Mono.Tests.WebApp
{
    /// <summary>The WOPI hosts (wopi.ashx, and wopiMobile.ashx of the mobile clients) through HTTP against the web host: an office client's calls on a vault file.</summary>
    [Collection(WebAppCollection.Name)]
    public class WopiHostTests
    {
        /// <summary>
        /// The same WebAppHost instance for every test in the collection, so the vault's documents
        /// and files persist from test to test.
        /// </summary>
        private readonly WebAppHost host;

        public WopiHostTests(WebAppHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// The WOPI URL of the document's file (added once, holding "draft"), and a token of a new WOPI user session of it
        /// (mobile: a token the site keeps, which wopiMobile.ashx reads, and that host's URL).
        /// </summary>
        private (WebClientSession session, string file, string token) OpenPlan(string action, string document = "plan", bool mobile = false)
        {
            // A new cookie session that sends the preshared key, logged in as alice with the vault
            // selected, which the REST calls and the token request below need.
            var session = host.NewSession().LogIn();
            // Single fails the test unless the search finds exactly one object, so the document
            // name must match just one of the vault's documents.
            var plan = session.Json("GET", "/REST/objects?q=" + document)["Items"].Single();
            int id = (int)plan["ObjVer"]["ID"];
            string files = "/REST/objects/0/" + id + "/latest/files";
            // FirstOrDefault gives the document's first file if an earlier test already attached
            // one, else null.
            var file = session.Json("GET", files).FirstOrDefault();
            if (file == null)
            {
                // The five bytes of "draft" are uploaded first to get an UploadID, then attached
                // as a docx titled after the document; for "plan" this gives the BaseFileName
                // "plan.docx" checked by the tests.
                var (_, upload, _) = session.SendBytes("POST", "/REST/files", Encoding.UTF8.GetBytes("draft"), "application/octet-stream");
                int uploadID = (int)JObject.Parse(Encoding.UTF8.GetString(upload))["UploadID"];
                file = session.Json("POST", files + "/upload", "[{\"UploadID\":" + uploadID + ",\"Title\":\"" + document + "\",\"Extension\":\"docx\",\"Size\":5}]")["Files"].Single();
            }
            // The token's data is the object and file it is for, plus the action; EDIT or VIEW
            // decides whether the WOPI session may write, as the view test shows.
            var tokenData = new JObject
            {
                ["ObjVer"] = new JObject { ["Type"] = 0, ["ID"] = id, ["Version"] = -1 },
                ["fileObj"] = new JObject { ["ID"] = (int)file["ID"], ["Version"] = -1 },
                ["Action"] = action,
            };
            if (mobile)
                tokenData["UseInternalStore"] = true;
            // The route takes a JSON string whose text is the token data, so the object is
            // serialized and then wrapped again as a JSON string literal; the answer's Value is
            // the token, or empty when the route refuses, as the view test shows.
            string token = (string)session.Json("POST", "/REST/session/tempauthenticationtokens", Newtonsoft.Json.JsonConvert.ToString(tokenData.ToString()))["Value"];
            Assert.False(string.IsNullOrEmpty(token));
            // The last path segment is "0-{object ID}-{file ID}", for example "0-5-7" for object 5
            // and file 7; the tests split it on '-' to get ids[1] and ids[2].
            return (session, (mobile ? "/wopiMobile.ashx" : "/wopi.ashx") + "/files/" + WebAppHost.VaultGuid + "/0-" + id + "-" + (int)file["ID"], token);
        }

        /// <summary>
        /// Sends a GET when body is null and a POST otherwise; an empty string still makes a POST,
        /// which is how the LOCK and UNLOCK overrides travel with no content.
        /// </summary>
        private static (int status, string body, WebHeaderCollection headers) Wopi(WebClientSession session, string url, string token, string body = null, params (string, string)[] headers)
        {
            var collection = new WebHeaderCollection();
            foreach (var (name, value) in headers)
                collection[name] = value;
            // The token goes into the query as it is, with no escaping, and the extra headers go
            // in through the WebHeaderCollection.
            var (status, bytes, responseHeaders) = session.SendBytes(body == null ? "GET" : "POST", url + "?access_token=" + token, body == null ? null : Encoding.UTF8.GetBytes(body),
                "application/octet-stream", collection);
            return (status, Encoding.UTF8.GetString(bytes), responseHeaders);
        }

        /// <summary>
        /// Traces one full edit: the file info, reading, locking, writing, a conflicting lock,
        /// unlocking, and then the token's end.
        /// </summary>
        [Fact]
        public void AnOfficeClientReadsLocksWritesAndUnlocksAFile()
        {
            var (session, file, token) = OpenPlan("EDIT");
            // A GET on the file URL returns the file's info as JSON, and a GET on /contents
            // returns its bytes.
            var (status, body, _) = Wopi(session, file, token);
            Assert.Equal(200, status);
            var info = JObject.Parse(body);
            Assert.Equal("plan.docx", (string)info["BaseFileName"]);
            Assert.True((bool)info["UserCanWrite"]);
            Assert.Equal("draft", Wopi(session, file + "/contents", token).body);

            Assert.Equal(200, Wopi(session, file, token, "", ("X-WOPI-Override", "LOCK"), ("X-WOPI-Lock", "L1")).status);
            // The write carries the lock it holds; the answer must also carry an item version
            // header.
            var (putStatus, _, putHeaders) = Wopi(session, file + "/contents", token, "final", ("X-WOPI-Lock", "L1"));
            Assert.Equal(200, putStatus);
            Assert.NotNull(putHeaders["X-WOPI-ItemVersion"]);
            Assert.Equal("final", Wopi(session, file + "/contents", token).body);
            // Reads the vault file through REST, by the IDs in the WOPI URL, to show that the
            // write reached the vault and not only the WOPI view.
            string[] ids = file.Substring(file.LastIndexOf('/') + 1).Split('-');
            Assert.Equal("final", Encoding.UTF8.GetString(session.SendBytes("GET", "/REST/objects/0/" + ids[1] + "/latest/files/" + ids[2] + "/content", null, null).body));

            // Another lock: 409 with the current lock.
            var (conflict, _, conflictHeaders) = Wopi(session, file, token, "", ("X-WOPI-Override", "LOCK"), ("X-WOPI-Lock", "L2"));
            Assert.Equal(409, conflict);
            Assert.Equal("L1", conflictHeaders["X-WOPI-Lock"]);

            Assert.Equal(200, Wopi(session, file, token, "", ("X-WOPI-Override", "UNLOCK"), ("X-WOPI-Lock", "L1")).status);
            // Unlocking ended the user session: its token is no longer accepted.
            Assert.Equal(401, Wopi(session, file, token).status);
        }

        /// <summary>
        /// Runs the same edit through wopiMobile.ashx, with a token the site keeps, on "memo", so
        /// it does not share a file with the plan tests.
        /// </summary>
        [Fact]
        public void AMobileOfficeClientReadsLocksWritesAndUnlocksAFile()
        {
            var (session, file, token) = OpenPlan("EDIT", "memo", mobile: true);
            var (status, body, _) = Wopi(session, file, token);
            Assert.Equal(200, status);
            Assert.Equal("memo.docx", (string)JObject.Parse(body)["BaseFileName"]);
            Assert.Equal("draft", Wopi(session, file + "/contents", token).body);

            Assert.Equal(200, Wopi(session, file, token, "", ("X-WOPI-Override", "LOCK"), ("X-WOPI-Lock", "M1")).status);
            // Locking through the mobile host checks the document out to alice, which the REST
            // search reports.
            Assert.True((bool)session.Json("GET", "/REST/objects?q=memo")["Items"].Single()["ObjectCheckedOutToThisUser"]);
            Assert.Equal(200, Wopi(session, file + "/contents", token, "final", ("X-WOPI-Lock", "M1")).status);
            Assert.Equal("final", Wopi(session, file + "/contents", token).body);
            Assert.Equal(200, Wopi(session, file, token, "", ("X-WOPI-Override", "UNLOCK"), ("X-WOPI-Lock", "M1")).status);
            // Unlocking checked the document in, with the new content.
            var memo = session.Json("GET", "/REST/objects?q=memo")["Items"].Single();
            Assert.False((bool)memo["ObjectCheckedOut"]);
            string[] ids = file.Substring(file.LastIndexOf('/') + 1).Split('-');
            // The content read back through REST after the check-in is the written "final".
            Assert.Equal("final", Encoding.UTF8.GetString(session.SendBytes("GET", "/REST/objects/0/" + ids[1] + "/latest/files/" + ids[2] + "/content", null, null).body));
        }

        [Fact]
        public void LocksMustMatchToWriteRefreshRelockAndUnlock()
        {
            var (session, file, token) = OpenPlan("EDIT");
            // Writing over content that has no lock is refused.
            Assert.Equal(409, Wopi(session, file + "/contents", token, "unlocked write").status);
            // Refreshing a lock that does not exist is refused in the same way.
            Assert.Equal(409, Wopi(session, file, token, "", ("X-WOPI-Override", "REFRESH_LOCK"), ("X-WOPI-Lock", "A")).status);

            Assert.Equal(200, Wopi(session, file, token, "", ("X-WOPI-Override", "LOCK"), ("X-WOPI-Lock", "A")).status);
            // The same lock again refreshes it.
            Assert.Equal(200, Wopi(session, file, token, "", ("X-WOPI-Override", "LOCK"), ("X-WOPI-Lock", "A")).status);
            Assert.Equal(200, Wopi(session, file, token, "", ("X-WOPI-Override", "REFRESH_LOCK"), ("X-WOPI-Lock", "A")).status);
            // A relock whose X-WOPI-OldLock ("X") does not match the current lock "A" is refused,
            // and the answer names "A"; with OldLock "A", the lock is swapped to "B".
            var (relock, _, relockHeaders) = Wopi(session, file, token, "", ("X-WOPI-Override", "LOCK"), ("X-WOPI-OldLock", "X"), ("X-WOPI-Lock", "B"));
            Assert.Equal(409, relock);
            Assert.Equal("A", relockHeaders["X-WOPI-Lock"]);
            Assert.Equal(200, Wopi(session, file, token, "", ("X-WOPI-Override", "LOCK"), ("X-WOPI-OldLock", "A"), ("X-WOPI-Lock", "B")).status);

            // After the swap, writing or unlocking with the old lock "A" is refused, and the
            // answer reports "B"; only "B" unlocks.
            var (put, _, putHeaders) = Wopi(session, file + "/contents", token, "stale", ("X-WOPI-Lock", "A"));
            Assert.Equal(409, put);
            Assert.Equal("B", putHeaders["X-WOPI-Lock"]);
            Assert.Equal(409, Wopi(session, file, token, "", ("X-WOPI-Override", "UNLOCK"), ("X-WOPI-Lock", "A")).status);
            Assert.Equal(200, Wopi(session, file, token, "", ("X-WOPI-Override", "UNLOCK"), ("X-WOPI-Lock", "B")).status);
        }

        [Fact]
        public void OnlyATokenOfAUserSessionOpensTheFileAndAViewTokenMayNotWrite()
        {
            // A VIEW token, so the file info reports no write right and read-only.
            var (session, file, token) = OpenPlan("VIEW");
            Assert.Equal(401, Wopi(session, file, "not-a-token").status);
            // A fresh session that is not logged in, with an empty token, is refused in the same
            // way as a made-up token.
            Assert.Equal(401, Wopi(host.NewSession(), file, "").status);
            var info = JObject.Parse(Wopi(session, file, token).body);
            Assert.False((bool)info["UserCanWrite"]);
            Assert.True((bool)info["ReadOnly"]);
            // The server refuses a write through a view-only session, even a locked one: the file stays as it was.
            string[] ids = file.Substring(file.LastIndexOf('/') + 1).Split('-');
            string content = "/REST/objects/0/" + ids[1] + "/latest/files/" + ids[2] + "/content";
            // The bytes before the attempt, to be compared after it.
            byte[] before = session.SendBytes("GET", content, null, null).body;
            // Locking is allowed with a view token; the write then gets 404, and the bytes stay
            // equal.
            Assert.Equal(200, Wopi(session, file, token, "", ("X-WOPI-Override", "LOCK"), ("X-WOPI-Lock", "V1")).status);
            Assert.Equal(404, Wopi(session, file + "/contents", token, "viewer's write", ("X-WOPI-Lock", "V1")).status);
            Assert.Equal(before, session.SendBytes("GET", content, null, null).body);
            Assert.Equal(200, Wopi(session, file, token, "", ("X-WOPI-Override", "UNLOCK"), ("X-WOPI-Lock", "V1")).status);

            // A token is made only for a logged-in session, and only for a file of the object it names.
            Assert.Equal(401, host.NewSession().Send("POST", "/REST/session/tempauthenticationtokens", "\"{}\"").status);
            // The token data pairs the "report" object with the plan's file ID; the request still
            // answers 200, but with an empty Value.
            int other = (int)session.Json("GET", "/REST/objects?q=report")["Items"].Single()["ObjVer"]["ID"];
            string otherFile = "{\"ObjVer\":{\"Type\":0,\"ID\":" + other + ",\"Version\":-1},\"fileObj\":{\"ID\":" + ids[2] + ",\"Version\":-1},\"Action\":\"EDIT\"}";
            Assert.Equal("", (string)session.Json("POST", "/REST/session/tempauthenticationtokens", Newtonsoft.Json.JsonConvert.ToString(otherFile))["Value"]);
        }

        /// <summary>
        /// Checks the bootstrapper's sign-in data, and the child files created in the token's
        /// document, through the container route.
        /// </summary>
        [Fact]
        public void TheEcosystemBootstrapsAndCreatesChildFilesInTheSessionsDocument()
        {
            var (session, file, token) = OpenPlan("EDIT", "agenda");
            // The bootstrapper, called with the token, answers with alice's sign-in name and an
            // ecosystem URL that carries an access token.
            var (status, body, _) = Wopi(session, "/wopi.ashx/wopibootstrapper", token);
            Assert.Equal(200, status);
            var bootstrap = JObject.Parse(body)["Bootstrap"];
            Assert.Equal("alice", (string)bootstrap["SignInName"]);
            Assert.Contains("/wopi.ashx/ecosystem?access_token=", (string)bootstrap["EcosystemUrl"]);

            string container = "/wopi.ashx/containers/" + WebAppHost.VaultGuid + "/agenda";
            // Only an extension is suggested, so the server picks the name, "Document.docx".
            var created = Wopi(session, container, token, "", ("X-WOPI-Override", "CREATE_CHILD_FILE"), ("X-WOPI-SuggestedTarget", ".docx"));
            Assert.Equal(200, created.status);
            Assert.Equal("Document.docx", (string)JObject.Parse(created.body)["Name"]);
            // A name the document has already gets "_1" before its extension.
            Assert.Equal("Document_1.docx", (string)JObject.Parse(Wopi(session, container, token, "", ("X-WOPI-Override", "CREATE_CHILD_FILE"), ("X-WOPI-SuggestedTarget", ".docx")).body)["Name"]);
            string id = file.Substring(file.LastIndexOf('/') + 1).Split('-')[1];
            var files = session.Json("GET", "/REST/objects/0/" + id + "/latest/files");
            // The titles come without extensions, in order: the file OpenPlan added, then the two
            // created.
            Assert.Equal(new[] { "agenda", "Document", "Document_1" }, files.Select(f => (string)f["Title"]));
            // Creating child files leaves the document checked in.
            Assert.False((bool)session.Json("GET", "/REST/objects?q=agenda")["Items"].Single()["ObjectCheckedOut"]);
        }
    }
}
