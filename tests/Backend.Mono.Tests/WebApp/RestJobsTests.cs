/*
 * Exercises the REST handlers over HTTP: session and server calls, value lists, search and saved
 * views, object versions and permissions, and SCIM user provisioning. Each test starts its own
 * session on the shared host. Most log in and chain calls, where the IDs and versions from one
 * answer go into the next request, for example a check-out version that is then used for check-in
 * and for setting properties. The SCIM test authorizes with a bearer token instead of a login.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Mono.Tests.WebApp
{
    /// <summary>The REST handlers' jobs through HTTP against the web host and the stand-in vault.</summary>
    [Collection(WebAppCollection.Name)]
    public class RestJobsTests
    {
        /// <summary>
        /// This is the collection fixture that xUnit injects, so all of these tests share one
        /// running host.
        /// </summary>
        private readonly WebAppHost host;

        public RestJobsTests(WebAppHost host)
        {
            this.host = host;
        }

        [Fact]
        public void SessionHandlerLogsInSelectsTheVaultAndLogsOut()
        {
            var session = host.NewSession();
            // Server version, status and protocols answer before any login.
            Assert.Equal("1.0.0.0", (string)session.Json("GET", "/REST/server/version")["Value"]);
            Assert.True((bool)session.Json("GET", "/REST/server/status")["Successful"]);
            Assert.Equal("AAD.SCIM", (string)session.Json("GET", "/REST/server/authenticationprotocols").Single()["Name"]);
            session.Json("GET", "/REST/server/vaults/{11111111-2222-3333-4444-000000000000}/status", null, 404);

            // Before a login, the session has no vault and gets 401.
            Assert.Equal(401, session.Send("GET", "/REST/session/vaultguid").status);
            Assert.Equal(403, session.Send("PUT", "/REST/session", "{\"Username\":\"alice\",\"Password\":\"wrong\"}").status);
            // Credentials without a user name reach the server, which finds no vault for them.
            Assert.Equal(401, session.Send("PUT", "/REST/session", "{\"Password\":\"pw\"}").status);
            // A good login answers with the user's vaults; Single requires exactly one, the host's
            // vault.
            var vaults = session.Json("PUT", "/REST/session", "{\"Username\":\"bob\",\"Password\":\"pw\"}");
            Assert.Equal(WebAppHost.VaultGuid, (string)vaults.Single()["GUID"]);

            // The vault by its name, as some clients give it.
            Assert.Equal(WebAppHost.VaultGuid, (string)session.Json("PUT", "/REST/session/vault", "{\"Name\":\"sample\"}")["GUID"]);
            Assert.Equal("bob", (string)session.Json("GET", "/REST/session/username"));
            var info = session.Json("GET", "/REST/session/sessioninfo");
            Assert.Equal("bob", (string)info["AccountName"]);
            // This user lacks full control of the vault, while the user of LogIn is an
            // administrator.
            Assert.False((bool)info["HasFullControlOfVault"]);
            Assert.True((bool)host.NewSession().LogIn().Json("GET", "/REST/session/sessioninfo")["IsAdminUser"]);
            // The user's annotation state is read where it was written.
            Assert.Equal("Show", (string)session.Json("GET", "/REST/vaults/annotationState"));
            // The body is a JSON string, so the value is sent in quotes.
            session.Json("POST", "/REST/vaults/annotationState", "\"Hide\"");
            Assert.Equal("Hide", (string)session.Json("GET", "/REST/vaults/annotationState"));

            // Logging out answers true, after which the session is back to 401.
            Assert.True((bool)session.Json("DELETE", "/REST/session")["Value"]);
            Assert.Equal(401, session.Send("GET", "/REST/session/vaultguid").status);
        }

        [Fact]
        public void ValueListHandlerAddsListsChangesAndDeletesItems()
        {
            var session = host.NewSession().LogIn();
            // The list is picked by name, and its ID builds the items path.
            var list = session.Json("GET", "/REST/valuelists").Single(l => (string)l["Name"] == "Category");
            string items = "/REST/valuelists/" + (int)list["ID"] + "/items";
            int red = (int)session.Json("POST", items, "{\"Name\":\"Red\"}")["ID"];
            session.Json("POST", items, "{\"Name\":\"Blue\"}");
            // Items come back sorted by name: Blue before Red, although Red was added first.
            Assert.Equal(new[] { "Blue", "Red" }, session.Json("GET", items)["Items"].Select(i => (string)i["Name"]));
            // An empty name is refused with 400.
            Assert.Equal(400, session.Send("POST", items, "{\"Name\":\"\"}").status);

            // The title PUT takes a JSON string and answers with the renamed item.
            Assert.Equal("Crimson", (string)session.Json("PUT", items + "/" + red + "/title", "\"Crimson\"")["Name"]);
            // A filter text inside the name, "rim", and a prefix with a wildcard, "Cri*", both
            // find the renamed item.
            Assert.Equal(new[] { "Crimson" }, session.Json("GET", items + "?filter=rim")["Items"].Select(i => (string)i["Name"]));
            Assert.Equal(new[] { "Crimson" }, session.Json("GET", items + "?filter=Cri*")["Items"].Select(i => (string)i["Name"]));

            // Deleting answers with the deleted item's name; afterwards the item is 404 and only
            // Blue is left.
            Assert.Equal("Crimson", (string)session.Json("DELETE", items + "/" + red));
            Assert.Equal(404, session.Send("GET", items + "/" + red).status);
            Assert.Equal(new[] { "Blue" }, session.Json("GET", items)["Items"].Select(i => (string)i["Name"]));
        }

        [Fact]
        public void SearchHandlerFindsCountsAndSavesViews()
        {
            var session = host.NewSession().LogIn();
            // Each item's title is taken either directly or from ObjectVersion; items with neither
            // are dropped.
            string[] Titles(JToken results) => results["Items"].Select(i => (string)(i["Title"] ?? i["ObjectVersion"]["Title"])).Where(t => t != null).ToArray();
            // The q search ignores case: LETTER finds "Offer letter".
            Assert.Equal(new[] { "Offer letter" }, Titles(session.Json("GET", "/REST/objects?q=LETTER")));
            Assert.Equal(new[] { "Contract" }, Titles(session.Json("GET", "/REST/objects/0?p0*=ct")));
            // An exact condition on property 0 counts one object, and object type 1 has no
            // objects.
            Assert.Equal(1, (int)session.Json("GET", "/REST/objects/0/count?p0=Offer%20letter")["Value"]);
            Assert.Equal(0, (int)session.Json("GET", "/REST/objects/1/count")["Value"]);

            // The export answers the objects' chosen properties as CSV.
            var offer = session.Json("GET", "/REST/objects?q=LETTER")["Items"].Single()["ObjVer"];
            // The form carries the property IDs and names as percent-encoded JSON arrays, for
            // example %5B0%5D for [0]. The objects to export go in as a JSON array of their
            // ObjVer.
            var (status, bytes, headers) = session.SendBytes("POST", "/REST/views/exportdatatofile", System.Text.Encoding.UTF8.GetBytes("timeZoneOffset=0&isPerformSearch=false&PropertyDefIds=%5B0%5D" +
                "&propertyColumnIDs=%5B0%5D&PropertyNames=" + System.Uri.EscapeDataString("[\"Name\"]") + "&ObjectsDetails=" + System.Uri.EscapeDataString(new JArray(offer).ToString())),
                "application/x-www-form-urlencoded");
            Assert.Equal(200, status);
            Assert.False(string.IsNullOrEmpty(headers["Content-Type"]));
            string csv = System.Text.Encoding.UTF8.GetString(bytes);
            // The first three lines are the separator hint, the header and the single row. The
            // text is split on both CRLF and LF so that either line ending passes.
            Assert.Equal(new[] { "sep=,", "Name", "Offer letter" }, csv.Split(new[] { "\r\n", "\n" }, System.StringSplitOptions.None).Take(3));

            // Saves a view with the condition p0^=Off, where %5E is the encoded ^.
            var view = session.Json("PUT", "/REST/views?p0%5E=Off", "{\"Name\":\"Offers\",\"Common\":false,\"SearchIn\":\"\"}");
            // A saved view is addressed by its ID prefixed with V, both for its objects and for
            // searchws.
            Assert.Equal(new[] { "Offer letter" }, Titles(session.Json("GET", "/REST/views/V" + (int)view["ID"] + "/objects")));
            Assert.Equal(new[] { "Offer letter" }, Titles(session.Json("GET", "/REST/views/V" + (int)view["ID"] + "/searchws")));
            session.Json("DELETE", "/REST/views/" + (int)view["ID"], null, 200);
            // Once the view is deleted, its objects are 404.
            Assert.Equal(404, session.Send("GET", "/REST/views/V" + (int)view["ID"] + "/objects").status);
        }

        [Fact]
        public void ObjectHandlerChecksOutSetsPropertiesChecksInAndKeepsVersions()
        {
            var session = host.NewSession().LogIn();
            var report = session.Json("GET", "/REST/objects?q=report")["Items"].Single()["ObjVer"];
            int id = (int)report["ID"];
            var objVer = new JObject { ["Type"] = 0, ["ID"] = id, ["Version"] = -1 };
            // Property 0 holds the title here; the later rename through property 0 changes the
            // version's Title.
            Assert.Equal("Report", (string)session.Json("PUT", "/REST/objects/getproperties", new JArray(objVer).ToString())[0]["Properties"].Single(p => (int)p["PropertyDef"] == 0)["TypedValue"]["Value"]);

            var checkedOut = session.Json("POST", "/REST/objects/checkedout", new JArray(new JObject { ["Type"] = 0, ["ID"] = id }).ToString()).Single();
            Assert.True((bool)checkedOut["ObjectCheckedOutToThisUser"]);
            // The checked-out version is used both for check-in and for the property update below.
            int version = (int)checkedOut["ObjVer"]["Version"];
            var checkedIn = session.Json("POST", "/REST/objects/checkedin", new JArray(new JObject { ["Type"] = 0, ["ID"] = id, ["Version"] = version }).ToString()).Single();
            Assert.False((bool)checkedIn["ObjectCheckedOut"]);

            // AllowNameChange is set because the update changes property 0, the title.
            var update = "{\"MultipleObjectInfo\":[{\"ObjVer\":{\"Type\":0,\"ID\":" + id + ",\"Version\":" + version + "},\"AllowNameChange\":true," +
                "\"Properties\":[{\"PropertyDef\":0,\"TypedValue\":{\"DataType\":1,\"Value\":\"Annual report\",\"HasValue\":true}}]}]}";
            // With include=properties the answer carries Properties; Single requires that only the
            // changed property is listed.
            var changed = session.Json("PUT", "/REST/objects/setmultipleobjproperties?include=properties", update).Single();
            // Setting properties makes a new version: a version of 3 comes back as 4.
            Assert.Equal(version + 1, (int)changed["ObjVer"]["Version"]);
            Assert.Equal("Annual report", (string)changed["Properties"].Single()["TypedValue"]["Value"]);
            Assert.False((bool)changed["ObjectCheckedOut"]);

            // Asks for version 1 and the newest version together; their titles must show the old
            // and the new name in that order.
            var versions = session.Json("PUT", "/REST/objects/objectVersionsOrFiles", new JArray(
                new JObject { ["IsFile"] = false, ["ObjVer"] = new JObject { ["Type"] = 0, ["ID"] = id, ["Version"] = 1 } },
                new JObject { ["IsFile"] = false, ["ObjVer"] = new JObject { ["Type"] = 0, ["ID"] = id, ["Version"] = version + 1 } }).ToString());
            Assert.Equal(new[] { "Report", "Annual report" }, versions.Select(v => (string)v["Title"]));

            var latest = new JArray(new JObject { ["Type"] = 0, ["ID"] = id, ["Version"] = version + 1 }).ToString();
            var acl = session.Json("PUT", "/REST/objects/permissions", latest).Single()["AccessControlList"]["CustomComponent"]["AccessControlEntries"];
            // The custom component of the newest version lists three access control entries.
            Assert.Equal(3, acl.Count());
            Assert.True((bool)session.Json("PUT", "/REST/objects/effectivePermissions", latest).Single()["CanEdit"]);
        }

        [Fact]
        public void UserProvisioningHandlerProvisionsUsersAndGroups()
        {
            var scim = host.NewSession();
            // Without the bearer token, SCIM answers 401.
            Assert.Equal(401, scim.Send("GET", "/REST/scim/Users").status);
            scim.Authorization = "Bearer " + WebAppHost.ScimToken;
            Assert.True((bool)scim.Json("GET", "/REST/scim/ServiceProviderConfig")["patch"]["supported"]);
            Assert.Equal(new[] { "User", "Group" }, scim.Json("GET", "/REST/scim/Schemas")["Resources"].Select(s => (string)s["name"]));
            Assert.Equal("Getting schema urn:ietf:params:scim:schemas:core:2.0:User not supported.",
                (string)scim.Json("GET", "/REST/scim/Schemas/urn:ietf:params:scim:schemas:core:2.0:User")["detail"]);

            // Creating a user answers 201 with the resource, and a later GET must return the same
            // JSON.
            var carol = scim.Json("POST", "/REST/scim/Users", "{\"userName\":\"carol@example.com\",\"name\":{\"formatted\":\"Carol\"}}", 201);
            int id = (int)carol["id"];
            Assert.Equal(carol.ToString(), scim.Json("GET", "/REST/scim/Users/" + id).ToString());
            // The same user name again is a conflict (409); a name with no domain part is refused
            // (400).
            Assert.Equal(409, scim.Send("POST", "/REST/scim/Users", "{\"userName\":\"carol@example.com\"}").status);
            Assert.Equal(400, scim.Send("POST", "/REST/scim/Users", "{\"userName\":\"nodomain\"}").status);
            // An eq filter matches the user name regardless of case; a gt filter is refused with
            // 400.
            Assert.Equal(id, (int)scim.Json("GET", "/REST/scim/Users?filter=userName%20eq%20%22CAROL@example.com%22")["Resources"].Single()["id"]);
            Assert.Equal(400, scim.Send("GET", "/REST/scim/Users?filter=userName%20gt%201").status);
            // A replace operation on name.formatted changes only the formatted name.
            Assert.Equal("Carol C", (string)scim.Json("PATCH", "/REST/scim/Users/" + id,
                "{\"Operations\":[{\"op\":\"replace\",\"path\":\"name.formatted\",\"value\":\"Carol C\"}]}")["name"]["formatted"]);
            // After DELETE answers 204, the user is still found but is marked inactive.
            scim.Json("DELETE", "/REST/scim/Users/" + id, null, 204);
            Assert.False((bool)scim.Json("GET", "/REST/scim/Users/" + id)["active"]);

            var sales = scim.Json("POST", "/REST/scim/Groups", "{\"displayName\":\"Sales\",\"members\":[{\"value\":" + id + "}]}", 201);
            string group = "/REST/scim/Groups/" + (int)sales["id"];
            // A group with an unknown member ID is refused with 404.
            Assert.Equal(404, scim.Send("POST", "/REST/scim/Groups", "{\"displayName\":\"Nobody\",\"members\":[{\"value\":999}]}").status);
            // One PATCH adds member 3 and removes the user through a filter path, so only 3
            // remains.
            scim.Json("PATCH", group, "{\"Operations\":[{\"op\":\"add\",\"path\":\"members\",\"value\":[{\"value\":3}]},{\"op\":\"remove\",\"path\":\"members[value eq \\\"" + id + "\\\"]\"}]}", 204);
            Assert.Equal(new[] { 3 }, scim.Json("GET", group)["members"].Select(m => (int)m["value"]));
            // After the group is deleted, it is 404.
            scim.Json("DELETE", group, null, 204);
            Assert.Equal(404, scim.Send("GET", group).status);
        }
    }
}
