/*
 * Serves REST routes that move file content between HTTP requests and a document vault. Uploads go
 * through temporary upload sessions filled in fixed-size blocks, and are then committed into new
 * or existing files of an object held in a CheckOutScope. Downloads open block download sessions
 * and write each block straight to the response. Single files, zip packages built in memory,
 * single entries read from a zip cached on disk, shared-link and WOPI access keys, and PDF or XOD
 * renderings with merged XFDF annotations all use these two block paths. Methods share the
 * request's HttpContext and LogicContext, so responses are written directly and headers must be
 * set before the first flush. For checked-out objects, several download paths swap in the latest
 * checked-in version when a file was last written before the checkout.
 */
using PRIVITOR.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using pdftron.PDF;
using pdftron.Filters;
using SharedLocations;
using CyviRel.Web.Service.Utils;
using ContentDispositionType = CyviRel.Web.Service.Utils.ContentDispositionType;
using MimeType = CyviRel.Web.Service.Utils.MimeType;
using MimeMapping = CyviRel.Web.Service.Utils.MimeMapping;

namespace PRIVITOR.RestHandlers
{
    /// <summary>
    /// REST handler whose routes are bound through RestMethod attributes. RawOutput routes write
    /// the response body themselves through HttpContext.Response, while the other routes return
    /// structs.
    /// </summary>
    public class FileHandler : RestHandler
    {
        public enum enumFileDownloadFlags
        {
            /// <summary>
            /// Bit values: efdfNone sets no flag and efdfHMACSHA256 is bit 0x01, so the two can be
            /// combined with bitwise OR.
            /// </summary>
            efdfNone = 0x00, efdfHMACSHA256 = 0x01
        }

        /// <summary>
        /// UploadFormFiles matches these member names against the lowercased extension of each
        /// posted file with Enum.IsDefined, so only the names matter there and the numeric values
        /// do not. A match also makes the upload keep a temporary copy on disk.
        /// </summary>
        public enum supportMessageFileTypes
        {
            msg = 0,
            eml = 1,
            emlx = 2,
            mbs = 3,
        }
        /// <summary>
        /// Uploads the request content into temporary upload sessions without binding them to any
        /// object, and returns either one UploadInfo or an array. The singleFile query value picks
        /// the shape. For multipart bodies, "true" demands exactly one file, "false" forces an
        /// array, and any other value gives a single result only when exactly one file was posted.
        /// A raw body is always a single upload with an empty extension and no title.
        /// </summary>
        [RestMethod("/filesws", Method = "POST")]
        [RestMethod("/files", Method = "POST")]
        public CyviRel.Web.Service.Structs.Union<CyviRel.Web.Service.Structs.UploadInfo,CyviRel.Web.Service.Structs.UploadInfo[]> UploadTemporaryFile()
        {
            // Check if should be used singleFile API call method
            string singleFileReqCheck = HttpContext.Request["singleFile"];
            // Lowercasing lets "True" or "FALSE" match the comparisons below; a missing value
            // stays null and matches neither.
            if (singleFileReqCheck != null)
                singleFileReqCheck = singleFileReqCheck.ToLower();
            
            // If message is multipart, upload the files embedded in the form
            if (HttpContext.Request.ContentType.StartsWith("multipart/form-data"))
            {
                // Default when singleFile is absent or holds another value: one posted file gives
                // a single UploadInfo, while zero or several files give an array.
                bool singleFile = (HttpContext.Request.Files.Count == 1);
                // With "true" and zero or several files, singleFile is false here, so the request
                // fails before anything is uploaded.
                if (singleFileReqCheck == "true")
                {
                    // if WebServiceAPI ispected to return one File(Upoad Info) in return the check the amount of files that the HttpContext.Request contains (should be 1)
                    if (!singleFile)
                        throw new ArgumentException("Only one file is allowed when using singleFile mode");
                }
                else if (singleFileReqCheck == "false")
                {
                    // if WebServiceAPI ispected to return an array of Files(Upoad Infos) in return then set singleFile do false
                    singleFile = false;
                }
                
                // singleFile is true here only when exactly one file was posted, so
                // UploadFormFiles returns that file's info. Otherwise it returns every file's info
                // as an array, which is empty when nothing was posted.
                return UploadFormFiles(singleFile);
            }
            
            // If not using "singleFile" mode, check that we are not using "singleFile=false" as a param
            else if (singleFileReqCheck == "false")
                throw new ArgumentException("Use multipart/form-data encoding when uploading multiple files");
            // Otherwise, assume that client sent only one file and use that mode
            else
                return new CyviRel.Web.Service.Structs.Union<CyviRel.Web.Service.Structs.UploadInfo, CyviRel.Web.Service.Structs.UploadInfo[]>(
                    new CyviRel.Web.Service.Structs.UploadInfo(
                        UploadFileToMFiles(HttpContext.Request.InputStream,
                            HttpContext.Request.ContentLength, ""),
                        null,
                        null,
                        HttpContext.Request.ContentLength));
        }

