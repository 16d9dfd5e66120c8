/*
 * Streams one file of a vault object to the browser. Page_Load first makes sure a vault is
 * available, and otherwise redirects to Windows login or login.aspx with the current parameters.
 * It then resolves an object ID from the V path parameter or from fileid/objtype/docid/docver, and
 * picks the object's file by ID, GUID or as its only file. It sets Content-Disposition and
 * Content-Type depending on whether the file opens inline, then copies the content through a block
 * download session in chunks. Bad-input exceptions are logged and redirect to errorpage.aspx, and
 * the finally block logs out of a vault other than the context's and tears down a default session
 * created for a required login.
 */
using System;

namespace GARTANO
{
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;

    using MivaLia;
    using PRIVITOR.RestFilters;
    using PRIVITOR.Utils;
    using WebAccessException = PRIVITOR.WebAccessException;

    using MimeMapping = CyviRel.Web.Service.Utils.MimeMapping;

    #region Openfile

    /// <summary>
    ///     The openfile.
    /// </summary>
    public class openfile : Page
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="openfile"/> class.
        /// </summary>
        public openfile()
        {
            // Load and Init handlers are attached here, once per page instance.
            this.Load += new EventHandler(this.Page_Load);
            this.Init += new EventHandler(this.Page_Init);
        }

        /// <summary>
        ///     Gets LogicContext.
        /// </summary>
        private LogicContext LogicContext
        {
            get
            {
                // Each use re-acquires the context from the current HttpContext, and nothing is
                // cached on the page.
                return LogicContext.Acquire(this.Context);
            }
        }

        #region Methods

