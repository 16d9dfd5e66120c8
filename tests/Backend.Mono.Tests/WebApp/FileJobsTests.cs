/*
 * Drives the web app's file routes over HTTP against one shared host. Each test logs in a fresh
 * session, finds a seeded object by a search term and uploads content to get an upload ID. It then
 * attaches the upload to the object's latest version and reads the result back through the
 * content, zip, replace or annotation routes. Upload returns the UploadID of a raw POST, and
 * AddFile chains it with the files/upload call, so a file is always uploaded before it is attached
 * in the same session. Several tests add files to the same "drawing" object, so those tests pick
 * their file out by the ID the add returned.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Mono.Tests.WebApp
{
    /// <summary>The file handler's jobs through HTTP against the web host: uploads in chunks, downloads and zips.</summary>
    [Collection(WebAppCollection.Name)]
    public class FileJobsTests
    {
        /// <summary>
        /// This is the collection fixture that xUnit passes to every class in the WebAppCollection,
        /// so all of these tests talk to one running host.
        /// </summary>
        private readonly WebAppHost host;

        public FileJobsTests(WebAppHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// Searches with q=title and reads ObjVer.ID of the single hit. Single throws when the
        /// search finds no object or more than one, so the term must match exactly one object.
        /// </summary>
        private static int ObjectID(WebClientSession session, string title) =>
            (int)session.Json("GET", "/REST/objects?q=" + title)["Items"].Single()["ObjVer"]["ID"];

        /// <summary>
        /// Posts raw bytes as octet-stream, asserts 200 and reads UploadID from the JSON answer.
        /// The int cast throws when UploadID is missing, so chunk answers, which reuse this helper
        /// and drop the result, must carry it too.
        /// </summary>
        private static int Upload(WebClientSession session, string uploadPath, string content)
        {
            var (status, body, _) = session.SendBytes("POST", uploadPath, Encoding.UTF8.GetBytes(content), "application/octet-stream");
            Assert.Equal(200, status);
            return (int)JObject.Parse(Encoding.UTF8.GetString(body))["UploadID"];
        }

        // Uploads the text and adds it to the object's files as a file of that title and extension.
        private static JToken AddFile(WebClientSession session, string files, string title, string extension, string content) =>
            session.Json("POST", files + "/upload", "[{\"UploadID\":" + Upload(session, "/REST/files", content) + ",\"Title\":\"" + title +
                "\",\"Extension\":\"" + extension + "\",\"Size\":" + Encoding.UTF8.GetByteCount(content) + "}]");

        /// <summary>
        /// A chunked upload is opened first by a POST of title and extension. Its two chunks then
        /// go to that upload ID: "first " and "second" are 6 bytes each, matching
        /// resumableChunkSize=6, for 12 bytes in all.
        /// </summary>
        [Fact]
        public void AFileUploadedInTwoChunksIsAddedToTheObjectDownloadedAndZippedWithAnother()
        {
            var session = host.NewSession().LogIn();
            int id = ObjectID(session, "contract");
            // Opens an empty upload with no content; its ID is what the chunk requests and the
            // later attach refer to.
            int upload = (int)session.Json("POST", "/REST/files/upload", "{\"Title\":\"notes\",\"Extension\":\"txt\"}")["UploadID"];
            // The chunk number is appended last and counts from 1, so the two chunks below send 1
            // and 2.
            string chunks = "/REST/files/upload/" + upload + "?resumableChunkSize=6&resumableTotalChunks=2&resumableChunkNumber=";
            Upload(session, chunks + "1", "first ");
            Upload(session, chunks + "2", "second");
            // A whole file in one request; "other file" is 10 bytes, the Size given when it is
            // attached.
            int other = Upload(session, "/REST/files", "other file");

            string files = "/REST/objects/0/" + id + "/latest/files";
            // Both uploads are attached in one request under the same title. The Sizes 12 and 10
            // are the byte counts of the joined chunks and of "other file".
            var added = session.Json("POST", files + "/upload", new JArray(
                new JObject { ["UploadID"] = upload, ["Title"] = "notes", ["Extension"] = "txt", ["Size"] = 12 },
                new JObject { ["UploadID"] = other, ["Title"] = "notes", ["Extension"] = "txt", ["Size"] = 10 }).ToString());
            Assert.False((bool)added["ObjectCheckedOut"]);
            // The second file of the same name gets a number.
            Assert.Equal(new[] { "notes", "notes (1)" }, added["Files"].Select(f => (string)f["Title"]));
            // The assertions below rely on AddedFiles following the request's order: fileIDs[0] is
            // the chunked file, whose content is "first second".
            int[] fileIDs = added["AddedFiles"].Select(f => (int)f["ID"]).ToArray();

            // A GET has no body or content type, so both are passed as null.
            var (status, content, headers) = session.SendBytes("GET", files + "/" + fileIDs[0] + "/content", null, null);
            Assert.Equal(200, status);
            Assert.Equal("first second", Encoding.UTF8.GetString(content));
            // The download name joins title and extension: "notes" with "txt" gives notes.txt.
            Assert.Contains("notes.txt", headers["Content-Disposition"]);

            // Each file is named as type/object/version/file and the names are comma-joined. For
            // object 7 and files 3 and 4 that gives "0/7/latest/3,0/7/latest/4"; no whole objects
            // are listed.
            string form = "filesToDownload=" + string.Join(",", fileIDs.Select(f => "0/" + id + "/latest/" + f)) + "&objectsToDownload=&fileName=Both";
            var (zipStatus, zip, zipHeaders) = session.SendBytes("POST", "/REST/objects/files;form", Encoding.UTF8.GetBytes(form), "application/x-www-form-urlencoded");
            Assert.Equal(200, zipStatus);
            // The zip alone: no JSON result follows it.
            Assert.Equal("application/zip", zipHeaders["Content-Type"]);
            using (var archive = new ZipArchive(new MemoryStream(zip)))
            {
                var entries = archive.Entries.OrderBy(e => e.FullName).ToList();
                // Two entries, one for each file in the form.
                Assert.Equal(2, entries.Count);
                // The contents are sorted before comparing, so the check does not depend on the
                // names the two same-titled files get inside the zip.
                Assert.Equal(new[] { "first second", "other file" }, entries.Select(e => new StreamReader(e.Open()).ReadToEnd()).OrderBy(t => t));
            }
        }

        /// <summary>
        /// Replacing with raw bytes through PUT keeps the title, raises the file version by one and
        /// serves the new bytes.
        /// </summary>
        [Fact]
        public void ReplacingAFileKeepsItsNameAndMakesItsNextVersion()
        {
            var session = host.NewSession().LogIn();
            int id = ObjectID(session, "offer");
            string files = "/REST/objects/0/" + id + "/latest/files";
            // Files.Single requires the "offer" object to hold no other file, so no other test may
            // add files to it.
            var file = AddFile(session, files, "letter", "txt", "draft")["Files"].Single();

            // The raw PUT body becomes the file's new content.
            var (status, body, _) = session.SendBytes("PUT", files + "/" + (int)file["ID"] + "/content", Encoding.UTF8.GetBytes("final"), "application/octet-stream");
            // On failure, the assertion message shows the server's answer.
            Assert.True(status == 200, Encoding.UTF8.GetString(body));
            var replaced = JObject.Parse(Encoding.UTF8.GetString(body))["Files"].Single();
            Assert.Equal("letter", (string)replaced["Title"]);
            // The version comes from the add's answer plus one; for example, a file added as
            // version 1 must come back as version 2.
            Assert.Equal((int)file["Version"] + 1, (int)replaced["Version"]);
            Assert.Equal("final", Encoding.UTF8.GetString(session.SendBytes("GET", files + "/" + (int)file["ID"] + "/content", null, null).body));
            // A file the object does not have.
            Assert.Equal(404, session.SendBytes("GET", files + "/999/content", null, null).status);
        }

        /// <summary>
        /// Replacing through a multipart form whose file name has another extension renames the
        /// file to that name and leaves the object checked in.
        /// </summary>
        [Fact]
        public void ReplacingAFileWithContentOfAnotherExtensionRenamesItAndChecksTheObjectIn()
        {
            var session = host.NewSession().LogIn();
            string files = "/REST/objects/0/" + ObjectID(session, "drawing") + "/latest/files";
            // AddedFiles is used because the "drawing" object may already hold files from other
            // tests, so Files need not have a single entry.
            int file = (int)AddFile(session, files, "sketch", "txt", "sketch")["AddedFiles"].Single()["ID"];
            // A handwritten multipart body: one part named "file" with filename sketch.md and
            // content "# sketch". The part ends with the closing boundary "--b35--", which matches
            // the boundary in the content type below.
            string form = "--b35\r\nContent-Disposition: form-data; name=\"file\"; filename=\"sketch.md\"\r\nContent-Type: application/octet-stream\r\n\r\n# sketch\r\n--b35--\r\n";

            var (status, body, _) = session.SendBytes("PUT", files + "/" + file + "/content", Encoding.UTF8.GetBytes(form), "multipart/form-data; boundary=b35");
            Assert.True(status == 200, Encoding.UTF8.GetString(body));
            var replaced = JObject.Parse(Encoding.UTF8.GetString(body));
            Assert.False((bool)replaced["ObjectCheckedOut"]);
            // The file is picked by ID among all of the object's files, since the object can hold
            // others.
            Assert.Equal("sketch.md", (string)replaced["Files"].Single(f => (int)f["ID"] == file)["Name"]);
            Assert.Equal("# sketch", Encoding.UTF8.GetString(session.SendBytes("GET", files + "/" + file + "/content", null, null).body));
        }

        /// <summary>
        /// Checks that reading an entry inside a zip file waits while the web app's copy of that
        /// zip on disk is still incomplete.
        /// </summary>
        [Fact]
        public void AFileInAZipIsSentOnceTheCopyAnotherRequestIsWritingIsComplete()
        {
            var session = host.NewSession().LogIn();
            int id = ObjectID(session, "drawing");
            byte[] zip;
            using (var stream = new MemoryStream())
            {
                // Disposing the writer and then the archive writes the entry and the zip's central
                // directory into the stream. ToArray is called only after both are disposed, so
                // the bytes form a complete zip.
                using (var archive = new ZipArchive(stream, ZipArchiveMode.Create))
                using (var writer = new StreamWriter(archive.CreateEntry("docs/a.txt").Open()))
                    writer.Write("inside the zip");
                zip = stream.ToArray();
            }
            // The upload's status is not checked here; only its UploadID is used.
            var (_, uploaded, _) = session.SendBytes("POST", "/REST/files", zip, "application/octet-stream");
            var added = session.Json("POST", "/REST/objects/0/" + id + "/latest/files/upload", "[{\"UploadID\":" + (int)JObject.Parse(Encoding.UTF8.GetString(uploaded))["UploadID"] +
                ",\"Title\":\"bundle\",\"Extension\":\"zip\",\"Size\":" + zip.Length + "}]");
            // The attached file's entry gives the file ID and version that name the copy on disk.
            var file = added["Files"].Single(f => (int)f["ID"] == (int)added["AddedFiles"].Single()["ID"]);
            // The copy the web app keeps of the zip (temporary folder, site, vault, object version, file version), as
            // another request has begun to write it.
            string copy = Path.Combine(Path.GetTempPath(), "1", WebAppHost.VaultGuid, "0-" + id + "-" + (int)added["ObjVer"]["Version"], file["ID"] + "-" + file["Version"] + ".zip");
            // The folder of the copy may not exist yet, and WriteAllBytes does not create it.
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            // Writes only the first half of the zip, for example 100 of 200 bytes, so the copy
            // looks as if it is still being written.
            File.WriteAllBytes(copy, zip.Take(zip.Length / 2).ToArray());
            try
            {
                // The download runs on a thread-pool task, so this thread can complete the copy
                // while the request waits. The path asks for the entry docs/a.txt inside
                // bundle.zip.
                var download = System.Threading.Tasks.Task.Run(() => session.SendBytes("GET", "/REST/objects/0/" + id + "/latest/content/bundle.zip/docs/a.txt", null, null));
                // Gives the request time to find the half-written copy before the rest is written.
                System.Threading.Thread.Sleep(2000);
                // Completes the copy with the whole zip; the waiting request must then answer with
                // the entry.
                File.WriteAllBytes(copy, zip);

                // Result blocks until the download task's response has arrived.
                var (status, content, _) = download.Result;
                Assert.Equal(200, status);
                Assert.Equal("inside the zip", Encoding.UTF8.GetString(content));
            }
            finally
            {
                // Removes the copy so that no file is left in the temporary folder.
                File.Delete(copy);
            }
        }

        /// <summary>
        /// A client that revalidates with the exact ETag it was sent still gets 200 and the full
        /// content, not 304.
        /// </summary>
        [Fact]
        public void AFileIsSentAgainToAClientRevalidatingWithTheETagItWasSent()
        {
            var session = host.NewSession().LogIn();
            string files = "/REST/objects/0/" + ObjectID(session, "drawing") + "/latest/files";
            int file = (int)AddFile(session, files, "items", "txt", "items")["AddedFiles"].Single()["ID"];
            string content = files + "/" + file + "/content";
            // The first, plain GET supplies the ETag used in the revalidation.
            string etag = session.SendBytes("GET", content, null, null).headers["ETag"];

            // The fifth argument carries extra request headers; here it is only If-None-Match.
            var (status, body, _) = session.SendBytes("GET", content, null, null, new WebHeaderCollection { { "If-None-Match", etag } });
            Assert.Equal(200, status);
            Assert.Equal("items", Encoding.UTF8.GetString(body));
        }

        /// <summary>
        /// Checks the whole object's content, an archive of its files, under If-None-Match: the
        /// current value unquoted gets 304, while a quoted older value gets the archive.
        /// </summary>
        [Fact]
        public void AnArchiveIsSentToAClientWhoseQuotedETagNamesAnOlderVersion()
        {
            var session = host.NewSession().LogIn();
            string files = "/REST/objects/0/" + ObjectID(session, "drawing") + "/latest/files";
            // The answer is not used; adding the file ensures that the archive holds list.txt.
            AddFile(session, files, "list", "txt", "list");
            // The ETag of the object's content must parse as an integer, for example 5.
            int version = int.Parse(session.SendBytes("GET", files + "/content", null, null).headers["ETag"]);

            Assert.Equal(304, session.SendBytes("GET", files + "/content", null, null, new WebHeaderCollection { { "If-None-Match", version.ToString() } }).status);
            // With an ETag of 5, the header sent here is "\"4\"", which must bring back a 200 and
            // the zip.
            var (status, zip, _) = session.SendBytes("GET", files + "/content", null, null, new WebHeaderCollection { { "If-None-Match", "\"" + (version - 1) + "\"" } });
            Assert.Equal(200, status);
            using (var archive = new ZipArchive(new MemoryStream(zip)))
                Assert.Contains(archive.Entries, e => e.Name == "list.txt");
        }

        /// <summary>
        /// Saving annotations on a document's file writes them into the file of the annotation
        /// object that points at that document file.
        /// </summary>
        [Fact]
        public void AnnotationsSavedOnADocumentsFileReplaceTheFileOfItsAnnotation()
        {
            var session = host.NewSession().LogIn();
            var drawing = session.Json("GET", "/REST/objects?q=drawing")["Items"].Single();
            string files = "/REST/objects/0/" + (int)drawing["ObjVer"]["ID"] + "/latest/files";
            var added = AddFile(session, files, "page", "txt", "page");
            var page = added["Files"].Single(f => (int)f["ID"] == (int)added["AddedFiles"].Single()["ID"]);
            // The annotation: an object with a file, tied to the document's file by the two properties.
            string markup = "/REST/objects/0/" + ObjectID(session, "markup") + "/latest/files";
            // The annotation object's own file, with old content that the save must replace.
            var annotation = AddFile(session, markup, "annot", "xfdf", "<old/>");
            // The vault's annotation configuration gives the IDs of the two properties that tie an
            // annotation to its target object and target file.
            var config = session.Json("GET", "/REST/vaults/" + WebAppHost.VaultGuid + "/annotationConfiguration");
            // Builds one property value of DataType 1 with the given text and HasValue set.
            string Text(JToken propertyDef, string value) => "{\"PropertyDef\":" + propertyDef + ",\"TypedValue\":{\"DataType\":1,\"Value\":\"" + value + "\",\"HasValue\":true}}";
            // The target object is named by the drawing's ObjectGUID; the target file by the
            // file's FileGUID, a hyphen and its version, such as "<guid>-1".
            session.Json("PUT", "/REST/objects/setmultipleobjproperties", "{\"MultipleObjectInfo\":[{\"ObjVer\":" + annotation["ObjVer"] + ",\"Properties\":[" +
                Text(config["TargetObjectPropDefID"], (string)drawing["ObjectGUID"]) + "," + Text(config["TargetFilePropDefID"], page["FileGUID"] + "-" + page["Version"]) + "]}]}");

            // The XML body posted for the page file is the new annotation content.
            var (status, body, _) = session.SendBytes("POST", files + "/" + (int)page["ID"] + "/annotations", Encoding.UTF8.GetBytes("<new/>"), "application/xml");
            Assert.True(status == 200, Encoding.UTF8.GetString(body));
            // Reads the annotation object's file, not the page, to see that the content was
            // replaced.
            Assert.Equal("<new/>", Encoding.UTF8.GetString(session.SendBytes("GET", markup + "/" + (int)annotation["AddedFiles"].Single()["ID"] + "/content", null, null).body));
        }
    }
}