        /// <summary>
        /// Shortens the posted link through a new SkyDriveAPI instance and returns it in a new
        /// struct; only the link field is set on the result.
        /// </summary>
        [RestMethod("/share/skydrive/Shorten", Method = "PUT")]
        public CyviRel.Web.Service.Structs.SkyDriveLink ShortLink(CyviRel.Web.Service.Structs.SkyDriveLink link)
        {
            SkyDriveAPI sdapi = new SkyDriveAPI();
            return new CyviRel.Web.Service.Structs.SkyDriveLink { link = sdapi.ShortLink(link.link) };
        }
        /// <summary>
        /// Replaces the content of one file of an object with the posted content while keeping the
        /// file's title. The file is identified by fileIDstr with version "-1" and matched by ID
        /// and external repository file ID. The content comes from the single multipart file or
        /// from the raw body. The extension comes from the posted file name when it has one;
        /// otherwise the old extension stays.
        /// </summary>
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)", Method = "PUT", Extension = "GARTANO")]
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/content", Method = "PUT")]
        public CyviRel.Web.Service.Structs.ObjectVersion ReplaceFile(string typeID, string id, string version, string fileIDstr)
        {
            var parser = Parser;
            CyviRelAPI.ObjVer objVer = parser.GetObjVer(typeID, id, version, true);
            // Version "-1" is passed as text to Parser.GetFileVer; only the ID and
            // ExternalRepositoryFileID of the result are compared below.
            CyviRelAPI.FileVer newFileVersion = Parser.GetFileVer(fileIDstr, "-1");

            string metDataFilename = null;
            string newFileName = null;
            string newFileExtension = null;

            // Reads only the names of the posted files. When several are posted, the last one's
            // extension wins. A raw, non-multipart body posts no files, so newFileExtension stays
            // null and the old extension is reused below.
            foreach (string fileID in HttpContext.Request.Files)
            {
                HttpPostedFile newFile = HttpContext.Request.Files[fileID];
                System.IO.Stream newFileStream = newFile.InputStream;
                string tempNewFileName = newFile.FileName;
                // Path.GetFileName strips any directory part sent by the client, so
                // "dir\\plan.pdf" becomes "plan.pdf" and the extension is "pdf".
                newFileName = Path.GetFileName(tempNewFileName);
                // A name without a dot leaves newFileExtension unchanged. "archive.tar.gz" gives
                // "gz" because the last dot is used.
                int dotLocation = newFileName.LastIndexOf('.');
                if (dotLocation > -1)
                {
                    newFileExtension = newFileName.Substring((dotLocation + 1));
                }
            }

            // Read before the checkout so that CheckOutScope receives the version to check out;
            // later steps use the scope's own ObjectVersion.
            CyviRelAPI.ObjectVersion objVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, objVer.IsLatest(), false);
            // All later steps run inside the scope. The using block disposes it on every exit,
            // including the ArgumentException thrown when no file matches.
            using (CheckOutScope scope = new CheckOutScope(LogicContext, objVersion))
            {
                CyviRelAPI.FileVer replacedFile = null;
                // Searches the file list read before the checkout. The first file whose ID and
                // external repository ID both match is the one replaced, and its FileVer is kept
                // for the commit and rename calls.
                foreach (CyviRelAPI.ObjectFile file in objVersion.Files)
                {
                    // Compare by FileVer and ExternalRepositoryFileID
                    if (file.ID == newFileVersion.ID && file.ExternalRepositoryFileID == newFileVersion.ExternalRepositoryFileID)
                    {
                        replacedFile = file.FileVer;
                        // Keeps the current extension when no posted name supplied one.
                        if (newFileExtension == null)
                            newFileExtension = file.Extension;

                        // No name has been found, use the first as default
                        if (metDataFilename == null)
                        {
                            metDataFilename = file.Title;
                            break;
                        }

                        break;
                    }
                }

                // No matching file means the ID names no file of this version. The message shows
                // the parsed IDs rather than the raw request text.
                if (replacedFile == null)
                {
                    throw new ArgumentException(
                        string.Format(
                            "File ID {0} is not present on object ID {1}, version {2}, type {3}.",
                            new CyviRel.Web.Service.Structs.FileVer(newFileVersion).IdAsString(), 
                            new CyviRel.Web.Service.Structs.ObjVer(objVer).IdAsString(),
                            new CyviRel.Web.Service.Structs.ObjVer(objVer).VersionAsString(),
                            objVer.Type));
                }
                else
                {
                    Stream newFileStream;
                    long newFileSize;
                    // The content source is chosen again here. A multipart body must carry exactly
                    // one file; otherwise the raw body is the content and ContentLength is its
                    // size.
                    if (HttpContext.Request.ContentType.StartsWith("multipart/form-data"))
                    {
                        // The loop over posted names above does not limit the file count; this
                        // check does.
                        if (HttpContext.Request.Files.Count != 1)
                            throw new ArgumentException("There must be exactly one file present in the request when replacing file");

                        newFileStream = HttpContext.Request.Files[0].InputStream;
                        newFileSize = HttpContext.Request.Files[0].ContentLength;
                    }
                    else
                    {
                        newFileStream = HttpContext.Request.InputStream;
                        newFileSize = HttpContext.Request.ContentLength;
                    }

                    // The content is staged in a temporary upload with the chosen extension. It is
                    // then committed into the replaced file version of the checked-out object,
                    // using the posted length as its size.
                    int tempFolderUploadID = UploadFileToMFiles(newFileStream, newFileSize, newFileExtension);
                    LogicContext.Vault.ObjectFileOperations.UploadFileCommitEx(tempFolderUploadID, scope.ObjectVersion.ObjVer.ObjID, replacedFile, newFileSize);
                    
                    // Return the freshly updated object version
                    CyviRelAPI.ObjectVersion newObjectVersion;
                    // The object info is read again to get the checked-out version with the new
                    // content.
                    if (scope.ObjectVersion.ObjectCheckedOut)
                        newObjectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(scope.ObjectVersion.ObjVer, false, false);
                    else
                        newObjectVersion = scope.ObjectVersion;

                    // Maintain the file name / extension after replacing the file
                    CyviRelAPI.ObjectVersion finalObjectVersion = newObjectVersion;
                    // Extension of the same file after the upload, found again by ID and external
                    // repository ID in the version read again. It stays null if that file is not
                    // found.
                    string newExtension = null;
                    // Find the newExtension for the replacedfile
                    foreach (CyviRelAPI.ObjectFile file in newObjectVersion.Files)
                    {
                        if (file.ID == newFileVersion.ID && file.ExternalRepositoryFileID == newFileVersion.ExternalRepositoryFileID)
                        {
                            newExtension = file.Extension;
                            break;
                        }
                    }

                    // Renames when the object version's title differs from the replaced file's old
                    // title, or when the posted extension differs from the stored one. The file
                    // then gets its old title with the posted extension. Example: on an object
                    // titled "Plan" whose file "Plan" still has the stored extension "docx", a
                    // posted "Draft.pdf" leads to title "Plan" and extension "pdf".
                    if (finalObjectVersion.Title != metDataFilename || newFileExtension != newExtension)
                        finalObjectVersion = LogicContext.Vault.ObjectFileOperations.RenameFile(newObjectVersion.ObjVer, replacedFile, metDataFilename, newFileExtension, true);
                    // The rename runs before Commit, so it is part of the same checkout. The
                    // version is read again after Commit so the returned struct is built from the
                    // state after commit.
                    scope.Commit();
                    finalObjectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(finalObjectVersion.ObjVer, false, false);

                    return new CyviRel.Web.Service.Structs.ObjectVersion(finalObjectVersion);
                }
            }
        }

        /// <summary>
        /// Adds each prepared upload as a new file of the object inside one CheckOutScope, then
        /// commits the scope once for all of them. A missing title becomes "Unnamed" and a missing
        /// extension the empty string. Uploads rejected with vault error code 38 are listed by name
        /// in DuplicateFilesUploadFailed instead of failing the request. Any other error is
        /// rethrown and leaves the loop before Commit.
        /// </summary>
        private CyviRel.Web.Service.Structs.ExtendedObjectVersion addFileToObject(CyviRelAPI.ObjectVersion objVersion,
            List<CyviRel.Web.Service.Structs.UploadInfo> uploadInfo)
        {
            // Both lists are filled during the loop and returned together: files that were added,
            // and "title.extension" names rejected as duplicates.
            List<string> duplicateFilesUploadFailed = new List<string>();
            List<CyviRel.Web.Service.Structs.FileVer> added = new List<CyviRel.Web.Service.Structs.FileVer>();
            using (CheckOutScope scope = new CheckOutScope(LogicContext, objVersion))
            {
                foreach (CyviRel.Web.Service.Structs.UploadInfo upload in uploadInfo)
                {
                    string title = upload.Title;
                    string extension = upload.Extension;
                    if (string.IsNullOrEmpty(title))
                    {
                        title = "Unnamed";
                    }
                    if (string.IsNullOrEmpty(extension))
                    {
                        extension = "";
                    }
                    try
                    {
                        // AddFile creates the empty file entry first, and UploadFileCommitEx then
                        // moves the temporary upload into it. UploadID and Size must both be set,
                        // because .Value on an empty Nullable throws InvalidOperationException.
                        CyviRelAPI.FileVer file = LogicContext.Vault.ObjectFileOperations.AddFile(scope.ObjectVersion.ObjVer, title, extension, "");
                        LogicContext.Vault.ObjectFileOperations.UploadFileCommitEx(upload.UploadID.Value, scope.ObjectVersion.ObjVer.ObjID, file, upload.Size.Value);
                        added.Add(new CyviRel.Web.Service.Structs.FileVer(file));
                    }
                    catch (Exception ex)
                    {
                        // 38: the file already exists
                        if (ErrorHelper.ExtractMFilesErrorCode(ex.Message) == 38u)
                            duplicateFilesUploadFailed.Add(title + "." + extension);
                        else
                            throw ex;
                    }
                }
                // One commit covers every file added in the loop, so a request can both add files
                // and report duplicates.
                scope.Commit();
                CyviRelAPI.ObjectVersion newObjectVersion;
                // After Commit the object may still be checked out. In that case its info is read
                // again; otherwise the scope's version is used as it is.
                if (scope.ObjectVersion.ObjectCheckedOut)
                    newObjectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(scope.ObjectVersion.ObjVer, false, false);
                else
                    newObjectVersion = scope.ObjectVersion;

                // The "include" query value is passed through to the extended version, and the
                // lists of added and rejected files are attached afterwards.
                CyviRel.Web.Service.Structs.ExtendedObjectVersion resultToReturn =
                    CyviRel.Web.Service.Structs.ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(
                        newObjectVersion, null, GetParameter("include", ""), LogicContext);
                resultToReturn.AddedFiles = added.ToArray();
                resultToReturn.DuplicateFilesUploadFailed = duplicateFilesUploadFailed.ToArray();
                return resultToReturn;
            }
        }

        /// <summary>
        /// Adds files already uploaded to temporary sessions. Each title is renamed so it clashes
        /// neither with the object's current files nor with earlier uploads in the same request.
        /// Names are compared as "title.extension" with exact, case-sensitive string equality, and
        /// the first free "title (n)" is used.
        /// </summary>
        [RestMethod("/objects/(type)/(objectid)/(version)/files/upload", Method = "POST")]
        public CyviRel.Web.Service.Structs.ExtendedObjectVersion AddFile(string typeID, string id, string version,
            List<CyviRel.Web.Service.Structs.UploadInfo> uploadInfos)
        {
            var parser = Parser;
            CyviRelAPI.ObjVer objVer = parser.GetObjVer(typeID, id, version, true);
            // Read outside any checkout; only its file names are used here, before addFileToObject
            // checks the object out.
            CyviRelAPI.ObjectVersion objVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer,
                objVer.IsLatest(), false);
            // Existing names as "title.extension"; a file with an empty extension appears here as
            // "title.".
            List<string> currentFiles = new List<string>();
            foreach (CyviRelAPI.ObjectFile objectFile in objVersion.Files)
            {
                currentFiles.Add(objectFile.Title + "." + objectFile.Extension);
            }
            List<CyviRel.Web.Service.Structs.UploadInfo> uploadInfosWithRename =
                new List<CyviRel.Web.Service.Structs.UploadInfo>();
            // The UploadInfo objects from the request are changed in place, so the titles and
            // extensions set here are the ones addFileToObject uses.
            foreach (CyviRel.Web.Service.Structs.UploadInfo upload in uploadInfos)
            {
                if (string.IsNullOrEmpty(upload.Title))
                {
                    upload.Title = "Unnamed";
                }
                if (string.IsNullOrEmpty(upload.Extension))
                {
                    upload.Extension = "";
                }
                string fileFullName = upload.Title + "." + upload.Extension;
                string newName = string.Empty;
                int addition = 0;
                bool match;
                // The scan restarts after each rename because an earlier name in the list may
                // equal the new candidate. Example: with "Report.pdf" and "Report (1).pdf"
                // present, "Report.pdf" becomes "Report (1)", then "Report (2)". The loop ends
                // when no name equals "Report (2).pdf".
                do
                {
                    match = false;
                    foreach (string file in currentFiles)
                    {
                        if (file == fileFullName)
                        {
                            // Numbers build on the original title, not on the last candidate, so
                            // the result is "Report (2)" and never "Report (1) (1)".
                            newName = string.Format("{0} ({1})", upload.Title, ++addition);
                            fileFullName = newName + "." + upload.Extension;
                            match = true;
                            break;
                        }
                    }
                } while (match);
                // newName stays empty when the first name was free, so the title is kept.
                if (!string.IsNullOrEmpty(newName))
                {
                    upload.Title = newName;
                }
                // Recorded so that a later upload with the same name in this request is numbered
                // past this one.
                currentFiles.Add(upload.Title + "." + upload.Extension);
                uploadInfosWithRename.Add(upload);
            }
            return addFileToObject(objVersion, uploadInfosWithRename);
        }

        /// <summary>
        /// Uploads the request content and attaches it to the object in one call. Multipart bodies
        /// give one temporary upload per posted file. A raw body gives a single upload with no
        /// title or extension, which addFileToObject names "Unnamed". Unlike the /files/upload
        /// route, titles are not renumbered here, so name clashes are left to the vault's duplicate
        /// error.
        /// </summary>
        [RestMethod("/objects/(type)/(objectid)/(version)/files", Method = "POST")]
        public CyviRel.Web.Service.Structs.ExtendedObjectVersion AddFile(string typeID, string id, string version)
        {
            var parser = Parser;
            CyviRelAPI.ObjVer objVer = parser.GetObjVer(typeID, id, version, true);
            CyviRelAPI.ObjectVersion objVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer,
                objVer.IsLatest(), false);
            CyviRel.Web.Service.Structs.UploadInfo[] uploadInfo;

            if (HttpContext.Request.ContentType.StartsWith("multipart/form-data"))
                uploadInfo = (CyviRel.Web.Service.Structs.UploadInfo[])UploadFormFiles(false).Value;
            else
                uploadInfo = new CyviRel.Web.Service.Structs.UploadInfo[] { new CyviRel.Web.Service.Structs.UploadInfo(
                        UploadFileToMFiles(HttpContext.Request.InputStream,
                            HttpContext.Request.ContentLength, ""),
                        null,
                        null,
                        HttpContext.Request.ContentLength)
                };
            return addFileToObject(objVersion, uploadInfo.ToList());
        }

        /// <summary>
        /// Deprecated route that creates an empty file from a "title.extension" name; the overload
        /// below splits the name.
        /// </summary>
        [RestMethod("/objects/(type)/(objectid)/(version)/addemptyfile", Method = "PUT", Deprecated = true)]
        public CyviRel.Web.Service.Structs.FileVer AddEmptyFile(string typeIDParam, string objectIDParam, string versionParam, string fileName)
        {
              CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeIDParam, objectIDParam, versionParam);
              return AddEmptyFile(objVer, fileName);
        }

        /// <summary>
        /// Splits fileName at its last dot: "notes.v2.txt" gives title "notes.v2" and extension
        /// "txt". A name with no dot makes Substring(0, -1) throw ArgumentOutOfRangeException, and
        /// a trailing dot gives an empty extension.
        /// </summary>
        public CyviRel.Web.Service.Structs.FileVer AddEmptyFile(CyviRelAPI.ObjVer objVer, string fileName)
        {
            int dot = fileName.LastIndexOf('.');
            string title = fileName.Substring(0, dot);
            string extension = fileName.Substring(dot + 1);
            CyviRelAPI.FileVer newFile = LogicContext.Vault.ObjectFileOperations.AddEmptyFile(objVer, title, extension);
            return new CyviRel.Web.Service.Structs.FileVer(newFile);
        }


        /// <summary>
        /// Default link pattern to download source file for given object.
        /// It supports single files. For multi-file objects a 404 error is thrown.
        /// </summary>
        /// <param name="typeID"></param>
        /// <param name="minID"></param>
        /// <param name="maxID"></param>
        /// <param name="objectID"></param>
        /// <param name="versionType">Note that "s" cannot be used here because all the default links point to the latest version.</param>
        /// <param name="version"></param>
        /// <param name="objectname"></param>
        [RestMethod("/objects/(type)/(int:minID)-(int:maxID)/(objectid)/([lsc])/([lc]|v\\d+)/(:objectname)",
            RawOutput = true)]
        public void DownloadFileDefaultPath(
            string typeID, string minID, string maxID, string objectID, string versionType, string version, string objectname)
        {
            CyviRelAPI.ObjectVersion objVersion = GetObjectVersionByPathParams(typeID, objectID, versionType, version);

            // A multi-file object has no default file, so the caller must use the route that takes
            // a file name.
            if (!objVersion.SingleFile)
            {
                throw new NotFoundException(string.Format("Please specify the file. Object '{0}' (ID: {1}, Version: {2}) is a multi-file object.", objVersion.Title, new CyviRel.Web.Service.Structs.ObjVer(objVersion.ObjVer).IdAsString(), new CyviRel.Web.Service.Structs.ObjVer(objVersion.ObjVer).VersionAsString()));
            }
            // Files is indexed from 1, so Files[1] is the only file of a single-file object.
            DownloadFile(objVersion, objVersion.Files[1]);
        }

        /// <summary>
        /// Default link pattern to download a certain source file for given object.
        /// </summary>
        /// <param name="typeID"></param>
        /// <param name="minID"></param>
        /// <param name="maxID"></param>
        /// <param name="objectID"></param>
        /// <param name="versionType">Note that "s" cannot be used here because all the default links point to the latest version.</param>
        /// <param name="version"></param>
        /// <param name="objectname"></param>
        /// <param name="filename">File name + extension (e.g. "file1.txt")</param>
        [RestMethod("/objects/(type)/(int:minID)-(int:maxID)/(objectid)/([lsc])/([lc]|v\\d+)/(:objectname)/(:filename)",
            RawOutput = true)]
        public void DownloadFileDefaultPath(
            string typeID, string minID, string maxID, string objectID, string versionType, string version, string objectname, string filename)
        {
            CyviRelAPI.ObjectVersion objVersion = GetObjectVersionByPathParams(typeID, objectID, versionType, version);

            CyviRelAPI.ObjectFile objFile = null;
            // Compares "title.extension", or the bare title when the extension is empty, ignoring
            // case through ToLower. The first match is served.
            foreach (CyviRelAPI.ObjectFile file in objVersion.Files)
            {
                string fileName = file.Title;
                if (!string.IsNullOrEmpty(file.Extension))
                {
                    fileName = fileName + "." + file.Extension;
                }

                if (filename.ToLower() == fileName.ToLower())
                {
                    objFile = file;
                    break;
                }
            }

            if (objFile == null)
            {
                throw new NotFoundException($"Object {objVersion.Title} (ID {new CyviRel.Web.Service.Structs.ObjVer(objVersion.ObjVer).IdAsString()}, Version {new CyviRel.Web.Service.Structs.ObjVer(objVersion.ObjVer).VersionAsString()}) does not contain file named {filename}.");
            }
            // Downloads with no default disposition, so the file goes out as an attachment unless
            // the format or inline query values choose inline.
            DownloadFile(objVersion, objFile);
        }

        /// <summary>
        /// Gets the object version based on default link object version path params.
        /// </summary>
        /// <param name="typeID"></param>
        /// <param name="objectID"></param>
        /// <param name="versionType"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        protected CyviRelAPI.ObjectVersion GetObjectVersionByPathParams(
            string typeID, string objectID, string versionType, string version)
        {
            // versionType "l" always serves the latest version, whatever the version segment
            // holds. Any other type needs a version such as "v12", which becomes the version text
            // "12"; "l" or "c" in that position throws ArgumentException.
            if (versionType == "l")
            {
                CyviRelAPI.ObjVer objVerLatest = Parser.GetObjVer(typeID, objectID, "latest", true);
                return LogicContext.Vault.ObjectOperations.GetObjectInfo(objVerLatest, true, false);
            }

            else if (version[0] != 'v')
            {
                throw new ArgumentException("The version argument must start with 'v' when referring to a specific version");
            }
            else
            {
                // Strips the leading 'v': "v12" gives "12".
                string checkedInVersion = version.Substring(1);
                CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeID, objectID, checkedInVersion);
                return LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, false, false);
            }

        }

        # region Support For File Download In Zip Packages
        /// <summary>
        /// Downloads main file from an object file with filename in it and downloads main 
        /// file corresponding to filename
        /// </summary>
        /// <param name="typeID"></param>
        /// <param name="objectID"></param>
        /// <param name="version"></param>
        /// <param name="filename"></param>
        [RestMethod(@"/objects/(type)/(objectid)/(version)/files;name/(:fileName)", RawOutput = true)]
        public void DownloadFileWithFilename(string typeID, string objectID, string version, string filename)
        {
            // Passes no default disposition, so the file is an attachment unless the format or
            // inline parameters choose inline.
            downloadFileByFilename(typeID, objectID, version, filename);
        }

        /// <summary>
        /// Downloads main file from an object file with filename in it and downloads main 
        /// file corresponding to filename
        /// </summary>
        /// <param name="typeID"></param>
        /// <param name="objectID"></param>
        /// <param name="version"></param>
        /// <param name="fileName"></param>
        [RestMethod(@"/objects/(type)/(objectid)/(version)/content/(:fileName)", RawOutput = true)]
        public void DownloadFileByFilename(string typeID, string objectID, string version, string fileName)
        {
            // Default to inline disposition type
            downloadFileByFilename(typeID, objectID, version, fileName, ContentDispositionType.Inline);
        }

        /// <summary>
        /// Resolves the object version and serves the file whose "title.extension" (or bare title
        /// when the extension is empty) equals filename, ignoring case. When none matches,
        /// NotFoundException names the object and the requested name. defaultDispositionType is
        /// handed to downloadFile, where only Inline changes the outcome.
        /// </summary>
        private void downloadFileByFilename(string typeID, string objectID, string version, string filename, ContentDispositionType? defaultDispositionType = null)
        {
            // Get the latest object version for the source file
            CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeID, objectID, version, true);
            CyviRelAPI.ObjectVersion objVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, objVer.IsLatest(), false);

            CyviRelAPI.ObjectFile objFile = null;
            foreach (CyviRelAPI.ObjectFile file in objVersion.Files)
            {
                string fileName = file.Title;
                if (!string.IsNullOrEmpty(file.Extension))
                {
                    fileName = fileName + "." + file.Extension;
                }

                if (filename.ToLower() == fileName.ToLower())
                {
                    objFile = file;
                    break;
                }
            }
            if (objFile != null)
            {
                // Found the object file we were actually looking for (not the main file or anything else)
                downloadFile(objVersion, objFile, LogicContext.Vault, defaultDispositionType);
            }
            else
            {
                throw new NotFoundException($"Object '{objVersion.Title}' (ID: {new CyviRel.Web.Service.Structs.ObjVer(objVersion.ObjVer).IdAsString()}, Version: {new CyviRel.Web.Service.Structs.ObjVer(objVersion.ObjVer).VersionAsString()}) has no file named '{filename}'");
            }
        }

        /// <summary>
        /// Cache removal callback for the zip copies written by DownloadFileByFilenameFromZip. The
        /// cached value is the file's path, and the file is deleted whatever the removal reason. A
        /// deletion failure is rethrown with the path in its message.
        /// </summary>
        private void ClearTempFilesCallBack(string key, object value, System.Web.Caching.CacheItemRemovedReason reason)
        {
            string file = (string)value;
            try
            {
                if (System.IO.File.Exists(file))
                {
                    System.IO.File.Delete(file);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error deleteing file: " + file + Environment.NewLine + e.Message);
            }
        }


        /// <summary>
        /// Download a file given a zip package filename and relative filepath
        /// into the zip package
        /// </summary>
        /// <param name="typeID"></param>
        /// <param name="objectID"></param>
        /// <param name="version"></param>
        /// <param name="zipFileName"></param>
        /// <param name="contentFileName"></param>
        [RestMethod(@"/objects/(type)/(objectid)/(version)/content/(:zipFileName)/(path)", RawOutput = true)]
        public void DownloadFileByFilenameFromZip(string typeID, string objectID, string version, string zipFileName, string contentFileName)
        {
            // COMException and NotFoundException end as a bare 404. Any other exception is
            // rethrown only while the client is still connected, so a dropped connection ends the
            // request without an error.
            try
            {
                // Both path segments are required; an empty one ends in 404 through the catch
                // below.
                if (string.IsNullOrEmpty(zipFileName))
                {
                    //Cannot get file name of file.
                    throw new NotFoundException();
                }

                if (string.IsNullOrEmpty(contentFileName))
                {
                    //Cannot get filename from Zip file.
                    throw new NotFoundException();
                }

                //Get the latest object version for the source file
                CyviRelAPI.ObjectVersion objVersion = null;
                CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeID, objectID, version, true);
                objVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, objVer.IsLatest(), false);
                // An object without files cannot hold the zip, so this case also becomes 404.
                if (objVersion == null || objVersion.FilesCount < 1)
                {
                    //Object does not exists.
                    throw new NotFoundException();
                }

                CyviRelAPI.ObjectVersionPermissions objpermission = LogicContext.Vault.ObjectOperations.GetObjectPermissions(objVersion.ObjVer);
                // Read access is checked against the object's access control list through the
                // session's own check. Without it the response is 403 with no body, and the method
                // returns before any file is fetched.
                if (!CyviRel.Web.Service.Utils.SessionInfoExtensions.WithSessionInfo(LogicContext.Vault, (CyviRelAPI.SessionInfo s) => s.CheckObjectAccess(objpermission.AccessControlList, CyviRelAPI.MFObjectAccess.MFObjectAccessRead)))
                {
                    //User does not have read permissions.
                    HttpContext.Response.StatusCode = 403;
                    HttpContext.Response.SuppressContent = true;
                    return;
                }

                CyviRelAPI.ObjectFile objFile = null;
                // Single-file objects compare the zip name with their only file, Files[1].
                // Otherwise every file is scanned, and the last case-insensitive match of
                // "title.extension" is kept because the loop does not break.
                if(objVersion.SingleFile && zipFileName.Equals(objVersion.Files[1].Title + "." + objVersion.Files[1].Extension, StringComparison.InvariantCultureIgnoreCase))
                {
                    //Single file object and zipfilename matches the single file file name.
                    objFile = objVersion.Files[1];
                }
                else
                {
                    foreach (CyviRelAPI.ObjectFile file in objVersion.Files)
                    {
                        if (zipFileName.Equals(file.Title + "." + file.Extension, StringComparison.InvariantCultureIgnoreCase))
                        {
                            objFile = file;
                        }
                    }
                }

                if(objFile == null)
                {
                    //Zip package is not a file of the object.
                    throw new NotFoundException();
                }

                FileDownloadStream Ffdstream = new FileDownloadStream(LogicContext.Vault, objFile.FileVer, objVersion.ObjVer);
                // The download stream is opened before the cache check. A zero or negative length
                // is treated as missing content.
                if (Ffdstream.Length <= 0)
                {
                    // Content Server sometimes returns an error and no file. Return 404 if there is no data to return.
                    throw new NotFoundException();
                }

                // Temporary root: App_Data by default, replaced by the configured system temporary
                // path when that is set and not blank. That folder is created if it is missing.
                var tempPath = HttpContext.Current.Server.MapPath("~/App_Data/");
                if (!string.IsNullOrEmpty(LogicContext.Settings.SystemLevel.TempPath))
                {
                    if (!string.IsNullOrWhiteSpace(LogicContext.Settings.SystemLevel.TempPath))
                    {
                        string path = LogicContext.Settings.SystemLevel.TempPath;
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }

                        tempPath = path;
                    }
                }
                // The site identification becomes a folder name. It is appended directly to
                // tempPath with no separator added, and colons are replaced by '_'.
                string siteId = Helper.GetSiteIdentification();

                // Can't have colons in directory names.
                if (siteId.Contains(":"))
                {
                    siteId = siteId.Replace(':', '_');
                }

                string siteFolder = tempPath + siteId;
                // Every vault has a unique path in the temp folder.
                string companyFolder = siteFolder + @"\" + LogicContext.Vault.GetGUID();

                // One folder per object version, named from the type, the ID text and the version
                // text joined by hyphens, with invalid path characters replaced by '_'.
                string filesFolder = objVersion.ObjVer.Type.ToString() + "-" + new CyviRel.Web.Service.Structs.ObjVer(objVersion.ObjVer).IdAsString() + "-" +
                              new CyviRel.Web.Service.Structs.ObjVer(objVersion.ObjVer).VersionAsString();
                filesFolder = string.Join("_", filesFolder.Split(System.IO.Path.GetInvalidPathChars()));

                filesFolder = companyFolder + @"\" + filesFolder;

                // One file per file version, named file ID text, '-', file version text, '.',
                // extension, with invalid file name characters replaced by '_'. The same file
                // version therefore always maps to the same cached path within a vault and site.
                string outputFile = new CyviRel.Web.Service.Structs.ObjectFile(objFile).IdAsString() + "-" + new CyviRel.Web.Service.Structs.ObjectFile(objFile).VersionAsString() + "." + objFile.Extension;
                outputFile = filesFolder + @"\" + string.Join("_", outputFile.Split(System.IO.Path.GetInvalidFileNameChars()));

                // Each level is created separately; Directory.CreateDirectory does not fail when
                // the folder already exists.
                if (!System.IO.Directory.Exists(siteFolder))
                {
                    System.IO.Directory.CreateDirectory(siteFolder);
                }
                if (!System.IO.Directory.Exists(companyFolder))
                {
                    System.IO.Directory.CreateDirectory(companyFolder);
                }
                if (!System.IO.Directory.Exists(filesFolder))
                {
                    System.IO.Directory.CreateDirectory(filesFolder);
                }
                // The first request for this file version writes the copy and registers its path
                // in the ASP.NET cache. Later requests reuse the file while it exists.
                if (!System.IO.File.Exists(outputFile))
                {
                    var slidingExpiration = TimeSpan.FromMinutes(2);

                    System.Web.Caching.CacheItemPriority priority = System.Web.Caching.CacheItemPriority.Normal;
                    // Cache.Add with a two-minute sliding expiration and no absolute expiry. The
                    // entry is keyed and valued by the path, is removed after two minutes without
                    // access, and ClearTempFilesCallBack then deletes the file. The entry is
                    // registered before the file is written.
                    HttpContext.Cache.Add(outputFile, outputFile, null, System.Web.Caching.Cache.NoAbsoluteExpiration, slidingExpiration, priority, new System.Web.Caching.CacheItemRemovedCallback(ClearTempFilesCallBack));

                    // Created empty and marked Temporary before TemporaryFile.WriteFile fills it
                    // from the download stream. The handle is closed first so that WriteFile can
                    // open the path.
                    var fs = File.Create(outputFile);
                    var fileInfo = new FileInfo(outputFile);
                    fileInfo.Attributes = FileAttributes.Temporary;
                    fs.Close();

                    TemporaryFile.WriteFile(outputFile, Ffdstream, Ffdstream.Length);
                    Ffdstream.Dispose();
                }
                else
                {
                    // Reading the entry counts as an access, which restarts its two-minute sliding
                    // expiration while the copy is in use.
                    var filelivetime = HttpContext.Cache[outputFile];
                }

                long originalFileSize = new FileInfo(outputFile)?.Length ?? 0;
                bool isZipFileValid = IsZipFileValid(outputFile);
                // GetSize sums the uncompressed sizes of the entries, while originalFileSize is
                // the size on disk; a zip not readable yet (still being written) has no entries.
                long size = isZipFileValid ? GetSize(outputFile) : -1;

                // The content waits only when the zip is not readable and the sizes differ; it
                // gives up with 404 after 15 one-second waits. The zip is checked again after
                // each wait.
                if (!isZipFileValid && size != originalFileSize)
                {
                    int retryCount = 15; // ~ 15 seconds
                    int count = 0;

                    while (!isZipFileValid && size != originalFileSize)
                    {
                        // Wait for the temp file to be complete and valid
                        if (count++ >= retryCount)
                        {
                            throw new NotFoundException();
                        }

                        Thread.Sleep(TimeSpan.FromSeconds(1));
                        isZipFileValid = IsZipFileValid(outputFile);
                    }
                }

                // The zip is opened read-only from the cached copy. The file stream stays open
                // until the entry has been copied to the response.
                using (FileStream fileStream = File.OpenRead(outputFile))
                using (ZipArchive zip = new ZipArchive(fileStream, ZipArchiveMode.Read))
                {
                    // Entry names are normalised to forward slashes and compared ignoring case, so
                    // contentFileName "docs/a.html" also finds an entry stored as "docs\\a.html".
                    // The first match wins.
                    var entry = zip.Entries.FirstOrDefault(e =>
                        e.FullName.Replace("\\", "/").Equals(contentFileName, StringComparison.OrdinalIgnoreCase));

                    if (entry == null)
                    {
                        //Cannot find file inside zip package.
                        throw new NotFoundException();
                    }

                    // MIME type based on the file extension
                    MimeType mimeType = MimeMapping.GetMimeMappingOr(System.IO.Path.GetExtension(contentFileName),
                        "application/octet-stream");
                    // The content type comes from contentFileName's extension, with
                    // application/octet-stream when no mapping exists.
                    HttpContext.Response.ContentType = mimeType.ToString();
                    // entry.Length is the uncompressed size, which is the number of bytes
                    // entry.Open() yields below.
                    HttpContext.Response.AppendHeader("Content-Length", entry.Length.ToString());

                    // Inline is the default and goes through the MIME type's own disposition check
                    // before the header is built. The header uses entry.Name, the last path
                    // segment, without the folder part.
                    string dispositionHeaderData = Helper.GetDispositionHeaderData(mimeType.GetSafeContentDispositionType(ContentDispositionType.Inline),
                        Helper.EscapeDocumentFileName(entry.Name, LogicContext), LogicContext);
                    HttpContext.Response.AppendHeader("Content-Disposition", dispositionHeaderData);

                    // No-cache headers make the client fetch the entry again each time instead of
                    // reusing an earlier copy.
                    SetResponseNoCache();

                    using (Stream fileDataStream = entry.Open())
                    {
                        fileDataStream.CopyTo(HttpContext.Response.OutputStream);
                    }

                    HttpContext.Response.Flush();
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                HttpContext.Response.StatusCode = 404;
                HttpContext.Response.SuppressContent = true;
                return;
            }
            catch (NotFoundException)
            {
                HttpContext.Response.StatusCode = 404;
                HttpContext.Response.SuppressContent = true;
                return;
            }
            catch (Exception)
            {
                if (HttpContext.Response.IsClientConnected)
                    throw;
            }
        }

        #endregion

        private void SetResponseNoCache()
        {
            HttpContext.Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
            // To avoid IE6/7/8 caching files in protected sites into a secure (no backup) folder, we need no-cache
            HttpContext.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            HttpContext.Response.Cache.SetNoStore();
            HttpContext.Response.AppendHeader("Pragma", "no-cache");
            HttpContext.Response.Expires = -1;
            HttpContext.Response.Cache.SetETag(Guid.NewGuid().ToString());
            HttpContext.Response.Cache.SetLastModified(DateTime.UtcNow.AddDays(-1));
        }

        #region Support for File Robustness

        /// <summary>
        /// Resolves the object version and file from the path and streams the file through
        /// downloadFile. Vault error code 11 is converted by
        /// WebAccessException.ThrowFromCOMException, and other errors are rethrown.
        /// </summary>
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/download", RawOutput = true)]
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/content", RawOutput = true)]
        public void DownloadFile(string typeID, string objectID, string version, string fileParam)
        {
            try
            {
                CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeID, objectID, version, true);
                DownloadFile(objVer, fileParam);
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                // 11: the object has been deleted
                if (ErrorHelper.ExtractMFilesErrorCode(e.Message) == 11u)
                    WebAccessException.ThrowFromCOMException(e);
                else
                    throw e;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up the file by ID or GUID among the version's files and downloads it with no
        /// default disposition. The same error code 11 translation applies, so callers that reach
        /// this overload directly get it too.
        /// </summary>
        public void DownloadFile(CyviRelAPI.ObjVer objVer, string fileParam)
        {
            try
            {
                CyviRelAPI.ObjectVersion objVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, objVer.IsLatest(), false);

                CyviRelAPI.ObjectFile objFile = Parser.GetFileByIDOrGUID(objVersion.Files, fileParam, objVersion);
                DownloadFile(objVersion, objFile);
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                // 11: the object has been deleted
                if (ErrorHelper.ExtractMFilesErrorCode(e.Message) == 11u)
                    WebAccessException.ThrowFromCOMException(e);
                else
                    throw e;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Streams a file behind a shared-link access key over a new server connection made without
        /// login, addressing the vault by its GUID. Blocks of up to 512000 bytes are read at the
        /// running offset, then written and flushed one by one until FileSize bytes have been sent.
        /// No headers are set here.
        /// </summary>
        public void DownloadSharedFile(string accessKey)
        {
            CyviRelAPI.CyviRelServerApplicationClass ms = new CyviRelAPI.CyviRelServerApplicationClass();
            // The connection uses the same protocol, server and endpoint options as the logged-in
            // vault.
            CyviRelAPI.ConnectionData connData = Helper.CreateConnectionData(null, LogicContext.Options.ProtocolSequence, LogicContext.Options.Server,
                LogicContext.Options.Endpoint, false, "", true, false, "", "");
            ms.ConnectWithoutLoginEx3(connData);

            var sharedLinkPublicOperations = ms.SharedLinkPublicOperations;

            CyviRelAPI.NamedValues optionalParameters = new CyviRelAPI.NamedValuesClass();
            CyviRelAPI.FileDownloadSession dlds;
            dlds = (CyviRelAPI.FileDownloadSession)sharedLinkPublicOperations.DownloadSharedFileInBlocks_Begin(
                new Guid(LogicContext.Vault.GetGUID()), accessKey, optionalParameters);

            long downloadedLength = 0;
            // Example: a 1,100,000-byte file is read as 512000, 512000 and 76000 bytes at offsets
            // 0, 512000 and 1,024,000.
            while (dlds.FileSize - downloadedLength > 0)
            {
                var remaining = dlds.FileSize - downloadedLength;
                int sizeNextData = 512000; // 500k bytes
                if (remaining < 2147483647 && remaining > 0) //Int32.Max size = 2147483647, Int32.Min > 0
                    sizeNextData = Math.Min(512000, (int)remaining);

                byte[] nextData = (byte[])sharedLinkPublicOperations.DownloadSharedFileInBlocks_ReadBlock(
                    new Guid(LogicContext.Vault.GetGUID()), accessKey, dlds.DownloadID, sizeNextData, downloadedLength);


                HttpContext.Response.OutputStream.Write(nextData, 0, nextData.Length);
                HttpContext.Response.Flush();
                // The offset advances by the bytes actually returned, not by the requested block
                // size.
                downloadedLength += nextData.LongLength;
            }
        }

        /// <summary>
        /// Same block loop as DownloadSharedFile, but the session and each block are addressed only
        /// by the WOPI access key and the download ID, without the vault GUID.
        /// </summary>
        public void WOPIDownloadFile(string accessKey)
        {
            CyviRelAPI.CyviRelServerApplicationClass ms = new CyviRelAPI.CyviRelServerApplicationClass();
            CyviRelAPI.ConnectionData connData = Helper.CreateConnectionData(null, LogicContext.Options.ProtocolSequence,
                LogicContext.Options.Server, LogicContext.Options.Endpoint, false, "", true, false, "", "");
            ms.ConnectWithoutLoginEx3(connData);

            var WOPIOperations = ms.WOPIOperations;

            CyviRelAPI.FileDownloadSession dlds;
            dlds = (CyviRelAPI.FileDownloadSession)WOPIOperations.WOPIDownloadFile_Begin(accessKey);

            long downloadedLength = 0;
            while (dlds.FileSize - downloadedLength > 0)
            {
                var remaining = dlds.FileSize - downloadedLength;
                int sizeNextData = 512000; // 500k bytes
                if (remaining < 2147483647 && remaining > 0) //Int32.Max size = 2147483647, Int32.Min > 0
                    sizeNextData = Math.Min(512000, (int)remaining);

                byte[] nextData = (byte[])WOPIOperations.WOPIDownloadFile_ReadBlock(
                    accessKey, dlds.DownloadID, sizeNextData, downloadedLength);


                HttpContext.Response.OutputStream.Write(nextData, 0, nextData.Length);
                HttpContext.Response.Flush();
                downloadedLength += nextData.LongLength;
            }
        }


        /// <summary>
        /// Downloads a file whose filesize+downloadID are provided as params.
        /// </summary>
        /// <param name="fileSize"></param>
        /// <param name="downloadID"></param>
        [RestMethod("/existingVaultSession/files/(filesize)/(downloadid)/download", RawOutput = true)]
        public void DownloadFile(string fileSize, string downloadID)
        {
            // Only sessions authenticated as an existing vault session may read a download ID this
            // way; any other authentication type throws. Both values are parsed by Parser, and the
            // long, int overload sends the data without any file lookup.
            try
            {
                if (LogicContext.AuthenticationToken.authenticationType != CyviRel.Web.Service.Structs.Input.Authentication.AuthType.ExistingVaultSession)
                {
                    throw new Exception("Existing vault session required.");
                }

                long fileSizeLong = Parser.ParseLong(fileSize, "File size");
                int downloadIDInt = Parser.ParseInteger(downloadID, "Download ID");

                DownloadFile(fileSizeLong, downloadIDInt, LogicContext.Vault);
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                // 11: the object has been deleted
                if (ErrorHelper.ExtractMFilesErrorCode(e.Message) == 11u)
                    WebAccessException.ThrowFromCOMException(e);
                else
                    throw e;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
#endregion


        /// <summary>
        /// Downloads a file given the from annotation object with xfdf attachment.
        /// </summary>
        /// <returns>XFDF</returns>
        [RestMethod("/objects/(type)/(objectid)/(version)/xfdf", RawOutput = true, Method ="GET")]
        public void DownloadXFDFFileContentFromAnnotationObject(string typeID, string objectID, string version)
        {
            // Returns the text of the object's "annot.xfdf" file decoded as UTF-8. The body is
            // empty when the object has no files, has no such file, or its content cannot be
            // fetched. The body is written as application/xml with no-cache headers.
            string xfdfeContent = string.Empty;
            var vault = LogicContext.Vault;
            RestHandler.Acquire<SessionHandler>(HttpContext.Current);
            CyviRelAPI.ObjVer objVerlatest = Parser.GetObjVer(typeID, objectID, version, true);
            CyviRelAPI.ObjectVersion annotObjVersion = vault.ObjectOperations.GetObjectInfo(objVerlatest, objVerlatest.IsLatest(), false);

            if(annotObjVersion.FilesCount > 0)
            {
                CyviRelAPI.ObjectFile annotObjFile = GetAttachedAnnotationFile(annotObjVersion);
                if(annotObjFile != null)
                {
                    // GetFileContent returns null when the download session cannot be opened,
                    // which leaves the body empty.
                    byte[] bytes = GetFileContent(annotObjVersion, annotObjFile);
                    if(bytes != null)
                    {
                        xfdfeContent = Encoding.UTF8.GetString(bytes);
                    }
                }
            }

            // SetResponseNoCache already sets no-cache; the Cache-Control header appended next
            // adds must-revalidate as a further header.
            SetResponseNoCache();
            // To avoid IE6/7/8 caching files in protected sites into a secure (no backup) folder, we need no-cache
            HttpContext.Response.AppendHeader("Cache-Control", "no-cache, no-store, must-revalidate");
            HttpContext.Response.ContentType = "application/xml";
            HttpContext.Response.Write(xfdfeContent);
            HttpContext.Response.Flush();
        }

        /// <summary>
        /// Returns the first file titled "annot" with extension "xfdf", both compared after
        /// ToLower, or null. The loop runs from 1 to FilesCount inclusive because the Files
        /// collection is indexed from 1.
        /// </summary>
        private CyviRelAPI.ObjectFile GetAttachedAnnotationFile(CyviRelAPI.ObjectVersion annotObject)
        {
            for(var i = 1; i <= annotObject.FilesCount; i++)
            {
                CyviRelAPI.ObjectFile tempObjFile = annotObject.Files[i];
                if((tempObjFile.Title.ToLower().Equals(@"annot")) && (tempObjFile.Extension.ToLower().Equals(@"xfdf")))
                {
                    return tempObjFile;
                }
            }

            return null;
        }


        /// <summary>
        /// Combines the "annot.xfdf" files of every annotation object related to one file version
        /// into one XFDF document. The first file with content is kept whole. From each later file,
        /// only the text between &lt;annots&gt; and &lt;/annots&gt; is taken and inserted before
        /// the first document's closing &lt;/annots&gt;, so all annotations end up in one list.
        /// </summary>
        [RestMethod("/objects/(type)/(objectid)/(version)/(file)/xfdfs", RawOutput = true, Method = "GET")]
        public void DownloadXFDFFileContentFromMultipleAnnotationObject(string typeID, string objectID, string version, string fileParam)
        {
            int row = 0;
            string xfdfeContent = string.Empty;
            string processedString = string.Empty;
            var vault = LogicContext.Vault;
            RestHandler.Acquire<SessionHandler>(HttpContext.Current);
            CyviRelAPI.ObjVer objVerlatest = Parser.GetObjVer(typeID, objectID, version, true);
            CyviRelAPI.ObjectVersion objectVersion = vault.ObjectOperations.GetObjectInfo(objVerlatest, objVerlatest.IsLatest(), false);
            CyviRelAPI.ObjectFile objectFile = Parser.GetFileByIDOrGUID(objectVersion.Files, fileParam, objectVersion);
            CyviRelAPI.ObjectVersions objVersions = GetRelatedAnnotations(objVerlatest, objectVersion, objectFile);
            if (objVersions.Count > 0)
            {
                foreach (CyviRelAPI.ObjectVersion objVersion in objVersions)
                {
                    // Errors from one annotation object are caught here and in the inner try, so
                    // the remaining objects are still merged.
                    try
                    {
                        if (objVersion.FilesCount > 0)
                        {
                            CyviRelAPI.ObjectFile annotObjFile = GetAttachedAnnotationFile(objVersion);
                            try
                            {
                                if (annotObjFile != null)
                                {
                                    byte[] bytes = GetFileContent(objVersion, annotObjFile);
                                    // A file whose content cannot be fetched is skipped without
                                    // counting it, so the next one can still become the base
                                    // document.
                                    if (bytes == null) continue;
                                    if (row < 1)
                                    {
                                        xfdfeContent = Encoding.UTF8.GetString(bytes);
                                        // Tags broken by a newline before '>' are rejoined so that
                                        // the plain "<annots>" and "</annots>" searches below find
                                        // them.
                                        xfdfeContent = xfdfeContent.Replace("<annots\n>", "<annots>");
                                        xfdfeContent = xfdfeContent.Replace("</annots\n>", "</annots>");
                                        row++;
                                    }
                                    else
                                    {
                                        processedString = Encoding.UTF8.GetString(bytes);
                                        processedString = processedString.Replace("<annots\n>", "<annots>");
                                        processedString = processedString.Replace("</annots\n>", "</annots>");
                                        // Splits at the opening tag. In
                                        // "<xfdf><annots><a2/></annots></xfdf>", part [1] is
                                        // "<a2/></annots></xfdf>". Cutting that at "</annots>"
                                        // leaves "<a2/>", which is trimmed and given back a
                                        // closing tag.
                                        processedString = processedString.Replace("<annots>", "|");
                                        string[] stringSplit = processedString.Split('|');

                                        // A later file with no <annots> element gives a single
                                        // part and adds nothing.
                                        if (stringSplit.Length > 1)
                                        {
                                            // A self-closing "<annots />" in the base document has
                                            // no closing tag to replace, so it is expanded first;
                                            // IndexOf > 0 does not act on a match at index 0.
                                            if (xfdfeContent.IndexOf("<annots />") > 0)
                                            {
                                                xfdfeContent = xfdfeContent.Replace("<annots />", "<annots></annots>");
                                            }
                                            processedString = stringSplit[1];
                                            processedString = processedString.Replace("</annots>", "|");
                                            stringSplit = processedString.Split('|');
                                            processedString = stringSplit[0].Trim();
                                            processedString += "</annots>";
                                            // Replacing "</annots>" with "<a2/></annots>" appends
                                            // the new annotations to the end of the base list, so
                                            // "<annots><a1/></annots>" becomes
                                            // "<annots><a1/><a2/></annots>". String.Replace acts
                                            // on every "</annots>" in the base text.
                                            xfdfeContent = xfdfeContent.Replace("</annots>", processedString);
                                        }
                                        row++;
                                    }

                                }

                            }
                            catch (Exception)
                            {
                                new Exception("Invalid annotation file");
                            }
                        }
                    }
                    catch (Exception)
                    {
                        new Exception("Annotation object cannot have multiple annotation files");
                    }
                }
            }

            SetResponseNoCache();
            // To avoid IE6/7/8 caching files in protected sites into a secure (no backup) folder, we need no-cache
            HttpContext.Response.AppendHeader("Cache-Control", "no-cache, no-store, must-revalidate");
            HttpContext.Response.ContentType = "application/xml";
            HttpContext.Response.Write(xfdfeContent);
            HttpContext.Response.Flush();
        }

        /// <summary>
        /// Returns the ObjVers of the annotation objects that target the given file version, as
        /// found by GetRelatedAnnotations and capped by its "limit" parameter.
        /// </summary>
        [RestMethod("/objects/(type)/(objectid)/(version)/(file)/relatedAnnotations", Method = "GET")]
        public List<CyviRel.Web.Service.Structs.ObjVer> GetRelatedAnnotationObjVers(string typeID, string objectID, string version, string fileParam)
        {
             List<CyviRel.Web.Service.Structs.ObjVer> objVersions = new List<CyviRel.Web.Service.Structs.ObjVer>();
            var vault = LogicContext.Vault;
            SessionHandler sesshandle = RestHandler.Acquire<SessionHandler>(HttpContext.Current);
            string state = sesshandle.GetAnnotationState();
            CyviRelAPI.ObjVer objVerlatest = Parser.GetObjVer(typeID, objectID, version, true);
            CyviRelAPI.ObjectVersion objectVersion = vault.ObjectOperations.GetObjectInfo(objVerlatest, objVerlatest.IsLatest(), false);
            CyviRelAPI.ObjectFile objectFile = Parser.GetFileByIDOrGUID(objectVersion.Files, fileParam, objectVersion);
            CyviRelAPI.ObjectVersions objVersionsTemp = GetRelatedAnnotations(objVerlatest, objectVersion, objectFile);
            if (objVersionsTemp.Count > 0)
            {
                foreach (CyviRelAPI.ObjectVersion objVersion in objVersionsTemp)
                {
                    objVersions.Add(new CyviRel.Web.Service.Structs.ObjVer(objVersion.ObjVer));
                }
            }
            return objVersions;
        }


        # region support for download multiple Files
        /// <summary>
        /// Downloads a archived file of given documents
        /// </summary>
        [RestMethod("/objects/files;form", Method = "POST")]
        public void DownloadArchive()
        {
            // The form fields filesToDownload and objectsToDownload are comma lists of
            // "type/id/version[/file]" entries. Both lists are merged and blank entries are
            // dropped, so "a,,b" and a trailing comma do no harm.
            string filesToDownloadString = HttpContext.Request.Form["filesToDownload"];
            string objectsToDownloadString = HttpContext.Request.Form["objectsToDownload"];
            string timezoneOffsetString = HttpContext.Request.Form["timezoneOffset"];
            string archiveFileNameFromUser = HttpContext.Request.Form["fileName"];
            List<string> filesToDownloadIDs = filesToDownloadString.Split(',').ToList<string>();
            List<string> objectsToDownloadIDs = objectsToDownloadString.Split(',').ToList<string>();
            filesToDownloadIDs = filesToDownloadIDs.Concat(objectsToDownloadIDs).ToList<string>();
            filesToDownloadIDs = filesToDownloadIDs.Where(s => !string.IsNullOrWhiteSpace(s)).ToList<string>();

            // Clears anything already buffered, headers included, before the zip response is
            // built.
            HttpContext.Response.Clear();
            HttpContext.Response.ClearHeaders();

            // A missing fileName falls back to a fixed name. The timezoneOffset field, in minutes,
            // shifts the UTC time used in the name, and a value that does not parse as an integer
            // is ignored.
            archiveFileNameFromUser = archiveFileNameFromUser ?? "M-Files";
            DateTime now = DateTime.UtcNow;
            int timezoneOffset;
            if (!string.IsNullOrEmpty(timezoneOffsetString) && int.TryParse(timezoneOffsetString, out timezoneOffset))
                now = now.AddMinutes(timezoneOffset);
            // The final name is "<name> (yyyy-MM-dd HHmm).zip" in invariant culture; for example,
            // an offset of 120 turns 10:05 UTC into "1205" in the name.
            archiveFileNameFromUser = string.Format("{0} ({1}).zip", archiveFileNameFromUser, now.ToString("yyyy'-'MM'-'dd' 'HHmm", System.Globalization.CultureInfo.InvariantCulture));
            DownloadFilesAsZip(filesToDownloadIDs, archiveFileNameFromUser);
        }


        /// <summary>
        /// Downloads files as a zip given a list of string param set representing 
        /// the file ids in the following pattern:
        /// typeId1/objectId1/version1/[file1], typeId2/objectId2/version2/[file2], ...
        /// that is typeID and objectID then Object version then a fileID
        /// </summary>
        /// <param name="filesToDownload"></param>
        public void DownloadFilesAsZip(List<string> filesToDownload, string fileName)
        {
            // Keys are the paths inside the zip and values the object and file version to fetch.
            // The first entry for a path wins; see AddFileToDownloadList.
            Dictionary<string, CyviRelAPI.IObjOrFileVer> filesToBeDownloaded = new Dictionary<string, CyviRelAPI.IObjOrFileVer>();
            CyviRelAPI.ObjVer objVer = null;
            CyviRelAPI.ObjectVersion objectVersion = null;
            CyviRelAPI.IObjectFile objectFile = null;

            foreach (string file in filesToDownload)
            {
                // Each entry is split at '/'. Three parts select every file of the object version,
                // and four parts select one file, resolved by ID or GUID. Fewer than three parts
                // make checkSplit[2] throw IndexOutOfRangeException.
                string[] checkSplit = file.Split('/');

                objVer = Parser.GetObjVer(checkSplit[0], checkSplit[1], checkSplit[2]);
                string fileParam = checkSplit.Length == 4 ? checkSplit[3] : null;
                objectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, objVer.IsLatest(), false);
                string subFolder = null;
                if (!objectVersion.SingleFile)
                {
                    // Multifile objects have to be wrapped in a folder
                    subFolder = Helper.ConstructNameForFileSystem(objectVersion, objectVersion.GetNameForFileSystem(false));
                }
                if (fileParam != null)
                {
                    objectFile = Parser.GetFileByIDOrGUID(objectVersion.Files, fileParam, objectVersion);
                    // The version's checked-out flag makes AddFileToDownloadList fetch content
                    // from before the checkout where needed.
                    AddFileToDownloadList(filesToBeDownloaded, objectVersion, objectFile, objectFile.FileVer, objectVersion.ThisVersionCheckedOut, subFolder);
                }
                else
                {
                    // download all files in object version
                    foreach (CyviRelAPI.IObjectFile fileCheck in objectVersion.Files)
                    {
                        AddFileToDownloadList(filesToBeDownloaded, objectVersion, fileCheck, fileCheck.FileVer, objectVersion.ThisVersionCheckedOut, subFolder);
                    }
                }

            }
            DownloadMultipleFiles(filesToBeDownloaded, fileName);
        }

        /// <summary>
        /// Downloads a archived file of given document id
        /// </summary>
        [RestMethod("/objects/(type)/(objectid)/(version)/files/content", RawOutput = true)]
        public void DownloadArchive(string typeID, string objectID, string version)
        {
            // Zips every file of one object version. For a checked-in version, If-Modified-Since
            // and If-None-Match are compared with the version's last modification time and version
            // number, and a full match answers 304 without a body.
            CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeID, objectID, version, true);
            CyviRelAPI.ObjectVersion objectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(
                                                                    objVer,
                                                                    objVer.IsLatest(),
                                                                    false);
            // Buffering is turned off so that the zip bytes copied to the response are not also
            // held in the response buffer.
            HttpContext.Response.BufferOutput = false;
            HttpContext.Response.Buffer = false;

            string filename = objectVersion.Title;
            // If the version is checked in, check whether the client already has it
            if(!objectVersion.ThisVersionCheckedOut)
            {
                // If the object version is considered not modified (HTTP Status 304) then clear the response and
                // set TextWriter to null so no further data is written.
                string ifModifiedSince = Helper.GetRequestHeaderValue(HttpContext.Request.Headers, "If-Modified-Since");
                string ifNoneMatch = Helper.GetRequestHeaderValue(HttpContext.Request.Headers, "If-None-Match");
                // Example: If-None-Match "5" with no If-Modified-Since gives 304 only when the
                // version number is 5. Adding an If-Modified-Since that does not parse sends the
                // archive.
                if (!string.IsNullOrEmpty(ifModifiedSince) || !string.IsNullOrEmpty(ifNoneMatch))
                {
                    bool objectChanged = true;
                    // try to compare 'If-Modified-Since'
                    DateTime modTime;
                    // Here, as in downloadFile, a header sent that fails to parse or gives a
                    // different value clears objectChanged; only when every header sent matches is
                    // the answer 304.
                    if (!string.IsNullOrEmpty(ifModifiedSince) && (!DateTime.TryParse(ifModifiedSince, out modTime) || modTime != objectVersion.LastModifiedUtc))
                    {
                        objectChanged = false;
                    }
                    // or 'If-None-Match'
                    int isNonMatch;
                    if (!string.IsNullOrEmpty(ifNoneMatch) && (!int.TryParse(ifNoneMatch, out isNonMatch) || isNonMatch != objectVersion.ObjVer.Version))
                    {
                        objectChanged = false;
                    }

                    if (objectChanged)
                    {
                        HttpContext.Response.StatusCode = 304;
                        HttpContext.Response.SuppressContent = true;
                        return;
                    }
                }
            }
            

            // Key string is the name in the archive, value is an ObjVer/FileVer Pair
            // Rest of data should be self explanatory.
            Dictionary<string, CyviRelAPI.IObjOrFileVer> filesToBeDownloaded = new Dictionary<string, CyviRelAPI.IObjOrFileVer>();

            // if it is checked out they need all of the masters that are currently modified.
            if (objectVersion.ThisVersionCheckedOut)
            {
                // For a checked-out version, each file is taken from
                // GetLatestObjectVersionForFile, so files unchanged since the checkout come from
                // the latest checked-in version while the ObjVer stays the checked-out one.
                // Dictionary.Add throws ArgumentException if two files give the same file-system
                // name.
                foreach (CyviRelAPI.IObjectFile file in objectVersion.Files)
                {
                    CyviRelAPI.ObjOrFileVer fileToAdd = new CyviRelAPI.ObjOrFileVerClass();
                    CyviRelAPI.ObjectVersion relevant = GetLatestObjectVersionForFile(objectVersion, file);
                    CyviRelAPI.ObjectFile relevantFile = Parser.GetFileFromFiles(relevant.Files, file.FileVer, relevant);
                    fileToAdd.ObjVer = objectVersion.ObjVer;
                    fileToAdd.FileVer = relevantFile.FileVer;
                    filesToBeDownloaded.Add(file.GetNameForFileSystem(), fileToAdd);
                }
            }
            else
            {
                // Checked-in versions use their own file versions directly.
                foreach (CyviRelAPI.IObjectFile file in objectVersion.Files)
                {
                    CyviRelAPI.ObjOrFileVer fileToAdd = new CyviRelAPI.ObjOrFileVerClass();
                    fileToAdd.ObjVer = objectVersion.ObjVer;
                    fileToAdd.FileVer = file.FileVer;
                    filesToBeDownloaded.Add(file.GetNameForFileSystem(), fileToAdd);
                }
            }

            // Set ETag and Last-Modified properties to the response headers, so the client can verify if the item has
            // been modified in the future
            HttpContext.Response.Cache.SetETag(objectVersion.ObjVer.Version.ToString());
            HttpContext.Response.Cache.SetLastModified(objectVersion.LastModifiedUtc);

            DownloadMultipleFiles(filesToBeDownloaded, filename);
        }

        /// <summary>
        /// Downloads multiple files given a key/value pairing of file names and ObjOrFileVers
        /// </summary>
        /// <param name="filesToBeDownloaded"></param>
        /// <param name="fileName"></param>
        protected void DownloadMultipleFiles(Dictionary<string, CyviRelAPI.IObjOrFileVer> filesToBeDownloaded,
            string fileName)
        {
            // Appends ".zip" unless the name already ends with it in any letter case, so "Docs"
            // becomes "Docs.zip" and "Docs.ZIP" stays as it is.
            if (!fileName.ToLower().EndsWith(".zip"))
                fileName += ".zip";

            fileName = Helper.EscapeDocumentFileName(fileName, LogicContext);

            // The MIME type is looked up from the ".zip" extension of the escaped name.
            HttpContext.Response.ContentType =
                MimeMapping.GetMimeMappingOr(Path.GetExtension(fileName), "application/octet-stream").ToString();
            var attachmentType = Helper.GetDispositionHeaderData(ContentDispositionType.Attachment, fileName, LogicContext);
            HttpContext.Response.AppendHeader("Content-Disposition", attachmentType);

            // Sets the fileDownload cookie through the helper, as the single-file download does,
            // before any body is written.
            Helper.setCookieWithCheck(Helper.CreateNewCookie("fileDownload", "true", true, default(DateTime), true, Helper.IsSecureURL(HttpContext.Request)), Helper.FunctionalityCookie, "");
            
            MemoryStream zipStream = new MemoryStream();

            // The archive is built fully in memory. leaveOpen true keeps zipStream usable after
            // the ZipArchive is disposed, which is when its central directory is written; only
            // then is the stream rewound and copied to the response.
            using (ZipArchive archive = new ZipArchive(zipStream, ZipArchiveMode.Create, true, Encoding.UTF8))
            {
                foreach (KeyValuePair<string, CyviRelAPI.IObjOrFileVer> newFile in filesToBeDownloaded)
                {
                    // Each dictionary key becomes the entry path, so keys containing '/' create
                    // folders inside the zip.
                    ZipArchiveEntry zipPackageEntry = archive.CreateEntry(newFile.Key, CompressionLevel.Optimal);
                    using (Stream zipEntryStream = zipPackageEntry.Open())
                    {
                        // Each file is streamed from the vault into its entry and disposed before
                        // the next entry opens.
                        using (FileDownloadStream fileStream = new FileDownloadStream(LogicContext.Vault, 
                            (CyviRelAPI.FileVer) newFile.Value.FileVer, 
                            (CyviRelAPI.ObjVer) newFile.Value.ObjVer))
                        {
                            fileStream.CopyTo(zipEntryStream);
                        }
                    }
                }
            } 
            zipStream.Position = 0;
            zipStream.CopyTo(HttpContext.Response.OutputStream);

            HttpContext.Response.OutputStream.Flush();
        }

        /// <summary>
        /// Streams one file of an object version to the response in blocks. It picks the file name,
        /// may swap in the content from before the checkout, answers 304 when the conditional
        /// headers match, and chooses the format and disposition. It then opens a block download
        /// session and writes each block, optionally followed by an HMAC of the bytes sent. Errors
        /// after the client has gone are swallowed; otherwise they are rethrown.
        /// </summary>
        public void downloadFile(CyviRelAPI.ObjectVersion objectVersion, CyviRelAPI.ObjectFile objectFile, CyviRelAPI.Vault Vault, ContentDispositionType? defaultDispositionType = null)
        {
            try
            {
                // Unbuffered output lets each flushed block leave at once; for that reason
                // Content-Length is set before the first block.
                HttpContext.Response.BufferOutput = false;
                HttpContext.Response.Buffer = false;

                string fileName = string.Empty;
                // A single-file object is named after the object title and a multi-file one after
                // the file's own title. Only the title is escaped; the extension is appended
                // afterwards unescaped.
                if (objectVersion.SingleFile)
                {
                    fileName = objectVersion.Title;
                }
                else
                {
                    fileName = objectFile.Title;
                }
                fileName = Helper.EscapeDocumentFileName(fileName, LogicContext);
                if (!string.IsNullOrEmpty(objectFile.Extension))
                {
                    fileName = string.Format("{0}.{1}", fileName, objectFile.Extension);
                }
                // Applies to a checked-out version that has an earlier checked-in version, when
                // this file was last written before the checkout. If that write time has a nonzero
                // time of day, the file is taken from the latest checked-in version instead.
                if (objectVersion.ThisVersionCheckedOut && objectVersion.LatestCheckedInVersion != 0 && objectFile.LastWriteTimeUtc < objectVersion.CheckedOutAtUtc)
                {
                    var checkInTime = objectFile.LastWriteTimeUtc;
                    if (checkInTime.TimeOfDay.TotalSeconds != 0)
                    {
                        // M-Files file versions store the new version as of the CheckedOutAt metadata but the new changes do not become visible until after checkin + delay
                        CyviRelAPI.ObjVer latestCheckedInVersion =
                            Vault.ObjectOperations.GetLatestObjVer(objectVersion.ObjVer.ObjID, false, false);
                        objectVersion = Vault.ObjectOperations.GetObjectInfo(latestCheckedInVersion, false, false);
                        objectFile = Parser.GetFileFromFiles(objectVersion.Files, objectFile.FileVer, objectVersion);
                    }
                }

                // If the object version is considered not modified (HTTP Status 304) then clear the response and
                // set TextWriter to null so no further data is written.
                string ifModifiedSince = Helper.GetRequestHeaderValue(HttpContext.Request.Headers, "If-Modified-Since");
                string ifNoneMatch = Helper.GetRequestHeaderValue(HttpContext.Request.Headers, "If-None-Match");
                // Example: If-None-Match "3" against file version 3, with no other header, gives
                // 304. If-None-Match "3" together with a different If-Modified-Since time sends
                // the file.
                if (!string.IsNullOrEmpty(ifModifiedSince) || !string.IsNullOrEmpty(ifNoneMatch))
                {
                    bool objectChanged = true;
                    // try to compare 'If-Modified-Since'
                    DateTime modTime;
                    // The response is 304 only when every header sent matches: an If-Modified-Since
                    // that fails to parse or differs from the file's change time, or an If-None-Match
                    // that is not the number of its version, clears objectChanged.
                    if (!string.IsNullOrEmpty(ifModifiedSince) && (!DateTime.TryParse(ifModifiedSince, out modTime) || modTime != objectFile.ChangeTimeUtc))
                    {
                        objectChanged = false;
                    }
                    // or 'If-None-Match'
                    int isNonMatch;
                    if (!string.IsNullOrEmpty(ifNoneMatch) && (!int.TryParse(ifNoneMatch, out isNonMatch) || isNonMatch != objectFile.Version))
                    {
                        objectChanged = false;
                    }

                    if (objectChanged)
                    {
                        HttpContext.Response.StatusCode = 304;
                        HttpContext.Response.SuppressContent = true;
                        return;
                    }
                }

                // Get the requested file format parameter. Note that if the main artifact, or whole object,
                // is requested, native is always transferred
                string formatParameter = GetParameter("format", "native");

                // Any format value other than "pdf" or "displaypdfonly", compared ignoring case,
                // gives the native file.
                CyviRelAPI.MFFileFormat format = CyviRelAPI.MFFileFormat.MFFileFormatNative;
                if (formatParameter.Equals("pdf", StringComparison.InvariantCultureIgnoreCase))
                {
                    format = CyviRelAPI.MFFileFormat.MFFileFormatPDF;
                }
                else if (formatParameter.Equals("displaypdfonly", StringComparison.InvariantCultureIgnoreCase))
                {
                    format = CyviRelAPI.MFFileFormat.MFFileFormatDisplayPDFOnly;
                }

                // filePreview is only tested for being non-empty; it affects the print restriction
                // and the downloadComplete cookie.
                string previewMode = GetParameter("filePreview", "");

                ContentDispositionType cdType = ContentDispositionType.Attachment;
                // Native downloads take their MIME type from the file extension; the PDF formats
                // below override it.
                MimeType mimeType = MimeMapping.GetMimeMappingOr(objectFile.Extension, "application/octet-stream");
                HttpContext.Response.ContentType = mimeType.ToString();

                // Print prevention applies only to preview requests: when the vault-level setting
                // is Enabled, or when it defers to the vault configuration and the system-level
                // setting is Enabled. Example: a preview of a .docx with printing prevented gets
                // DisplayPDFOnly, while a plain format=pdf request for a .pdf file gets the native
                // file.
                if (format == CyviRelAPI.MFFileFormat.MFFileFormatPDF)
                {
                    mimeType = new MimeType("application/pdf");
                    HttpContext.Response.ContentType = mimeType.ToString();
                    cdType = ContentDispositionType.Inline;

                    // If printing is not allowed, do not show the actual PDF but a low res version instead
                    if (!String.IsNullOrEmpty(previewMode) && (this.LogicContext.Settings.VaultLevel.PreventPrint == MivaLia.Settings.PrintSetting.Enabled || (this.LogicContext.Settings.VaultLevel.PreventPrint == MivaLia.Settings.PrintSetting.VaultConfiguration && this.LogicContext.Settings.SystemLevel.PreventPrint == MivaLia.Settings.PrintSetting.Enabled)))
                    {
                        format = CyviRelAPI.MFFileFormat.MFFileFormatDisplayPDFOnly;  // MFFileFormatDisplayPDFOnly returns the low-res PDF, used for viewing (= copy and print prevented)
                    }
                    // Get native format if the file is a PDF, because download request is made with the PDF source extension
                    else if(objectFile.Extension.Equals("pdf", StringComparison.InvariantCultureIgnoreCase))
                    {
                        format = CyviRelAPI.MFFileFormat.MFFileFormatNative;
                    }
                }
                else if (format == CyviRelAPI.MFFileFormat.MFFileFormatDisplayPDFOnly)
                {
                    mimeType = new MimeType("application/pdf"); 
                    HttpContext.Response.ContentType = mimeType.ToString();
                    cdType = ContentDispositionType.Inline;
                }

                // A non-empty inline query value, or a caller default of Inline, forces inline and
                // overrides the Attachment default used for native files.
                if (!string.IsNullOrEmpty(GetParameter("inline", "")) || defaultDispositionType == ContentDispositionType.Inline)
                {
                    cdType = ContentDispositionType.Inline;
                }

                string dispositionHeaderData = Helper.GetDispositionHeaderData(mimeType.GetSafeContentDispositionType(cdType), fileName, LogicContext);
                HttpContext.Response.AppendHeader("Content-Disposition", dispositionHeaderData);

                // fileDownload cookie serves the purpose of indicating the client that file download has begun. This can be used client side to take functional decisions.
                Helper.setCookieWithCheck(Helper.CreateNewCookie("fileDownload", "true", true, default(DateTime), true, Helper.IsSecureURL(HttpContext.Request)), Helper.FunctionalityCookie, "");
                // In case preview mode is triggere, add extra cookie to indicate end of the download
                if (!String.IsNullOrEmpty(previewMode))
                    Helper.setCookieWithCheck(Helper.CreateNewCookie("downloadComplete", "true", true, default(DateTime), false, false), Helper.FunctionalityCookie, "");

                CyviRelAPI.FileDownloadSession dlds;
                try
                {
                    // A COMException while opening the session ends the response through
                    // Response.End instead of propagating.
                    dlds = (CyviRelAPI.FileDownloadSession)Vault.ObjectFileOperations.DownloadFileInBlocks_BeginEx3(objectVersion.ObjVer.ObjID, objectFile.FileVer, format);
                } 
                catch (System.Runtime.InteropServices.COMException)
                {
                    HttpContext.Response.End(); 
                    return;
                }
                
                long downloadedLength = 0;
                // size starts as the session's FileSize; the MAC length may be added below.
                long size = dlds.FileSize;
                // The mac query value is read as a boolean and only matters when no X-Hmac header
                // is sent.
                bool macRequested = GetBooleanParameter("mac", false);
                string xHmacString = Helper.GetRequestHeaderValue(HttpContext.Request.Headers, "X-Hmac");
                // need to create new instance for each document download
                HMAC macGen = null;
                // An X-Hmac header supplies the key, decrypted with the application's access key
                // manager, and takes precedence over the mac flag, which uses the context's
                // file-transfer MAC instead. A new instance per download keeps the running MAC
                // state separate between requests.
                if (!string.IsNullOrEmpty(xHmacString))
                {
                    macGen = new HMACSHA256(RSAKeyManager.AccessKeyManager(LogicContext.Application).Decrypt(xHmacString, false));
                }
                else if (macRequested)
                {
                    macGen = LogicContext.GetFileTransferMACCipher();
                }
                // Example: HMACSHA256 has a HashSize of 256 bits, so a 1,000,000-byte file is
                // announced as 1,000,032 bytes.
                if (macGen != null)
                {
                    // Check that the HMAC is efficient if stream is given to encryptor in N-byte blocks.
                    if (!macGen.CanTransformMultipleBlocks)
                        throw new SystemException(); // fail fast, no turning back from this point
                    // The MAC is sent after the file data, so add its size to Content-Length
                    size += macGen.HashSize / 8;
                }

                // Set response headers
                HttpContext.Response.AppendHeader("Content-Length", size.ToString());
                // The same no-cache header set as SetResponseNoCache, written out here.
                HttpContext.Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
                // To avoid IE6/7/8 caching files in protected sites into a secure (no backup) folder, we need no-cache
                HttpContext.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                HttpContext.Response.Cache.SetNoStore();
                HttpContext.Response.AppendHeader("Pragma", "no-cache");
                HttpContext.Response.Expires = -1;
                HttpContext.Response.Cache.SetETag(Guid.NewGuid().ToString());
                HttpContext.Response.Cache.SetLastModified(DateTime.UtcNow.AddDays(-1));

                // Chunked transfer
                // do while downloaded
                while (dlds.FileSize - downloadedLength > 0)
                {
                    // Blocks are at most 512000 bytes, and only the last one is shorter. Example:
                    // 1,200,000 bytes are read as 512000, 512000 and 176000 at offsets 0, 512000
                    // and 1,024,000.
                    var remaining = dlds.FileSize - downloadedLength;
                    int sizeNextData = 512000; // 500k bytes
                    if (remaining < 2147483647 && remaining > 0) //Int32.Max size = 2147483647, Int32.Min > 0
                        sizeNextData = Math.Min(512000, (int)remaining);

                    byte[] nextData = (byte[])Vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(dlds.DownloadID, sizeNextData, downloadedLength);
                    // TransformBlock feeds the block into the MAC. With the same array as output
                    // it leaves the bytes unchanged, so the client receives the original data.
                    if (macGen != null)
                        macGen.TransformBlock(nextData, 0, nextData.Length, nextData, 0);

                    HttpContext.Response.OutputStream.Write(nextData, 0, nextData.Length);
                    HttpContext.Response.Flush();
                    downloadedLength += nextData.LongLength;
                }

                // Resource cleaning (via AbortDownload, if the entire file is not yet transferred - this scenario happens when conversion is used)
                Vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(dlds.DownloadID, 1, downloadedLength);

                // The tag is finalised over every block sent and written after the data; these are
                // the extra bytes announced in Content-Length.
                if (macGen != null)
                {
                    //FlushFinalBlock() does nothing for HMAC but finalize since we never pass it any data
                    byte[] dummy = new byte[0];
                    if (macGen.TransformFinalBlock(dummy, 0, 0).Length != 0)
                        throw new SystemException();
                    byte[] hash = macGen.Hash;
                    if (hash.Length != macGen.HashSize / 8)
                        throw new SystemException(); // fail fast, no turning back from this point
                    HttpContext.Response.OutputStream.Write(hash, 0, hash.Length);
                    HttpContext.Response.Flush();
                }
            }
            catch
            {
                // A failure after the client has disconnected is dropped. While the client is
                // connected, the bare throw rethrows it with its original stack.
                if (HttpContext.Response.IsClientConnected)
                    throw;
            }
        }

        /// <summary>
        /// Streams an already opened download session, known only by its ID and the size the client
        /// states, as an application/octet-stream attachment. It follows the same MAC and no-cache
        /// rules as downloadFile, but has no file name, no conditional 304 check and no closing
        /// one-byte read.
        /// </summary>
        public void DownloadFile(long fileSize, int downloadID, CyviRelAPI.Vault Vault)
        {
            try
            {
                HttpContext.Response.BufferOutput = false;
                HttpContext.Response.Buffer = false;

                // Set content disposition header & MIME type
                string dispositionHeaderData = "attachment";
                HttpContext.Response.ContentType = "application/octet-stream";
                // The header carries the download ID as a parameter instead of a file name, for
                // example attachment; downloadID="42".
                HttpContext.Response.AppendHeader("Content-Disposition", dispositionHeaderData + "; downloadID=\"" + downloadID.ToString() + "\"");

                // fileDownload cookie serves the purpose of indicating the client that file download has begun. This can be used client side to take functional decisions.
                Helper.setCookieWithCheck(Helper.CreateNewCookie("fileDownload", "true", true, default(DateTime), true, Helper.IsSecureURL(HttpContext.Request)), Helper.FunctionalityCookie, "");

                long downloadedLength = 0;
                long size = fileSize;

                bool macRequested = GetBooleanParameter("mac", false);
                // respect possible X-Hmac header
                string xHmacString = Helper.GetRequestHeaderValue(HttpContext.Request.Headers, "X-Hmac");
                HMAC macGen = null;
                if (!string.IsNullOrEmpty(xHmacString))
                {
                    macGen = new HMACSHA256(RSAKeyManager.AccessKeyManager(LogicContext.Application).Decrypt(xHmacString, false));
                }
                else if (macRequested)
                {
                    macGen = LogicContext.GetFileTransferMACCipher();
                }
                if (macGen != null)
                {
                    // Check that the HMAC is efficient if stream is given to encryptor in N-byte blocks.
                    if (!macGen.CanTransformMultipleBlocks)
                        throw new SystemException(); // fail fast, no turning back from this point
                    // The MAC is sent after the file data, so add its size to Content-Length
                    size += macGen.HashSize / 8;
                }

                // Set response headers
                HttpContext.Response.AppendHeader("Content-Length", size.ToString());
                HttpContext.Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
                // To avoid IE6/7/8 caching files in protected sites into a secure (no backup) folder, we need no-cache
                HttpContext.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                HttpContext.Response.Cache.SetNoStore();
                HttpContext.Response.AppendHeader("Pragma", "no-cache");
                HttpContext.Response.Expires = -1;
                HttpContext.Response.Cache.SetETag(Guid.NewGuid().ToString());
                HttpContext.Response.Cache.SetLastModified(DateTime.UtcNow.AddDays(-1));

                // Chunked transfer
                // do while downloaded
                while (fileSize - downloadedLength > 0)
                {
                    // The client-given fileSize drives the loop, so the session must hold at least
                    // that many bytes.
                    var remaining = fileSize - downloadedLength;
                    int sizeNextData = 512000; // 500k bytes
                    if (remaining < 2147483647 && remaining > 0) //Int32.Max size = 2147483647, Int32.Min > 0
                        sizeNextData = Math.Min(512000, (int)remaining);

                    // Blocks are read from the session by its ID alone, without any object or file
                    // lookup.
                    byte[] nextData = (byte[])Vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(downloadID, sizeNextData, downloadedLength);
                    if (macGen != null)
                        macGen.TransformBlock(nextData, 0, nextData.Length, nextData, 0);

                    HttpContext.Response.OutputStream.Write(nextData, 0, nextData.Length);
                    HttpContext.Response.Flush();
                    downloadedLength += nextData.LongLength;
                }
                
                if (macGen != null)
                {
                    //FlushFinalBlock() does nothing for HMAC but finalize since we never pass it any data
                    byte[] dummy = new byte[0];
                    if (macGen.TransformFinalBlock(dummy, 0, 0).Length != 0)
                        throw new SystemException();
                    byte[] hash = macGen.Hash;
                    if (hash.Length != macGen.HashSize / 8)
                        throw new SystemException(); // fail fast, no turning back from this point
                    HttpContext.Response.OutputStream.Write(hash, 0, hash.Length);
                    HttpContext.Response.Flush();
                }
            }
            catch
            {
                if (HttpContext.Response.IsClientConnected)
                    throw;
            }
        }

        #endregion

        #region supporting methods

        /// <summary>
        /// Downloads with no default disposition through the logged-in vault.
        /// </summary>
        protected void DownloadFile(CyviRelAPI.ObjectVersion objectVersion, CyviRelAPI.ObjectFile objectFile)
        {
            downloadFile(objectVersion, objectFile, LogicContext.Vault);
        }

        /// <summary>
        /// Uploads every posted multipart file to its own temporary session. The text after the
        /// last dot is the extension and the rest is the title. Message files (msg, eml, emlx, mbs)
        /// also get a copy in a temporary file whose path goes into the UploadInfo. In single-file
        /// mode the first file's info is returned at once, and that mode throws ArgumentException
        /// when no file was posted.
        /// </summary>
        protected CyviRel.Web.Service.Structs.Union<CyviRel.Web.Service.Structs.UploadInfo, CyviRel.Web.Service.Structs.UploadInfo[]> UploadFormFiles(bool singleFileMode)
        {
            List<CyviRel.Web.Service.Structs.UploadInfo> info = new List<CyviRel.Web.Service.Structs.UploadInfo>();
            for (int i = 0; i < HttpContext.Request.Files.Count; i++)
            {
                System.IO.Stream newFileStream;
                long newFileSize;
                string newFileExtension = "";
                HttpPostedFile newFile = HttpContext.Request.Files[i];
                newFileStream = newFile.InputStream;
                string tempNewFileName = newFile.FileName;
                newFileExtension = "";
                // Example: "Report.final.DOCX" gives title "Report.final" and extension "DOCX"; a
                // name without a dot keeps its whole name as title with an empty extension.
                int dotLocation = tempNewFileName.LastIndexOf('.');
                if (dotLocation > -1)
                {
                    newFileExtension = tempNewFileName.Substring((dotLocation + 1));
                    tempNewFileName = tempNewFileName.Remove(dotLocation);
                }
                newFileSize = newFile.ContentLength;
                string tempPath = string.Empty;
                // The extension is lowercased only for this check, so "EML" matches while the
                // upload keeps "EML".
                if (Enum.IsDefined(typeof(supportMessageFileTypes), newFileExtension.ToLower()))
                {
                    tempPath = TemporaryFile.CreateTempFile(newFileExtension, LogicContext);
                    TemporaryFile.WriteFile(tempPath, newFileStream, newFileSize);
                    // Rewinds the stream after WriteFile so that the vault upload below reads the
                    // content from the start.
                    newFileStream.Position = 0;
                }

                CyviRel.Web.Service.Structs.UploadInfo upload = new CyviRel.Web.Service.Structs.UploadInfo(
                        UploadFileToMFiles(newFileStream,
                            newFileSize, newFileExtension),
                        tempNewFileName,
                        newFileExtension,
                        newFileSize,
                        CyviRelAPI.MFFileInformationType.MFFileInformationTypeFile,
                        tempPath);
                // Returning inside the loop means that in single-file mode later files, if any,
                // are not uploaded.
                if (singleFileMode)
                    return new CyviRel.Web.Service.Structs.Union<CyviRel.Web.Service.Structs.UploadInfo, CyviRel.Web.Service.Structs.UploadInfo[]>(upload);
                else
                    info.Add(upload);
            }

            if (singleFileMode)
                throw new ArgumentException("The file is required when posting files in single file mode");

            return new CyviRel.Web.Service.Structs.Union<CyviRel.Web.Service.Structs.UploadInfo, CyviRel.Web.Service.Structs.UploadInfo[]>(info.ToArray());
        }

        /// <summary>
        /// Starts a temporary upload session for the extension, then fills and commits it in one
        /// call.
        /// </summary>
        protected int UploadFileToMFiles(Stream inputStream, long size, string fileExtension)
        {
            int destinationUploadID = LogicContext.Vault.ObjectFileOperations.UploadTemporaryFileBlockBegin_32bit(fileExtension);
            return UploadFileToMFiles(inputStream, size, destinationUploadID);
        }

        /// <summary>
        /// Fills an existing session from offset 0 and commits it.
        /// </summary>
        protected int UploadFileToMFiles(Stream inputStream, long size, int uploadID)
        {
            return UploadFileToMFiles(inputStream, size, uploadID, 0, true);
        }

        /// <summary>
        /// Copies bytes from inputStream into the session from startingPoint up to size, where size
        /// is an end offset, not a length. Blocks are at most 512000 bytes, each sent with its
        /// offset, and the commit, when requested, declares size as the total. Example:
        /// startingPoint 0 and size 1,100,000 send 512000 bytes at 0, 512000 at 512000 and 76000 at
        /// 1,024,000.
        /// </summary>
        protected int UploadFileToMFiles(Stream inputStream, long size, int uploadID, long startingPoint, bool commitUpload)
        {
            int bufferSize = 512000;
            byte[] buffer = new byte[bufferSize];
            long totalUploadSize = 0;
            long currentPoint = startingPoint;

            while (currentPoint < size)
            {
                int ammountToRead = Math.Min(bufferSize, (int)(size - currentPoint));
                // The buffer is reallocated only when the block size changes, because
                // UploadTemporaryFileBlock receives the whole array.
                if (buffer.Length != ammountToRead)
                {
                    buffer = new byte[ammountToRead];
                }
                // The offset advances by the count Read actually returned.
                totalUploadSize = inputStream.Read(buffer, 0, ammountToRead);
                LogicContext.Vault.ObjectFileOperations.UploadTemporaryFileBlock(uploadID, totalUploadSize, currentPoint,
                    buffer);
                currentPoint += totalUploadSize;
            }
            if (commitUpload)
            {
                LogicContext.Vault.ObjectFileOperations.UploadTemporaryFileCommit(uploadID, size);
            } 

            return uploadID;
        }

        [RestMethod("/objects/(type)/(objectid)/(version)/files", Method = "GET")]
        public CyviRel.Web.Service.Structs.ObjectFile[] GetFiles(string typeID, string objectID, string version)
        {
            CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeID, objectID, version, false);
            return LogicContext.Vault.ObjectFileOperations.GetFiles(objVer).Cast<CyviRelAPI.ObjectFile>().Select(of => new CyviRel.Web.Service.Structs.ObjectFile(of)).ToArray();
        }

        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)", Method = "GET")]
        public CyviRel.Web.Service.Structs.ObjectFile GetFileInfo(string typeID, string objectID, string version,
            string fileParam)
        {
            CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
            return GetFileInfo(objVer, fileParam);
        }

        
        /// <summary>
        /// Resolves fileParam by ID or GUID among the version's files, passing no object version to
        /// the parser.
        /// </summary>
        public CyviRel.Web.Service.Structs.ObjectFile GetFileInfo(CyviRelAPI.ObjVer objVer,
            string fileParam)
        {
            CyviRelAPI.ObjectFiles files = LogicContext.Vault.ObjectFileOperations.GetFiles(objVer);
            CyviRelAPI.ObjectFile outFileVer = Parser.GetFileByIDOrGUID(files, fileParam, null);

            return new CyviRel.Web.Service.Structs.ObjectFile(outFileVer);
        }

        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)", Method = "DELETE")]
        public CyviRel.Web.Service.Structs.ObjectVersion DeleteFile(string typeID, string objectID, string version,
            string fileParam)
        {
            CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
            return DeleteFile(objVer, fileParam);
        }

        /// <summary>
        /// Resolves the file through GetFileInfo and converts it back to the vault type for
        /// RemoveFile; the returned version is the one RemoveFile gives back.
        /// </summary>
        public CyviRel.Web.Service.Structs.ObjectVersion DeleteFile(CyviRelAPI.ObjVer objVer,
            string fileParam)
        {
            CyviRel.Web.Service.Structs.ObjectFile outFileVer = GetFileInfo(objVer, fileParam);
            return
                new CyviRel.Web.Service.Structs.ObjectVersion(LogicContext.Vault.ObjectFileOperations.RemoveFile(objVer,
                    outFileVer.toMFType()));
        }

        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/title", Method = "GET")]
        public string GetFileName(string typeID,
            string objectID,
            string version,
            string fileParam)
        {
            // Only the file's title is returned, without its extension.
            var objId = Parser.GetObjVer(typeID, objectID, version, true);
            var objectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(objId, objId.IsLatest(), false);
            return Parser.GetFileByIDOrGUID(objectVersion.Files, fileParam, objectVersion).Title;
        }
        
        /// <summary>
        /// Begins a temporary upload session for the given extension, stores its ID in the posted
        /// UploadInfo and returns that same object. Raw-data uploads also get a temporary file
        /// path, which UploadBlock writes chunks to when given that name as TempFilePath.
        /// </summary>
        [RestMethod("/files/upload", Method = "POST")]
        public CyviRel.Web.Service.Structs.UploadInfo StartUploadSession(CyviRel.Web.Service.Structs.UploadInfo fileUploadInfo)
        {
            fileUploadInfo.UploadID = LogicContext.Vault.ObjectFileOperations.UploadTemporaryFileBlockBegin_32bit(fileUploadInfo.Extension);
            if (fileUploadInfo.FileInformationType == CyviRelAPI.MFFileInformationType.MFFileInformationTypeRawData)
            {
                fileUploadInfo.TempFilePath = TemporaryFile.CreateTempFile(fileUploadInfo.Extension, LogicContext);
            }
            return fileUploadInfo;
        }

        /// <summary>
        /// Commits a finished temporary upload into an existing file version of the object posted
        /// in the body, inside a CheckOutScope, and returns the resulting version. The size text is
        /// parsed as a double and cast to long.
        /// </summary>
        [RestMethod("/files/(id)/(file)/(version)/(int:size)/uploadcommit", Method = "POST")]
        public CyviRel.Web.Service.Structs.ObjectVersion EndUploadSession(string id, string fileParam,
            string version, string size, CyviRel.Web.Service.Structs.ObjVer objVerInfo)
        {
            var parser = Parser;
            CyviRelAPI.ObjVer objVer = objVerInfo.toMFType();
            // The file version comes from the path's file and version segments, while the object
            // version comes from the request body.
            CyviRelAPI.FileVer fileVer = Parser.GetFileVer(fileParam, version);
            int idParsed = parser.ParseInteger(id, "Upload ID");
            long longSizeParsed = (long)System.Convert.ToDouble(size);
            CyviRelAPI.ObjectVersion objVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer,
                objVer.IsLatest(), false);
            using (CheckOutScope scope = new CheckOutScope(LogicContext, objVersion))
            {
                LogicContext.Vault.ObjectFileOperations.UploadFileCommitEx(idParsed, scope.ObjectVersion.ObjVer.ObjID,
                    fileVer, longSizeParsed);
                scope.Commit();
                CyviRelAPI.ObjectVersion newObjectVersion;
                if (scope.ObjectVersion.ObjectCheckedOut)
                    newObjectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(scope.ObjectVersion.ObjVer, false, false);
                else
                    newObjectVersion = scope.ObjectVersion;
                return new CyviRel.Web.Service.Structs.ObjectVersion(newObjectVersion);
            }
        }


        // Creates a shared link for the file and prepares it for co-authoring.
        [RestMethod("/objects/(type)/(objectid)/(version)/createSharedLink", Method = "PUT")]
        public void CreateSharedLink(string type, string objectID, string version, string fileID)
        {
            // Creates the shared link for the requested file. It then takes the first file of the
            // requested version, matches it by FileVer in the latest version, and passes that file
            // with the requested version to the co-authoring helper. Failures are logged with
            // message and stack trace and rethrown unchanged.
            try
            {
                ObjectHandler objectHandler = RestHandler.Acquire<ObjectHandler>(HttpContext.Current);
                CyviRelAPI.ObjVer objVer = Parser.GetObjVer(type, objectID, version, true);
                Helper.log(
                    $"CreateSharedLink > calling PrepareObjectFileForCoAuthoring, objVer: {objVer.ID}-{objVer.Version}", null);
                CyviRel.Web.Service.Structs.ObjectFile fileInfo = GetFileInfo(objVer, fileID);

                CyviRelAPI.SharedLinkInfo createReq = new CyviRelAPI.SharedLinkInfoClass();
                createReq.LinkType = CyviRelAPI.MFSharedLinkType.MFSharedLinkTypeObjectFile;
                // The link request names the object version and the file struct converted back to
                // the vault type.
                createReq.Set(objVer, fileInfo.toMFType());
                LogicContext.Vault.SharedLinkOperations.CreateSharedLink(createReq);

                var checkObjVer = objVer;
                CyviRelAPI.ObjectVersion objVersion =
                    LogicContext.Vault.ObjectOperations.GetObjectInfo(checkObjVer, false, false);
                CyviRelAPI.ObjectFile file =
                    LogicContext.Vault.ObjectFileOperations.GetFiles(checkObjVer).Cast<CyviRelAPI.ObjectFile>().FirstOrDefault();
                CyviRelAPI.ObjVer latestObjVer =
                    LogicContext.Vault.ObjectOperations.GetLatestObjVer(checkObjVer.ObjID, false, false);
                CyviRelAPI.ObjectVersion objLatestVersion =
                    LogicContext.Vault.ObjectOperations.GetObjectInfo(latestObjVer, false, false);
                file = objectHandler.Parser.GetFileFromFiles(objLatestVersion.Files, file.FileVer, objLatestVersion);
                Helper.PrepareObjectFileForCoAuthoring(objectHandler, LogicContext, objVersion, file);
            }
            catch (Exception ex)
            {
                Helper.log($"CreateSharedLink > Exception : {ex.Message}{Environment.NewLine}{ex.StackTrace}", null);
                throw;
            }
        }
        
        /// <summary>
        /// Writes the raw request body into the file behind a shared-link access key, over a new
        /// server connection made without login, in blocks of up to 1 MB. The upload is committed
        /// with the body's ContentLength as size. Example: 2,500,000 bytes go as 1,048,576,
        /// 1,048,576 and 402,848 bytes at offsets 0, 1,048,576 and 2,097,152.
        /// </summary>
        public void UploadSharedBlockAndCommit(string accessKey)
        {
            // uploadID 0 means no session to commit: it never started, or a block failed (the
            // failure is thrown to the caller); the finally block commits only the others.
            int uploadID = 0;
            long newFileSize = 0;

            CyviRelAPI.CyviRelServerApplicationClass ms = new CyviRelAPI.CyviRelServerApplicationClass();
            CyviRelAPI.ConnectionData connData = Helper.CreateConnectionData(null, LogicContext.Options.ProtocolSequence, LogicContext.Options.Server, LogicContext.Options.Endpoint, false, "", true, false, "", "");
            ms.ConnectWithoutLoginEx3(connData);

            var sharedLinkPublicOperations = ms.SharedLinkPublicOperations;
            try
            {
                // Only a partly masked form of the access key is written to the log.
                Helper.log($"FileHandler > UploadSharedBlockAndCommit > UploadSharedFileBlockBegin with access key: {accessKey.ToPartiallyMasked()}", null);
                uploadID = sharedLinkPublicOperations.UploadSharedFileBlockBegin(new Guid(LogicContext.Vault.GetGUID()),
                    accessKey, null);
                long offset = 0;
                newFileSize = HttpContext.Request.ContentLength;
                System.IO.Stream inputStream = HttpContext.Request.InputStream;
                long sizeNextData, bufferSize = 1048576L; // 1MB
                long remaining = newFileSize;
                int uploadBlocks = 0;
                // Disposing the BinaryReader also disposes the request stream it wraps.
                using (var binaryReader = new BinaryReader(inputStream))
                {
                    while (remaining > 0)
                    {
                        sizeNextData = (remaining > bufferSize) ? bufferSize : remaining;
                        Helper.log($"FileHandler > UploadSharedBlockAndCommit > UploadSharedFileBlock upload loop, bytesLeft: {remaining},bufferSize: {sizeNextData}, offset: {offset}", null);
                        byte[] buffer = new byte[sizeNextData];
                        buffer = binaryReader.ReadBytes((int)sizeNextData);
                        // Each block call returns the upload ID used by the next call and by the
                        // commit.
                        uploadID = sharedLinkPublicOperations.UploadSharedFileBlock(
                            new Guid(LogicContext.Vault.GetGUID()), accessKey, uploadID, newFileSize,
                            offset, buffer);
                        offset += sizeNextData;
                        remaining -= sizeNextData;
                        uploadBlocks ++;
                    }
                }
                Helper.log($"FileHandler > UploadSharedBlockAndCommit > {uploadBlocks} blocks uploaded.", null);
            }
            catch (Exception ex)
            {
                Helper.log($"FileHandler > UploadSharedBlockAndCommit > exception: {ex.Message}", null);
                uploadID = 0;
                throw;
            }
            finally
            {
                // A zero-length body sends no block; the commit still runs, with size 0, when the
                // begin call returned a nonzero ID.
                if (uploadID != 0)
                {
                    Helper.log(
                        $"FileHandler > UploadSharedBlockAndCommit > Calling UploadSharedFileCommit with accessKey: '{accessKey.ToPartiallyMasked()}' uploadID: {uploadID}", null);
                    sharedLinkPublicOperations.UploadSharedFileCommit(new Guid(LogicContext.Vault.GetGUID()),
                        accessKey, uploadID, newFileSize);
                }
            }
        }

        // Used for the WOPI upload method, should be seemless to the end users.
        public void WOPIUploadBlockAndCommit(string accessKey)
        {
            // Same upload loop and commit-in-finally rule as UploadSharedBlockAndCommit, addressed
            // by the WOPI access key alone; this commit takes no size.
            int uploadID = 0;
            long newFileSize = 0;

            CyviRelAPI.CyviRelServerApplicationClass ms = new CyviRelAPI.CyviRelServerApplicationClass();
            CyviRelAPI.ConnectionData connData = Helper.CreateConnectionData(null, LogicContext.Options.ProtocolSequence, LogicContext.Options.Server, LogicContext.Options.Endpoint, false, "", true, false, "", "");
            ms.ConnectWithoutLoginEx3(connData);

            var serverWOPIOperations = ms.WOPIOperations;
            try
            {
                Helper.log($"FileHandler > UploadSharedBlockAndCommit > UploadSharedFileBlockBegin with access key: {accessKey.ToPartiallyMasked()}", null);
                uploadID = serverWOPIOperations.WOPIUploadFileBlockBegin(accessKey);
                long offset = 0;
                newFileSize = HttpContext.Request.ContentLength;
                Stream inputStream = HttpContext.Request.InputStream;
                long sizeNextData, bufferSize = 1048576L; // 1MB
                long remaining = newFileSize;
                int uploadBlocks = 0;
                using (var binaryReader = new BinaryReader(inputStream))
                {
                    while (remaining > 0)
                    {
                        sizeNextData = (remaining > bufferSize) ? bufferSize : remaining;
                        Helper.log($"FileHandler > UploadSharedBlockAndCommit > UploadSharedFileBlock upload loop, bytesLeft: {remaining},bufferSize: {sizeNextData}, offset: {offset}", null);
                        byte[] buffer = new byte[sizeNextData];
                        buffer = binaryReader.ReadBytes((int)sizeNextData);
                        uploadID = serverWOPIOperations.WOPIUploadFileBlock(
                             accessKey, uploadID, newFileSize,
                            offset, buffer);
                        offset += sizeNextData;
                        remaining -= sizeNextData;
                        uploadBlocks++;
                    }
                }
                Helper.log($"FileHandler > UploadSharedBlockAndCommit > {uploadBlocks} blocks uploaded.", null);
            }
            catch (Exception ex)
            {
                Helper.log($"FileHandler > UploadSharedBlockAndCommit > exception: {ex.Message}", null);
                uploadID = 0;
                throw;
            }
            finally
            {
                if (uploadID != 0)
                {
                    Helper.log(
                        $"FileHandler > UploadSharedBlockAndCommit > Calling UploadSharedFileCommit with accessKey: '{accessKey.ToPartiallyMasked()}' uploadID: {uploadID}", null);
                    serverWOPIOperations.WOPIUploadFileCommit(accessKey, uploadID);
                }
            }
        }

        /// <summary>
        /// Writes one chunk of a resumable upload into an existing temporary session. Chunk numbers
        /// count from 1, so the offset is (chunk - 1) × chunkSize. The session is committed only
        /// when chunk equals the total count. Example: chunk 3 of 4, with chunkSize 1,000,000 and
        /// 600,000 bytes posted, writes bytes 2,000,000 to 2,600,000 without a commit.
        /// </summary>
        [RestMethod("/files/upload/(id)", Method = "POST")]
        public CyviRel.Web.Service.Structs.UploadInfo UploadBlock(string uploadID)
        {
            long offset = 0;
            // The resumable parameters default to "0" when absent; with chunkSize 0 the offset
            // stays 0.
            long chunk = Parser.ParseLong(GetParameter("resumableChunkNumber", "0"), "Chunk size");
            long chunkSize = Parser.ParseLong(GetParameter("resumableChunkSize", "0"), "Chunk size");
            long totalChunks = Parser.ParseLong(GetParameter("resumableTotalChunks", "0"), "Chunk count");

            if (chunk >= 0 && chunkSize > 0)
                offset = (chunk * chunkSize) - chunkSize;

            // The commit size is this chunk's end offset, which equals the whole file's size only
            // for the last chunk.
            var lastChunk = (chunk == totalChunks);

            Stream newFileStream = null;
            long newFileSize = 0;

            // The chunk is either the single multipart file or the raw body.
            if (HttpContext.Request.ContentType.StartsWith("multipart/form-data"))
            {
                if (HttpContext.Request.Files.Count != 1)
                    throw new ArgumentException("Request must contain only one segment of file data.");

                newFileStream = HttpContext.Request.Files[0].InputStream;
                newFileSize = HttpContext.Request.Files[0].ContentLength;
            }
            else
            {
                newFileStream = HttpContext.Request.InputStream;
                newFileSize = HttpContext.Request.ContentLength;
            }

            string tempPath = string.Empty;
            // Only the file name part of TempFilePath is kept, so the path always points inside
            // the temporary folder built for this context.
            string tempFilePath = Path.GetFileName(GetParameter("TempFilePath", string.Empty));

            if (!string.IsNullOrEmpty(tempFilePath))
            {
                tempPath = Helper.BuildTemporaryPath(LogicContext) + "\\" + tempFilePath;

                // The chunk is mirrored to disk only when that temporary file already exists. The
                // stream is rewound so the vault upload still reads the chunk from its start.
                if (File.Exists(tempPath))
                {
                    TemporaryFile.WriteFile(tempPath, newFileStream, newFileSize);
                    newFileStream.Position = 0;
                }
            }

            // UploadFileToMFiles takes an end offset, so the chunk length is turned into one here.
            newFileSize = newFileSize + offset;

            // Size in the result is this chunk's end offset, not the chunk length.
            return new CyviRel.Web.Service.Structs.UploadInfo(
                UploadFileToMFiles(
                newFileStream,
                newFileSize,
                System.Convert.ToInt32(uploadID),
                offset,
                lastChunk),
                null,
                null,
                newFileSize,
                CyviRelAPI.MFFileInformationType.MFFileInformationTypeFile,
                tempPath
            );
        }
        #endregion

        #region Methods for file replacements
        /// <summary>
        /// Commits an already uploaded temporary file into an existing file of the object, keeping
        /// the file's title and taking the new extension from the UploadInfo. The object version is
        /// read with error code 11 translated, then checked out, and the file is resolved by ID or
        /// GUID in the checked-out scope. Example: an UploadInfo with title "Plan v2" and extension
        /// "pdf" for the file "Plan.docx" renames it to "Plan.pdf" before the content is committed.
        /// </summary>
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/upload", Method = "PUT")]
        public CyviRel.Web.Service.Structs.ObjectVersion ReplaceFile(string typeID, string id, string version, string fileParam,
        CyviRel.Web.Service.Structs.UploadInfo uploadInfo)
        {
            var parser = Parser;
            CyviRelAPI.ObjVer objVer = parser.GetObjVer(typeID, id, version, true);
            String orignalTitle = null;
            CyviRelAPI.ObjectVersion objVersion = null;
            try
            {
               objVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer,
                objVer.IsLatest(), false);
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                // 11: the object has been deleted
                if (ErrorHelper.ExtractMFilesErrorCode(e.Message) == 11u)
                    WebAccessException.ThrowFromCOMException(e);
                else
                    throw e;
            }
            catch (Exception ex)
            {
                throw ex;
            }
          
            using (CheckOutScope scope = new CheckOutScope(LogicContext, objVersion))
            {
                // Resolved among the files of scope.ObjectVersion, so the FileVer used for the
                // rename and the commit comes from that version.
                CyviRelAPI.ObjectFile replacedFile = Parser.GetFileByIDOrGUID(scope.ObjectVersion.Files, fileParam, scope.ObjectVersion);
                // A fileParam that matches no file gives an ArgumentException whose message shows
                // the raw fileParam.
                if (replacedFile == null)
                {
                    throw new ArgumentException(
                        string.Format(
                            "File ID {0} is not present on object ID {1}, version {2}, type {3}.",
                            fileParam,
                            new CyviRel.Web.Service.Structs.ObjVer(objVer).IdAsString(),
                            new CyviRel.Web.Service.Structs.ObjVer(objVer).VersionAsString(),
                            objVer.Type));
                }
                else
                {
                    // Set the old file name in case we are dealing with a PUT on the main file
                    if (orignalTitle == null)
                        orignalTitle = replacedFile.Title;

                    // Set the old file extension if we don't have one (only happens when using a reservation
                    // without a file extension specified)
                    if (uploadInfo.Extension == null)
                        uploadInfo.Extension = replacedFile.Extension;

                    // Maintain file name and extension
                    if (uploadInfo.Title != replacedFile.Title || uploadInfo.Extension != replacedFile.Extension)
                        LogicContext.Vault.ObjectFileOperations.RenameFile(scope.ObjectVersion.ObjVer,
                            replacedFile.FileVer, orignalTitle, uploadInfo.Extension, true);

                    // Commit the uploaded content to the file
                    LogicContext.Vault.ObjectFileOperations.UploadFileCommitEx(uploadInfo.UploadID.Value, scope.ObjectVersion.ObjVer.ObjID,
                        replacedFile.FileVer, uploadInfo.Size.Value);

                    // Commit the file
                    scope.Commit();

                    // Return the freshly updated object version
                    CyviRelAPI.ObjectVersion newObjectVersion;
                    if (scope.ObjectVersion.ObjectCheckedOut)
                        newObjectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(scope.ObjectVersion.ObjVer, false, false);
                    else
                        newObjectVersion = scope.ObjectVersion;

                    return new CyviRel.Web.Service.Structs.ObjectVersion(newObjectVersion);
                }
            }
        }
        #endregion

        #region Zip/Multiple-download support methods
        /// <summary>
        /// Adds one file to the zip plan under a name unique within the archive. Multi-file objects
        /// put the file's file-system name under their folder, as in "Folder/a.docx". Single-file
        /// objects get their title combined with the object's ID and version data by
        /// ConstructNameForFileSystem, and the extension is added back. A name already present is
        /// skipped, so the first file for a path wins.
        /// </summary>
        private void AddFileToDownloadList(
            Dictionary<string, CyviRelAPI.IObjOrFileVer> filesToBeDownloaded,
            CyviRelAPI.ObjectVersion objectVersion,
            CyviRelAPI.IObjectFile objectFile,
            CyviRelAPI.FileVer fileVer,
            bool isCheckedOut,
            string directoryName)
        {
            string checkNameForExistingEntry = string.Empty;
            CyviRelAPI.ObjOrFileVer fileToAdd = new CyviRelAPI.ObjOrFileVerClass();
            if (isCheckedOut)
            {
                // For checked-out versions the file may come from the latest checked-in version,
                // and in that case the ObjVer stored below is that version's.
                objectVersion = GetLatestObjectVersionForFile(objectVersion, objectFile);
                objectFile = Parser.GetFileFromFiles(objectVersion.Files, fileVer, objectVersion);
            }
            // Create distinct filename and possible folder
            checkNameForExistingEntry = objectFile.GetNameForFileSystem();
            if (directoryName != null)
            {
                checkNameForExistingEntry = $"{directoryName}/{checkNameForExistingEntry}"; // /filename is the name inside the archive
            }
            else
            {
                // split filetitle.extension
                string[] titleAndExtensionSplit = checkNameForExistingEntry.Split('.');
                // Rejoins every part but the last, so "a.b.docx" gives "a.b"; a name without a dot
                // gives an empty title here.
                string fileTitleToBeEscaped = string.Join(".", titleAndExtensionSplit, 0, titleAndExtensionSplit.Length - 1);
                // Add IDVer to the filename inside of the archive
                checkNameForExistingEntry = Helper.ConstructNameForFileSystem(objectVersion, fileTitleToBeEscaped);
                // The extension comes from the file object, not from the split name.
                checkNameForExistingEntry = $"{checkNameForExistingEntry}.{objectFile.Extension}";
            }

            if (!filesToBeDownloaded.Keys.Contains(checkNameForExistingEntry))
            {
                // distinct it's fine, just add it.
                fileToAdd.FileVer = objectFile.FileVer;
                fileToAdd.ObjVer = objectVersion.ObjVer;
                filesToBeDownloaded.Add(checkNameForExistingEntry, fileToAdd);
            }
        }

        /// <summary>
        /// Returns the object version whose files reflect the latest content of the given file.
        /// If the file was last written before the object was checked out, the latest checked in
        /// version is retrieved; otherwise the given object version is returned.
        /// </summary>
        /// <param name="objectVersion"></param>
        /// <param name="objectFile"></param>
        /// <returns></returns>
        private CyviRelAPI.ObjectVersion GetLatestObjectVersionForFile(CyviRelAPI.ObjectVersion objectVersion, CyviRelAPI.IObjectFile objectFile)
        {
            CyviRelAPI.ObjVer checkInVersion = null;
            CyviRelAPI.ObjectVersion latestObjectVersion = null;
            CyviRelAPI.ObjectVersion relevant = null;
            // A write time exactly at midnight fails the time-of-day test and keeps the given
            // version, as in downloadFile and GetFileContent.
            if (objectFile.LastWriteTimeUtc < objectVersion.CheckedOutAtUtc && objectFile.LastWriteTimeUtc.TimeOfDay.TotalSeconds != 0)
            {
                if (checkInVersion == null)
                {
                    // get the new checked in version and find the source file fileversion object in that object version.
                    checkInVersion = LogicContext.Vault.ObjectOperations.GetLatestObjVer(objectVersion.ObjVer.ObjID, false, false);
                    latestObjectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(checkInVersion, false, false);
                }
                relevant = latestObjectVersion;
            }
            else
            {
                // all is good, use obj version and get the fileVer in that documents files.
                relevant = objectVersion;
            }
            return relevant;
        }
        #endregion

        #region fileHandler/copyFiles
        /// <summary>
        /// Copies a file from one object version to another as a new file, optionally renamed or
        /// converted to PDF. Content is streamed block by block from a download session into an
        /// upload session opened first. The upload is then committed into a file added to the
        /// target inside a CheckOutScope, and the extended target version is returned with the
        /// "include" data.
        /// </summary>
        [RestMethod("/objects/copyFile", Method = "POST")]
        public CyviRel.Web.Service.Structs.ExtendedObjectVersion CopyFile(CyviRel.Web.Service.Structs.CopyFileInfo copyFileInfo)
        {
            CyviRel.Web.Service.Structs.ObjVer objIDFrom = copyFileInfo.CopyFromObjVer;
            CyviRel.Web.Service.Structs.ObjVer objIDTo = copyFileInfo.CopyToObjVer;

            CyviRelAPI.Vault Vault = LogicContext.Vault;
            CyviRelAPI.ObjVer newObject = objIDTo.toMFType();
            CyviRelAPI.ObjVer copyObject = objIDFrom.toMFType();
            CyviRelAPI.ObjectVersion copyObjectVersion = Vault.ObjectOperations.GetObjectInfo(copyObject, copyObject.IsLatest(), false);
            CyviRelAPI.ObjectFile copiedFile = Parser.GetFileByIDOrGUID(copyObjectVersion.Files, copyFileInfo.fileParam, copyObjectVersion);
            CyviRelAPI.FileVer copiedFileVer = copiedFile.FileVer;
            // A blank fileName or format keeps the source title or extension.
            string title = string.IsNullOrWhiteSpace(copyFileInfo.fileName) ? copiedFile.Title : copyFileInfo.fileName;
            string extension = string.IsNullOrWhiteSpace(copyFileInfo.format) ? copiedFile.Extension : copyFileInfo.format; //  Create extension with correct format
            // Conversion is requested only when the target extension is exactly "pdf" and the
            // source extension is not. The comparison is case-sensitive, so "PDF" gives a native
            // copy with that extension.
            CyviRelAPI.MFFileFormat format = extension == "pdf" && copiedFile.Extension != "pdf" ? CyviRelAPI.MFFileFormat.MFFileFormatPDF : CyviRelAPI.MFFileFormat.MFFileFormatNative;

            // Blocks of 8192 bytes, with only the last one shorter; for example, 20,000 bytes go
            // as 8192, 8192 and 3616.
            int uploadingBlockSize = 8192;//8KB pr uploded block
            long fileUploadedSize = 0;
            // The destination session is opened before any download, and its ID is later committed
            // into the new file.
            int destination_upload_id = Vault.ObjectFileOperations.UploadFileBlockBegin();

            CyviRelAPI.FileDownloadSession dlds = null;
            try
            {
                // When the source is checked out to this user and its file version is above 1, the
                // previous file version is downloaded by file ID instead of through the object.
                if (copyObjectVersion.ObjectCheckedOutToThisUser && copiedFileVer.Version > 1)
                {
                    dlds = (CyviRelAPI.FileDownloadSession)Vault.ObjectFileOperations.DownloadFileInBlocks_BeginEx(copiedFile.ID, copiedFile.Version - 1, format);
                }
                else
                {
                    // BeginEx3 accepting a PDF format entrypoint for converting the file into a PDF
                    dlds = (CyviRelAPI.FileDownloadSession)Vault.ObjectFileOperations.DownloadFileInBlocks_BeginEx3(copyObjectVersion.ObjVer.ObjID, copiedFile.FileVer, format);
                }
                //Copy from stream
                while (fileUploadedSize < dlds.FileSize)
                {
                    int size = (int)Math.Min(uploadingBlockSize, dlds.FileSize - fileUploadedSize);
                    // Each block read from the download session is passed straight to the upload
                    // at the same offset.
                    Vault.ObjectFileOperations.UploadFileBlock(destination_upload_id, size, fileUploadedSize, Vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(dlds.DownloadID, size, fileUploadedSize));
                    fileUploadedSize += size;
                }
            }
            catch (Exception)
            {
                throw;
            }
            //commit to the new object version
            using (CheckOutScope scope = new CheckOutScope(LogicContext, newObject))
            {
                // The file entry is created in the checked-out target, and the upload is then
                // committed into it with the copied byte count.
                CyviRelAPI.FileVer addedFileVer = Vault.ObjectFileOperations.AddFile(scope.ObjectVersion.ObjVer, title, extension, "");
                Vault.ObjectFileOperations.UploadFileCommitEx(destination_upload_id, scope.ObjectVersion.ObjVer.ObjID, addedFileVer, fileUploadedSize);

                scope.Commit();

                CyviRelAPI.ObjectVersion objectVersion;
                if (scope.ObjectVersion.ObjectCheckedOut)
                    objectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(scope.ObjectVersion.ObjVer, false, false);
                else
                    objectVersion = scope.ObjectVersion;

                return CyviRel.Web.Service.Structs.ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(
                   objectVersion, null, GetParameter("include", ""), LogicContext);
            }
        }
        #endregion

        #region fileHandler/annotations and xfdf
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/annotations", Method = "POST")]
        public void SaveAnnotations(string typeID, string objectID, string version, string fileParam)
        {
            // Stores posted annotation content. The body is first staged as a temporary "xml"
            // upload, then committed either into the given file of an annotation object or, for
            // objects of type ID 0, into the single annotation object that targets that file. No
            // related annotation objects, or several, raise an exception.
            int uploadID = -1;
            var vault = LogicContext.Vault;
           
            // Upload file and reserve file id
            long newFileSize = HttpContext.Current.Request.InputStream.Length;
            if (newFileSize > -1)
            {
                uploadID = UploadFileToMFiles(HttpContext.Current.Request.InputStream, newFileSize, "xml");
            }
            CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeID, objectID, version, true);
            CyviRelAPI.ObjectVersion objVersion = vault.ObjectOperations.GetObjectInfo(objVer, objVer.IsLatest(), false);
            // A CheckOutScope is opened on the posted object before the branch is chosen, in every
            // case.
            using (CheckOutScope scope = new CheckOutScope(LogicContext, objVersion))
            {
                CyviRelAPI.ObjectFile newFileVersion = null;
                // The annotation object type is looked up by alias, and a result of -1 is treated
                // as having no annotation type.
                int annotObjType = vault.ObjectTypeOperations.GetObjectTypeIDByAlias("M-Files.DMS.Annotation");
                if (annotObjType != -1 && vault.ObjectTypeOperations.GetObjectType(Int32.Parse(typeID)).ID == annotObjType)
                {
                    // The object is an annotation object, use its file directly
                    newFileVersion = Parser.GetFileByIDOrGUID(objVersion.Files, fileParam, objVersion);
                }
                else if (vault.ObjectTypeOperations.GetObjectType(Int32.Parse(typeID)).ID == 0)
                {
                    // Get the annotation object with target file ID properties
                    CyviRelAPI.ObjectVersions objVersions = GetRelatedAnnotations(objVer, objVersion, Parser.GetFileByIDOrGUID(objVersion.Files, fileParam, objVersion));
                    if (objVersions.Count != 1)
                    {
                        throw new Exception("Unable to save annotation. Try saving individual annotation."); 
                    }

                    foreach (CyviRelAPI.ObjectVersion tempObject in objVersions)
                    {
                        // The annotation's first file, Files[1], is the one overwritten, and its
                        // GUID replaces fileParam for the lookup.
                        fileParam = tempObject.Files[1].FileGUID;
                        // The annotation object, not the document, is checked out to take the new content.
                        using (CheckOutScope annotationScope = new CheckOutScope(LogicContext, tempObject))
                        {
                            // The commit size is the request stream's Length, read before the
                            // upload.
                            vault.ObjectFileOperations.UploadFileCommitEx(uploadID, annotationScope.ObjectVersion.ObjVer.ObjID, Parser.GetFileByIDOrGUID(tempObject.Files, fileParam, tempObject).FileVer, newFileSize);
                            annotationScope.Commit();
                        }
                    }
                }

                // Only the annotation-object branch sets newFileVersion, so in the type ID 0
                // branch the outer scope ends without Commit.
                if (newFileVersion != null)
                {
                    vault.ObjectFileOperations.UploadFileCommitEx(uploadID, scope.ObjectVersion.ObjVer.ObjID, newFileVersion.FileVer, newFileSize);
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Renders a file as XOD for the viewer. For an annotation object, the target document's
        /// PDF is combined with the annotation file when the session's annotation state is "Show"
        /// and annotationsRequested is "true". For any other object, the file is fetched as PDF and
        /// related annotations are merged the same way. The PDF library is initialised on every
        /// call before use.
        /// </summary>
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/xod", RawOutput = true, Method = "GET")]
        public void DownloadXodFile(string typeID, string objectID, string version, string fileParam)
        {
            var vault = LogicContext.Vault;
            // The session's annotation state is read once, and only "Show" displays annotations.
            string state = RestHandler.Acquire<SessionHandler>(HttpContext.Current).GetAnnotationState();
            CyviRelAPI.ObjVer objVerlatest = Parser.GetObjVer(typeID, objectID, version, true);
            CyviRelAPI.ObjectVersion objectVersion = vault.ObjectOperations.GetObjectInfo(objVerlatest, objVerlatest.IsLatest(), false);
            CyviRelAPI.ObjectFile objectFile = Parser.GetFileByIDOrGUID(objectVersion.Files, fileParam, objectVersion);

            string format = GetParameter("format", "native");
            // Only the exact lowercase text "true", which is also the default, requests
            // annotations.
            bool isAnnotationsRequested = GetParameter("annotationsRequested", "true") == "true" ? true : false;

            pdftron.PDFNet.Initialize();

            int annotObjType = vault.ObjectTypeOperations.GetObjectTypeIDByAlias("M-Files.DMS.Annotation");
            if (vault.ObjectTypeOperations.GetObjectType(Int32.Parse(typeID)).ID == annotObjType)
            {
                // If the requested file is pdf, then send the native pdf file because the download request is made with the PDF source extension
                format = objectFile.Extension == "pdf" ? "pdf" : format;
                // Get the file bytes from annotation
                byte[] bytes = GetFileContent(objectVersion, objectFile, format);
                CyviRelAPI.ObjectVersion objectVersionTemp;
                CyviRelAPI.ObjectFile objectFileTemp;
                // The annotation's target properties lead to the document and file it annotates,
                // whose content is fetched as PDF.
                GetAnnotationTarget(objVerlatest, out objectVersionTemp, out objectFileTemp);
                // Get attachment pdf bytes from target
                byte[] bytesTemp = GetFileContent(objectVersionTemp, objectFileTemp, "pdf");
                PDFDoc pdfDoc = null;
                try
                {
                    // An "annot.pdf" file already holds the annotated PDF, so it is shown as it is
                    // when annotations are wanted; otherwise the plain target PDF is used.
                    // Extensions are compared case-sensitively here, while the title is
                    // lowercased.
                    if (objectFile.Title.ToLower() == "annot" && objectFile.Extension == "pdf")
                    {
                        // set pdfDoc from bytes
                        if (state == "Show" && isAnnotationsRequested)
                        {
                            pdfDoc = new pdftron.PDF.PDFDoc(bytes, bytes.Length);
                        }
                        else
                        {
                            pdfDoc = new pdftron.PDF.PDFDoc(bytesTemp, bytesTemp.Length);
                        }
                        pdfDoc.InitSecurityHandler();

                    }
                    else if (objectFile.Title.ToLower() == "annot" && objectFile.Extension == "xfdf")
                    {
                        pdfDoc = new pdftron.PDF.PDFDoc(bytesTemp, bytesTemp.Length);
                        pdfDoc.InitSecurityHandler();

                        // The XFDF text is written to a per-user file under TempAnnotations
                        // because FDFDoc.CreateFromXFDF reads from a path. Empty content is not
                        // merged.
                        if (bytes != null && bytes.Length != 0 && state == "Show" && isAnnotationsRequested)
                        {
                            string dirPath = HttpContext.Server.MapPath("~") + "\\TempAnnotations\\";
                            if (!Directory.Exists(dirPath))
                            {
                                Directory.CreateDirectory(dirPath);
                            }
                            // The path depends only on the logged-in user ID, such as
                            // "<root>\\TempAnnotations\\15-annot.xfdf", and File.WriteAllBytes
                            // overwrites it on each merge.
                            string path = dirPath + (vault.CurrentLoggedInUserID) + "-annot.xfdf";
                            File.WriteAllBytes(path, bytes);
                            pdftron.FDF.FDFDoc fdfDoc = new pdftron.FDF.FDFDoc(pdftron.FDF.FDFDoc.CreateFromXFDF(path));
                            pdfDoc.FDFMerge(fdfDoc);
                        }
                    }
                    // Convert to xod format, stream and close memory pdf doc file
                    StreamXodFromFile(pdfDoc);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // The in-memory PDF is closed in finally, whether streaming succeeded or
                    // threw.
                    if (pdfDoc != null)
                        pdfDoc.Close();
                }

            }
            else
            {
                // Files of other objects are always fetched as PDF; an empty or unavailable result
                // writes nothing.
                format = "pdf";
                byte[] bytes = GetFileContent(objectVersion, objectFile, format);
                // Check if the byte content is non null
                if (bytes != null && bytes.Length != 0)
                {
                    pdftron.PDF.PDFDoc pdfDoc = null;
                    try
                    {
                        // Get a pdfDocRender from byte[]
                        pdfDoc = new pdftron.PDF.PDFDoc(bytes, bytes.Length);
                        pdfDoc.InitSecurityHandler();
                        if (isAnnotationsRequested)
                        {
                            // MergeAnnotationsToFile checks the annotation state itself, so here
                            // only annotationsRequested controls it.
                            MergeAnnotationsToFile(objVerlatest, objectVersion, objectFile, pdfDoc);
                        }
                        // Convert to xod format, stream and close memory pdf doc file
                        StreamXodFromFile(pdfDoc);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        if (pdfDoc != null)
                            pdfDoc.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Merges every annotation object related to the file into pdfDoc, but only when the
        /// session's annotation state is "Show". An "annot.xfdf" file is written to a per-user
        /// temporary path and merged as FDF. An "annot.pdf" file has its annotations extracted and
        /// merged. Any other file, or more than one file on an annotation, throws.
        /// </summary>
        private void MergeAnnotationsToFile(CyviRelAPI.ObjVer objVer, CyviRelAPI.ObjectVersion objectVersion, CyviRelAPI.ObjectFile objectFile, PDFDoc pdfDoc)
        {
            CyviRelAPI.ObjectVersions objVersions = GetRelatedAnnotations(objVer, objectVersion, objectFile);
            var state = RestHandler.Acquire<SessionHandler>(HttpContext.Current).GetAnnotationState();
            if ((objVersions.Count > 0 && state == "Show"))
            {
                pdftron.FDF.FDFDoc annotFdfDoc = null;
                foreach (CyviRelAPI.ObjectVersion annotation in objVersions)
                {
                    // More than one file on any related annotation aborts the merge, even after
                    // earlier annotations were already merged into pdfDoc.
                    if (annotation.FilesCount > 1)
                    {
                        throw new Exception("Annotation object cannot have multiple annotation files");
                    }
                    else
                    {
                        foreach (CyviRelAPI.ObjectFile objFile in (CyviRelAPI.IObjectFiles)annotation.Files)
                        {
                            if (objFile.Title.ToLower() == "annot" && objFile.Extension.ToLower() == "xfdf")
                            {
                                // Get xfdf file content and convert to fdf
                                byte[] attachmentBytes = GetFileContent(annotation, objFile);
                                string dirPath = HttpContext.Server.MapPath("~") + "\\TempAnnotations\\";
                                if (!Directory.Exists(dirPath))
                                {
                                    Directory.CreateDirectory(dirPath);
                                }
                                string path = dirPath + (LogicContext.Vault.CurrentLoggedInUserID) + "-annot.xfdf";
                                // Check if xfdf attachments are non null
                                if (attachmentBytes != null && attachmentBytes.Length != 0)
                                {
                                    File.WriteAllBytes(path, attachmentBytes);
                                    annotFdfDoc = new pdftron.FDF.FDFDoc(pdftron.FDF.FDFDoc.CreateFromXFDF(path));
                                    pdfDoc.FDFMerge(annotFdfDoc);
                                }
                            }
                            else if (objFile.Title.ToLower() == "annot" && objFile.Extension.ToLower() == "pdf")
                            {
                                // Create fdf file
                                byte[] attachmentBytes = GetFileContent(annotation, objFile);
                                // The annotation PDF is opened from memory, and only its
                                // annotations are extracted.
                                PDFDoc tempPdfDoc = new pdftron.PDF.PDFDoc(attachmentBytes, attachmentBytes.Length);
                                tempPdfDoc.InitSecurityHandler();
                                annotFdfDoc = tempPdfDoc.FDFExtract(PDFDoc.ExtractFlag.e_annots_only);
                                // Marge fdf file
                                pdfDoc.FDFMerge(annotFdfDoc);
                            }
                            else
                            {
                                throw new Exception("Invalid annotation file");
                            }
                        }
                    }

                }
            }
        }



        /// <summary>
        /// HEAD requests on the content and annotation routes only set the content type to
        /// application/pdf; no file is looked up.
        /// </summary>
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/annotation", Method = "HEAD")]
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/content", Method = "HEAD")]
        public void SetContentType(string typeID, string objectID, string version, string fileID)
        {
            HttpContext.Response.ContentType = "application/pdf";
        }

        /// <summary>
        /// Returns the file as a linearized PDF, with related annotations merged when
        /// annotationsRequested is "true" and the annotation state is "Show". The format query
        /// value is passed as given to GetFileContent, which converts only for "pdf". Empty or
        /// unavailable content leaves the response empty.
        /// </summary>
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/annotation", RawOutput = true, Method = "GET")]
        public void DownloadFileWithAnnotations(string typeID, string objectID, string version, string fileParam)
        {
            var vault = LogicContext.Vault;
            string state = RestHandler.Acquire<SessionHandler>(HttpContext.Current).GetAnnotationState();
            CyviRelAPI.ObjVer objVerlatest = Parser.GetObjVer(typeID, objectID, version, true);
            CyviRelAPI.ObjectVersion objectVersion = vault.ObjectOperations.GetObjectInfo(objVerlatest, objVerlatest.IsLatest(), false);
            CyviRelAPI.ObjectFile objectFile = Parser.GetFileByIDOrGUID(objectVersion.Files, fileParam, objectVersion);

            string format = GetParameter("format", "native");
            bool isAnnotationsRequested = GetParameter("annotationsRequested", "true") == "true" ? true : false;

            pdftron.PDFNet.Initialize();
            byte[] bytes = GetFileContent(objectVersion, objectFile, format);
            // Check if the byte content is non null
            if (bytes != null && bytes.Length != 0)
            {
                PDFDoc pdfDoc = null;
                try
                {
                    // Get a pdfDocRender from byte[]
                    pdfDoc = new pdftron.PDF.PDFDoc(bytes, bytes.Length);
                    pdfDoc.InitSecurityHandler();
                    if (isAnnotationsRequested && state == "Show")
                    {
                        MergeAnnotationsToFile(objVerlatest, objectVersion, objectFile, pdfDoc);
                    }
                    // Stream and close memory pdf doc file
                    StreamPDFDocToResponse(pdfDoc);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (pdfDoc != null)
                        pdfDoc.Close();
                }
            }
        }


        /// <summary>
        /// Returns the annotation objects that target the given file version, up to the "limit"
        /// query value.
        /// </summary>
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/annotations", Method = "GET")]
        public CyviRel.Web.Service.Structs.ObjectVersion[] GetAnnotationObjects(string typeID, string objectID, string version, string fileParam)
        {
            CyviRelAPI.ObjVer objectVerion = Parser.GetObjVer(typeID, objectID, version, true);
            CyviRelAPI.ObjectVersion sourceObjectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(objectVerion, objectVerion.IsLatest(), false);
            CyviRelAPI.ObjectFile file = Parser.GetFileByIDOrGUID(sourceObjectVersion.Files, fileParam, sourceObjectVersion);
            // ParseVersions wraps each search result, and the list is copied to an array.
            return CyviRel.Web.Service.Structs.ObjectVersion.ParseVersions(GetRelatedAnnotations(objectVerion, sourceObjectVersion, file)).ToArray();
        }

        /// <summary>
        /// Gets the object version that an annotation object targets.
        /// </summary>
        /// <param name="typeID"></param>
        /// <param name="objectID"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        [RestMethod("/objects/(type)/(objectid)/(version)/annotationTarget", Method = "GET")]
        public CyviRel.Web.Service.Structs.ObjectVersion GetAnnotationTarget(string typeID, string objectID, string version)
        {
            // Only the target object version is returned; the target file found with it is not.
            CyviRelAPI.ObjVer objectVersion = Parser.GetObjVer(typeID, objectID, version, true);
            CyviRelAPI.ObjectVersion objectVersionTarget;
            CyviRelAPI.ObjectFile objectFileTarget;
            GetAnnotationTarget(objectVersion, out objectVersionTarget, out objectFileTarget);
            return new CyviRel.Web.Service.Structs.ObjectVersion(objectVersionTarget);
        }

        /// <summary>
        /// Converts the pdfDoc to XOD and streams it to the http response.
        /// </summary>
        /// <param name="doc"></param>
        protected void StreamXodFromFile(PDFDoc doc)
        {
            // Clears the response and turns buffering off before converting, so each XOD chunk is
            // flushed as soon as it is read.
            HttpContext.Response.Clear();
            HttpContext.Response.ContentType = "application/vnd.ms-xpsdocument";
            HttpContext.Response.BufferOutput = false;
            HttpContext.Response.Buffer = false;
            HttpContext.Response.AppendHeader("Cache-Control", "no-cache, no-store, must-revalidate");
            HttpContext.Response.AppendHeader("Pragma", "no-cache");
            HttpContext.Response.AppendHeader("Expires", "0");
            
            try
            {
                pdftron.PDF.Convert.XODOutputOptions options = new pdftron.PDF.Convert.XODOutputOptions();
                options.SetOutputThumbnails(false);
                
                // ToXod converts the whole document with thumbnails turned off, and the
                // FilterReader yields the converted bytes.
                FilterReader reader = new FilterReader(pdftron.PDF.Convert.ToXod(doc, options));
                // Chunks of 524288 bytes are read from the filter until Read returns 0.
                byte[] buf = new byte[524288];
                int length = 0;

                length = reader.Read(buf);

                int readLength = 0;

                while (length > 0)
                {
                    HttpContext.Response.OutputStream.Write(buf, 0, length);
                    HttpContext.Response.Flush();

                    readLength += length;
                    length = reader.Read(buf);
                }
            }
            catch (Exception)
            {
                // A failure during conversion or writing sets status 500; bytes already flushed
                // have been sent.
                HttpContext.Response.StatusCode = 500;
            }
        }

        /// <summary>
        /// Streams the pdfDoc to the http response.
        /// </summary>
        /// <param name="doc"></param>
        protected void StreamPDFDocToResponse(PDFDoc doc)
        {
            // Clear discards any buffered output so that the PDF is the only body.
            HttpContext.Response.Clear();
            HttpContext.Response.ContentType = "application/pdf";
            HttpContext.Response.BufferOutput = false;
            HttpContext.Response.Buffer = false;
            HttpContext.Response.AppendHeader("Cache-Control", "no-cache, no-store, must-revalidate");
            HttpContext.Response.AppendHeader("Pragma", "no-cache");
            HttpContext.Response.AppendHeader("Expires", "0");

            // Linearized saving writes the PDF in an order that lets viewers show its first page
            // before the whole file has arrived.
            doc.Save(HttpContext.Current.Response.OutputStream, pdftron.SDF.SDFDoc.SaveOptions.e_linearized);
            HttpContext.Response.Flush();
        }

        /// <summary>
        /// Gets the annotation target for xfdf file for download.
        /// </summary>
        /// <returns></returns>
        private void GetAnnotationTarget(CyviRelAPI.ObjVer objVer, out CyviRelAPI.ObjectVersion targetObjectVersion, out CyviRelAPI.ObjectFile targetObjectFile)
        {
            // Reads the annotation's TargetObject and TargetFile property texts and splits each at
            // its last '-'. It then loads the target object version by the GUID part with the
            // version part, and the file by its GUID part. Example: a TargetObject value ending in
            // "-7" gives version text "7", and one ending in "-12" gives "12".
            var vault = LogicContext.Vault;
            int propertyObjectDef = vault.PropertyDefOperations.GetPropertyDefIDByAlias("M-Files.DMS.Annotation.TargetObject");
            int propertyFileIDDef = vault.PropertyDefOperations.GetPropertyDefIDByAlias("M-Files.DMS.Annotation.TargetFile");
            // Properties are read from the annotation's own version, and the last matching value
            // of each property wins.
            CyviRelAPI.PropertyValues propValues = vault.ObjectPropertyOperations.GetProperties(objVer, false);
            string fileID = "";
            string objectID = "";

            foreach (CyviRelAPI.PropertyValue prop in propValues)
            {
                if (prop.PropertyDef == propertyFileIDDef)
                {
                    fileID = prop.TypedValue.Value.ToString();
                }
                else if (prop.PropertyDef == propertyObjectDef)
                {
                    objectID = prop.TypedValue.Value.ToString();
                }
            }

            // parse the object
            var index = objectID.LastIndexOf('-');
            // A value without '-' makes index -1, and Substring then throws
            // ArgumentOutOfRangeException.
            var objectGUID = objectID.Substring(0, index);

            string objectVersion;

            // Both branches give the text after the last '-'; the first covers a one-character
            // version.
            if ((index + 1) == (objectID.Length - 1))
                objectVersion = objectID[index + 1].ToString();
            else
                objectVersion = objectID.Substring(index + 1);

            // Parse the file
            index = fileID.LastIndexOf('-');
            // Only the GUID part of the file value is used. The version after the last '-' is
            // dropped, so the file is found by GUID in the target version.
            var fileGUID = fileID.Substring(0, index);

            // Get the file version.
            CyviRelAPI.ObjVer objVerTarget = Parser.GetObjVer("guid", objectGUID, objectVersion);
            targetObjectVersion = vault.ObjectOperations.GetObjectInfo(objVerTarget, objVerTarget.IsLatest(), false);
            targetObjectFile = Parser.GetFileByIDOrGUID(targetObjectVersion.Files, fileGUID, targetObjectVersion);
        }

        /// <summary>
        /// Searches for annotations that have a file that is associated to it, and to the specific object.
        /// </summary>
        /// <returns></returns>
        private CyviRelAPI.ObjectVersions GetRelatedAnnotations(CyviRelAPI.ObjVer objVer, CyviRelAPI.ObjectVersion objectVersion, CyviRelAPI.ObjectFile file)
        {
            var vault = LogicContext.Vault;
            int propertyObjectDef = vault.PropertyDefOperations.GetPropertyDefIDByAlias("M-Files.DMS.Annotation.TargetObject");
            int propertyFileIDDef = vault.PropertyDefOperations.GetPropertyDefIDByAlias("M-Files.DMS.Annotation.TargetFile");
            CyviRelAPI.SearchConditions searchConditions = new CyviRelAPI.SearchConditions();
            CyviRelAPI.SearchCondition sc = new CyviRelAPI.SearchCondition();
            CyviRelAPI.SearchCondition fileIDSc = new CyviRelAPI.SearchCondition();
            CyviRelAPI.SearchCondition deletedSc = new CyviRelAPI.SearchCondition();

            // set condition and expression type
            sc.ConditionType = CyviRelAPI.MFConditionType.MFConditionTypeContains;
            // set PropertyDef Value
            sc.Expression.SetPropertyValueExpression(propertyObjectDef, CyviRelAPI.MFParentChildBehavior.MFParentChildBehaviorNone, null);
            // set Property Value search
            sc.Expression.DataPropertyValueDataFunction = CyviRelAPI.GalreNixFunction.GalreNixFunctionNoOp;
            string strValue = objectVersion.ObjectGUID;
            sc.TypedValue = TypedValueConverter.ToValue(strValue, CyviRelAPI.GalreNixType.MFDatatypeText);
            searchConditions.Add(-1, sc);

            fileIDSc.ConditionType = CyviRelAPI.MFConditionType.MFConditionTypeEqual;
            // set PropertyDef Value
            fileIDSc.Expression.SetPropertyValueExpression(propertyFileIDDef, CyviRelAPI.MFParentChildBehavior.MFParentChildBehaviorNone, null);
            // set Property Value search
            fileIDSc.Expression.DataPropertyValueDataFunction = CyviRelAPI.GalreNixFunction.GalreNixFunctionNoOp;
            // Example: version 3 of a file with GUID G gives the text "G-3".
            string fileIDTypedValue = file.FileGUID + "-" + file.FileVer.Version.ToString();
            fileIDSc.TypedValue = TypedValueConverter.ToValue(fileIDTypedValue, CyviRelAPI.GalreNixType.MFDatatypeText);
            searchConditions.Add(-1, fileIDSc);

            // exclude deleted objects
            deletedSc.ConditionType = CyviRelAPI.MFConditionType.MFConditionTypeEqual;
            deletedSc.TypedValue.SetValue(CyviRelAPI.GalreNixType.MFDatatypeBoolean, false);
            deletedSc.Expression.SetStatusValueExpression(CyviRelAPI.MFStatusType.MFStatusTypeDeleted, null);
            searchConditions.Add(-1, deletedSc);

            int limitRowNo = Parser.ParseInteger(GetParameter("limit", "200"), "limit");
            return vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(searchConditions,
                CyviRelAPI.MFSearchFlags.MFSearchFlagNone, false, limitRowNo, 60).GetAsObjectVersions();
        }
        #endregion

        #region Temporary file commit and file content
        /// <summary>
        /// Commits a temporary file upload of the given size.
        /// </summary>
        /// <returns></returns>
        [RestMethod("/files/(id)/(int:size)/uploadtemporarycommit", Method = "POST")]
        public int UploadTemporaryFileCommit(string id, string size)
        {
            // Commits a temporary upload session without binding it to an object and returns the
            // same ID; size is parsed as a double and cast to long.
            int uploadID = 0;
            long newFileSize = 0;

            var parser = Parser;
            uploadID = parser.ParseInteger(id, "Upload ID");

            newFileSize = (long)System.Convert.ToDouble(size);

            LogicContext.Vault.ObjectFileOperations.UploadTemporaryFileCommit(uploadID, newFileSize);

            return uploadID;
        }

        protected byte[] GetFileContent(CyviRelAPI.ObjectVersion objectVersion, CyviRelAPI.ObjectFile objectFile, string formatParameter = "native")
        {
            // Downloads a whole file version into memory and returns its bytes, or null when the
            // download session cannot be opened. "pdf" requests conversion unless the file already
            // has a pdf extension, and any other format text gives the native file. As in
            // downloadFile, a checked-out version whose file was last written before the checkout
            // is replaced by the latest checked-in version.
            List<byte> bytes = new List<byte>();

            // Checks if there are any modified source files, which exist in a non-checkedin version, while the object is checked-out
            if (objectVersion.ThisVersionCheckedOut && objectFile.LastWriteTimeUtc < objectVersion.CheckedOutAtUtc)
            {
                // M-Files file versions store the new version as of the CheckedOutAt metadata but the new changes do not become visible until after checkin + delay
                if (objectFile.LastWriteTimeUtc.TimeOfDay.TotalSeconds != 0)
                {
                    CyviRelAPI.ObjVer latestCheckedInVersion =
                        LogicContext.Vault.ObjectOperations.GetLatestObjVer(objectVersion.ObjVer.ObjID, false, false);
                    objectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(latestCheckedInVersion, false, false);
                    objectFile = Parser.GetFileFromFiles(objectVersion.Files, objectFile.FileVer, objectVersion);
                }
            }

            CyviRelAPI.MFFileFormat format = CyviRelAPI.MFFileFormat.MFFileFormatNative;
            if (formatParameter.Equals("pdf", StringComparison.InvariantCultureIgnoreCase))
            {
                format = CyviRelAPI.MFFileFormat.MFFileFormatPDF;
            }
            // Get native download when source format file is pdf
            if (format == CyviRelAPI.MFFileFormat.MFFileFormatPDF && objectFile.Extension.Equals("pdf", StringComparison.InvariantCultureIgnoreCase))
            {
                format = CyviRelAPI.MFFileFormat.MFFileFormatNative;
            }
            
            CyviRelAPI.FileDownloadSession downloadSession;
            try
            {
                // The session is opened by file ID and file version rather than through the
                // object.
                downloadSession = LogicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_BeginEx(objectFile.ID, objectFile.Version, format);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // request exception. File is not available.
                return null; 
            }

            long downloadedLength = 0;

            // Chunked transfer
            // do while downloaded
            while (downloadSession.FileSize - downloadedLength > 0)
            {
                var remaining = downloadSession.FileSize - downloadedLength;
                int sizeNextData = 512000; // 500k bytes
                if (remaining < 2147483647 && remaining > 0) //Int32.Max size = 2147483647, Int32.Min > 0
                    sizeNextData = Math.Min(512000, (int)remaining);

                byte[] nextData = (byte[])LogicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(downloadSession.DownloadID, sizeNextData, downloadedLength);
                // Blocks are appended to a List<byte> that is copied into an array at the end, so
                // the whole file is held in memory.
                bytes.AddRange(nextData);
                downloadedLength += nextData.LongLength;
            }

            // Resource cleaning (via AbortDownload, if the entire file is not yet transferred - this scenario happens when conversion is used)
            LogicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(downloadSession.DownloadID, 1, downloadedLength);

            return bytes.ToArray();
        }

        #endregion

        /// <summary>
        /// Checks to see if the zip file is valid and not corrupted.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool IsZipFileValid(string filePath)
        {
            // Treats the file as valid when it exists and its central directory can be read;
            // reading Entries forces that read, and any exception counts as invalid.
            try
            {
                if (!File.Exists(filePath))
                {
                    return false;
                }

                using (ZipArchive archive = ZipFile.OpenRead(filePath))
                {
                    var length = archive.Entries;
                    return true;
                }
            }
            catch (InvalidDataException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the size of the zip file path.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private long GetSize(string filePath)
        {
            // Sums the uncompressed lengths of all entries, so for compressed archives the result
            // differs from the file's size on disk.
            using (FileStream fileStream = File.OpenRead(filePath))
            using (ZipArchive zip = new ZipArchive(fileStream, ZipArchiveMode.Read))
            {
                return zip.Entries.Sum((e) => e.Length);
            }
        }
    }
}