        /// <summary>
        ///     The page_ load.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The event args.
        /// </param>
        /// <exception cref="System.ArgumentException">System.ArgumentException: MFD requires file id specified.</exception>
        /// <exception cref="System.IO.FileNotFoundException">File not found.</exception>
        /// <exception cref="System.FormatException"></exception>
        private void Page_Load(object sender, EventArgs e)
        {
            // A negative expiry marks the response as already expired, so a cached copy is not
            // reused.
            Response.Expires = -200000;
            // Listed extensions are never force-downloaded when in-browser viewing applies, and
            // are fetched in PDF format. Matching is exact and case-sensitive, so "PDF" does not
            // match "pdf".
            string[] ArrNotForceFileDawnload = new string[]
            {
                "docx", "docm", "dotx", "dotm", "doc", "dot", "rtf", "odt", "ott", "htm", "html", "mht", "mhtml",
                "xlsx", "xlsm", "xltx", "xltm", "xlsb", "xls", "xlt", "ods", "pptx", "pptm", "ppsx", "ppsm", "potx",
                "potm", "ppt", "pps", "pot", "odp", "vsd", "vdx", "vss", "vsx", "vst", "vtx", "vdw", "eml", "emlx", "msg",
                "pdf",
                "txt", "jpg", "jpeg", "tif", "tiff", "bmp", "gif", "png",
                "hxt" //Help file, MS Help collection file.
            };

            if (!this.LogicContext.IsLoggedOnToVault)
            {
                // Auto-login is tried first, and the checks below see whatever state it leaves.
                AutoLoginFilter.TryPerformAutoLogin(MethodSecurity.GetFile, this.LogicContext);
            }

            // This initial vault is replaced by Helper.GetVault when logged on, or set to null
            // after a login redirect, which skips the download block.
            CyviRelAPI.Vault vault = new CyviRelAPI.VaultClass();
            
            try
            {
                if (!this.LogicContext.IsLoggedOnToApplication)
                {
                    // Windows login is used only when allowwindowslogin is not "false", no vault
                    // logon exists and automatic Windows sign-on is set. Every other case goes to
                    // login.aspx with url=openfile.aspx, the parameters and loginRequired=true,
                    // which login.aspx turns back into an openfile.aspx target.
                    if (Request["allowwindowslogin"] != "false" && !LogicContext.IsLoggedOnToVault)
                    {
                        if (LogicContext.Settings.SystemLevel.WindowsSSO == "UseAutomatically")
                        {
                            LogicContext.Session["loginRequired"] = true;
                            string loginRequiredUrl =
                                Helper.GetRedirectableParamsForURL(Request, false);
                            // Redirect with endResponse false plus CompleteRequest lets execution
                            // continue through this method, so vault is still set to null below.
                            Response.Redirect("WindowsLogin.aspx?" + loginRequiredUrl, false);
                            HttpContext.Current.ApplicationInstance.CompleteRequest();
                        }
                        else
                        {
                            string params_needed_for_login_redirect = "url=openfile.aspx&" + Helper.GetRedirectableParamsForURL(Request, false) + "&loginRequired=true";
                            LogicContext.Session["loginRequired"] = true;
                            Helper.Redirect(Response, "~/login.aspx", params_needed_for_login_redirect, true);
                        }
                    }
                    else
                    {
                        string params_needed_for_login_redirect = "url=openfile.aspx&" + Helper.GetRedirectableParamsForURL(Request, false) + "&loginRequired=true";
                        LogicContext.Session["loginRequired"] = true;
                        Helper.Redirect(Response, "~/login.aspx", params_needed_for_login_redirect, true);
                    }
                   
                    vault = null;
                }
                else
                {
                    vault = Helper.GetVault(this.LogicContext, Request, Response, true);
                }
            }
            catch (COMException ex)
            {
                // COM failures while getting the vault become access exceptions.
                WebAccessException.ThrowFromCOMException(ex);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                if (!(vault is null))
                {
                    CyviRelAPI.FileVer fileVer = null;
                    CyviRelAPI.ObjID objID = null;
                    CyviRelAPI.ObjVer objVer = null;

                    string fileGuidParameter = string.Empty;
                    string objectGuidValue = string.Empty;
                    string fileIDValue = string.Empty;
                    string objectTypeValue = string.Empty;
                    string docIDValue = string.Empty;
                    string docVerValue = string.Empty;
                    bool objectGuidFormat = false;
                    CyviRelAPI.ObjectFile owfile = null;
                    CyviRelAPI.ObjectVersion objVersion = null;
                    #region V parameter handling
                    // V is a slash-separated path, lower-cased before splitting. When it contains
                    // "object", the segments after "object" and after "file" are read as GUIDs;
                    // otherwise fixed positions are used.
                    if (!string.IsNullOrEmpty(Request.QueryString["V"]))
                    {
                        string v = Request.QueryString["V"].ToLower();
                        string[] V = v.Split('/');
                        if (v.Contains("object"))
                        {
                            for (int i = 0; i < V.Length; i++)
                            {
                                if (V[i].Equals("object"))
                                {
                                    objectGuidValue = V[i + 1];
                                }
                                else if (V[i].Equals("file"))
                                {
                                    fileGuidParameter = V[i + 1];
                                }
                            }

                            Guid fileGuid;
                            // Example: "a/object/G/7/latest" with G a GUID gives version "latest".
                            // Since there is no file GUID, the second-to-last segment "7" becomes
                            // the file ID.
                            if (Guid.TryParse(objectGuidValue, out fileGuid))
                            {
                                docVerValue = V[V.Length - 1];
                                objectGuidFormat = true;
                            }
                            else
                            {
                                objectTypeValue = V[2];
                                docIDValue = V[3];
                                docVerValue = V[4];
                            }

                            if (!Guid.TryParse(fileGuidParameter, out fileGuid))
                            {
                                fileIDValue = V[V.Length - 2];
                                if (objectGuidFormat)
                                {
                                    docVerValue = V[V.Length - 1];
                                }
                            }
                        }
                        else
                        {
                            // Example: "x/y/0/123/latest/45/t" gives type 0, ID 123, version
                            // "latest" and file ID 45.
                            objectTypeValue = V[2];
                            docIDValue = V[3];
                            docVerValue = V[4];
                            fileIDValue = V[5];
                            string title = V[6];
                        }
                    }
                    #endregion
                    else
                    {
                        fileIDValue = Request.QueryString["fileid"];
                        objectTypeValue = Request.QueryString["objtype"];
                        docIDValue = Request.QueryString["docid"];
                        docVerValue = Request.QueryString["docver"];
                    }

                    // A missing object type defaults to "0", so an ID alone is enough to build an
                    // ObjID.
                    if (string.IsNullOrEmpty(objectTypeValue))
                    {
                        objectTypeValue = "0";
                    }

                    #region Get objID
                    if (objectGuidFormat)
                    {
                        // The V segment carries no braces, so they are added here.
                        objectGuidValue = "{" + objectGuidValue + "}";
                        objID = vault.ObjectOperations.GetObjIDByGUID(objectGuidValue);
                    }
                    else if (!string.IsNullOrEmpty(objectTypeValue) && int.TryParse(objectTypeValue, out int objType) && !string.IsNullOrEmpty(docIDValue) && int.TryParse(docIDValue, out int id))
                    {
                        // Reached only when both type and ID parse as integers.
                        objID = new CyviRelAPI.ObjIDClass();
                        objID.SetIDs(objType, id);
                    }

                    // Create and resolve the object version.
                    objVer = new CyviRelAPI.ObjVerClass();
                    // With no ObjID yet, the object owning fileid is tried, then
                    // Helper.ParseObjIDFromRequest. If both give none, int.Parse on a bad type or
                    // ID raises FormatException, otherwise an ArgumentException is thrown, and
                    // both end in the errorpage redirect below.
                    if (objID is null)
                    {
                        if (!string.IsNullOrEmpty(fileIDValue))
                        {
                            try
                            {
                                objID = vault.ObjectFileOperations.GetObjIDOfFile(int.Parse(fileIDValue));
                            }
                            catch (COMException ex)
                            {
                                WebAccessException.ThrowFromCOMException(ex);
                            }
                        }
                        else
                        {
                            objID = Helper.ParseObjIDFromRequest(Request);
                        }

                        if (objID is null)
                        {
                            if (!int.TryParse(objectTypeValue, out _))
                            {
                                int.Parse(objectTypeValue); // Throws
                            }
                            else if (!int.TryParse(docIDValue, out _))
                            {
                                int.Parse(docIDValue); // Throws
                            }
                            else
                            {
                                throw new ArgumentException("Insufficient arguments. Cannot resolve correct object.");
                            }
                        }
                    }

                    if (!(objID is null))
                    {
                        // A missing version, "-1" or "latest" all mean version -1. Any other value
                        // must be an integer, or a FormatException follows.
                        if (docVerValue == "-1" || docVerValue == "latest" || docVerValue == null)
                        {
                            objVer.SetObjIDAndVersion(objID, -1);
                        }
                        else
                        {
                            objVer.SetObjIDAndVersion(objID, int.Parse(docVerValue));
                        }
                    }

                    bool isLatest = objVer.Version == -1;
                    objVersion = vault.ObjectOperations.GetObjectInfo(objVer, isLatest, false);
                    // With a file ID or GUID, every file of the version is compared and the last
                    // match wins. With neither, only a single-file object is accepted, taking
                    // Files[1].
                    if (!string.IsNullOrEmpty(fileIDValue) || !string.IsNullOrEmpty(fileGuidParameter))
                    {
                        // When only the GUID is given, 0 is used here and the ID comparison is
                        // skipped by its emptiness check.
                        int fileIDNumeric = string.IsNullOrEmpty(fileIDValue) ? 0 : int.Parse(fileIDValue);

                        foreach (CyviRelAPI.ObjectFile objFiles in objVersion.Files)
                        {
                            if ((!string.IsNullOrEmpty(fileIDValue) && objFiles.FileVer.ID == fileIDNumeric) || (!string.IsNullOrEmpty(fileGuidParameter) && objFiles.FileGUID.Equals("{" + fileGuidParameter + "}", StringComparison.OrdinalIgnoreCase)))
                            {
                                owfile = objFiles;
                            }
                        }
                    }
                    else
                    {
                        if (objVersion.SingleFile)
                        {
                            owfile = objVersion.Files[1];
                        }
                        else
                        {
                            throw new ArgumentException("MFD requires file id specified.");
                        }
                    }

                    // No file matched, e.g. a fileid that is not part of this version.
                    if (owfile is null)
                    {
                        throw new FileNotFoundException("File not found.");
                    }

                    #endregion
                    fileVer = owfile.FileVer;

                    // Single-file objects are named after the object title, others after the file
                    // title.
                    string fileName = owfile.Title + "." + owfile.Extension;
                    if (objVersion.SingleFile)
                    {
                        fileName = objVersion.Title + "." + owfile.Extension;
                    }
                    long fileSize = 0;
                    // If the size of the requested version cannot be read, that file's latest
                    // version is used instead, changing fileVer. If that also fails, the size is
                    // 0, which skips the download and sends an empty body.
                    try
                    {
                        fileSize = vault.ObjectFileOperations.GetFileSize(fileVer);
                    }
                    catch
                    {
                        try
                        {
                            fileVer = vault.ObjectFileOperations.GetLatestFileVersion(fileVer.ID, false);
                            fileSize = vault.ObjectFileOperations.GetFileSize(fileVer);
                        }
                        catch
                        {
                            fileSize = 0;
                        }
                    }

                    // Downloads are forced by default. In-browser viewing applies when
                    // showopendialog is "0", or when it is absent and ShowFileInBrowser is on.
                    // Even then, extensions outside the list that have no MIME mapping are still
                    // forced.
                    bool forceDownload = true;
                    string viewInBrowserParameter = Request.QueryString["showopendialog"];
                    if (viewInBrowserParameter == "0" ||
                        string.IsNullOrEmpty(viewInBrowserParameter) && this.LogicContext.Settings.VaultLevel.ShowFileInBrowser)
                    {
                        forceDownload = !ArrNotForceFileDawnload.Contains(owfile.Extension) && string.IsNullOrEmpty(MimeMapping.GetMimeMappingOr(owfile.Extension, null).ToString());
                    }

                    // Semicolons are replaced after escaping, since ';' separates header
                    // parameters.
                    fileName = Helper.EscapeDocumentFileName(fileName, null);
                    fileName = fileName.Replace(";", "_");

                    int downloadID = 0;
                    if (forceDownload)
                    {
                        Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
                        Response.ContentType = "application/octet-stream";
                    }
                    else
                    {
                        Response.AppendHeader("Content-Disposition", "inline; filename=\"" + fileName + "\"");
                        // Inline listed extensions are labelled application/pdf, matching the PDF
                        // format requested below; others get their mapped MIME type.
                        Response.ContentType = ArrNotForceFileDawnload.Contains(owfile.Extension) ? "application/pdf" : MimeMapping.GetMimeMappingOr(owfile.Extension, "application/octet-stream").ToString();
                    }

                    CyviRelAPI.FileDownloadSession downloadResult = null;
                    try
                    {
                        // A zero size opens no download session and leaves downloadID at 0, so the
                        // read loop does not run.
                        if (fileSize > 0)
                        {
                            if (forceDownload)
                            {
                                // Forced downloads fetch the stored version as is. Inline views
                                // use the Ex3 call, in native format for unlisted extensions and
                                // in PDF for listed ones.
                                downloadResult = vault.ObjectFileOperations.DownloadFileInBlocks_Begin(fileVer.ID, fileVer.Version);
                            }
                            else
                            {
                                if (this.LogicContext.Settings.VaultLevel.ShowFileInBrowser || viewInBrowserParameter == "0")
                                {
                                    if (!ArrNotForceFileDawnload.Contains(owfile.Extension))
                                    {
                                        downloadResult = vault.ObjectFileOperations.DownloadFileInBlocks_BeginEx3(objVer.ObjID, fileVer, CyviRelAPI.MFFileFormat.MFFileFormatNative);
                                    }
                                    else
                                    {
                                        downloadResult = vault.ObjectFileOperations.DownloadFileInBlocks_BeginEx3(objVer.ObjID, fileVer, CyviRelAPI.MFFileFormat.MFFileFormatPDF);
                                    }
                                }
                                else
                                {
                                    downloadResult = vault.ObjectFileOperations.DownloadFileInBlocks_BeginEx3(objVer.ObjID, fileVer, CyviRelAPI.MFFileFormat.MFFileFormatPDF);
                                }
                            }

                            // The session's size replaces the earlier one, so Content-Length
                            // reflects the format actually downloaded.
                            fileSize = downloadResult.FileSize;
                            downloadID = downloadResult.DownloadID;
                        }
                    }
                    catch (COMException ex)
                    {
                        WebAccessException.ThrowFromCOMException(ex);
                    }

                    Response.AppendHeader("Content-Length", fileSize.ToString());
                    //// Download one block at a time.
                    int readBlockSize = 983040;

                    object buffer = null;
                    long offset = 0;
                    long downloadOffset = 0;

                    // Each pass asks for up to readBlockSize bytes at downloadOffset and advances
                    // both offsets by the returned length (UBound + 1). E.g. a 2,000,000-byte file
                    // read in full blocks takes reads of 983040, 983040 and 33920 bytes, each
                    // flushed at once.
                    while (fileSize > offset && downloadID != 0)
                    {
                        buffer = vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(downloadID, readBlockSize, downloadOffset);
                        downloadOffset += Microsoft.VisualBasic.Information.UBound((Array)buffer, 1) + 1;
                        offset += Microsoft.VisualBasic.Information.UBound((Array)buffer, 1) + 1;

                        Response.BinaryWrite((byte[])buffer);
                        Response.Flush();
                    }

                    // Response.End ends the request by raising ThreadAbortException, and the
                    // finally block below still runs.
                    Response.End();
                }
            }
            catch (COMException ex)
            {
                // Only COM errors with extracted code 11 are stored as lastError, which login.aspx
                // shows, before becoming an access exception; all others are rethrown.
                if (ErrorHelper.ExtractMFilesErrorCode(ex.Message) == 11u)
                {
                    Application["lastError"] = ex;
                    WebAccessException.ThrowFromCOMException(ex);
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                // Format, file-not-found and argument errors, raised above for bad or incomplete
                // parameters, are logged as warnings and sent to errorpage.aspx; anything else
                // propagates.
                if (ex is FormatException || ex is FileNotFoundException || ex is ArgumentException)
                {
                    Helper.WriteToApplicationLog(Helper.FormatExceptionDetailsForEventLog(ex, string.Empty, string.Empty), EventLogEntryType.Warning, true, string.Empty);
                    Response.Redirect("~/errorpage.aspx");
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                // If another vault was used, log out from it.
                if (vault != LogicContext.Vault)
                {
                    vault.LogOutSilent();
                }

                // Clear the default session for complicated cases.
                PRIVITORSession defaultSession = (PRIVITORSession)Session["defaultSession"];
                // Teardown happens only when the default session is marked loginRequired and holds
                // a connection with both a vault and an application. The vault is logged out, the
                // application disconnected, the session cleared and abandoned, and the session
                // cookie emptied so the next request starts a new session.
                if (defaultSession != null)
                {
                    bool? loginRequired = defaultSession["loginRequired"] as bool?;
                    CyviRel.Web.Service.Context.Connection.IConnection connection = (CyviRel.Web.Service.Context.Connection.IConnection)defaultSession["Connection"];
                    if (loginRequired.HasValue && loginRequired.Value && connection != null && connection.Vault != null && connection.Application != null)
                    {
                        connection.Vault.LogOutSilent();
                        connection.Application.Disconnect();
                        defaultSession.Clear();
                        Session.Abandon();
                        Response.Cookies.Add(new HttpCookie("ASP.NET_SessionId", ""));
                    }
                }
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
        }

        private void Page_Init(object sender, EventArgs e)
        {
            this.InitializeComponent();
        }

        #endregion
    }

    #endregion
}
