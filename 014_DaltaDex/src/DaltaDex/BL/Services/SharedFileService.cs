/*
 * Serves WOPI operations on a shared file through a gRPC client. GetSharedFileInfo maps the
 * backend's file record and the request's user and mode into a FileInformation. DownloadSharedFile
 * opens a download session, streams the file to the HTTP response in blocks of at most 500 KB,
 * then sends a final one-byte read at the end offset. PutFile checks the stored lock against the
 * request's lock header and either rejects the write or uploads the body in 1 MB blocks through a
 * session that is committed in a finally block. Each private helper passes the request's access
 * token as the WOPI session key.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using static System.Net.Mime.MediaTypeNames;
using System.Xml.Linq;
using Newtonsoft.Json;
using DaltaDex.BL.Enums;
using DaltaDex.BL.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using static System.Collections.Specialized.BitVector32;
using Microsoft.Extensions.Primitives;
using Google.Protobuf.WellKnownTypes;
using System.Web;
using Grpc.Core;
using DaltaDex.Helpers;
using Microsoft.AspNetCore.Mvc;
using System.Xml.Schema;

namespace DaltaDex.BL.Services
{
    public class SharedFileService : BaseService
    {
        private static readonly ILogger log = Logging.CreateLogger("SharedFileService");

        public static FileInformation GetSharedFileInfo(WOPIRequest request)
        {
            var fileInfo = new FileInformation();
            var fileInfoResponse = GetWOPIFileInformation(request);
            // The dot is added here, so Title 'report' with Extension 'docx' gives '.docx' and
            // 'report.docx'.
            fileInfo.FileExtension = "." + fileInfoResponse.Result.Extension;
            fileInfo.BaseFileName = fileInfoResponse.Result.Title + fileInfo.FileExtension;
            // Version is the change time in milliseconds since 1970-01-01, written as text, so it
            // changes whenever the change time does. For example, one second after the epoch gives
            // '1000'; a fractional part can appear.
            fileInfo.Version = (fileInfoResponse.Result.ChangeTime.ToDateTime() - new DateTime(1970, 1, 1)).TotalMilliseconds.ToString();
            fileInfo.Size = fileInfoResponse.Result.LogicalSize;
            
            //Add license check
            if (string.IsNullOrEmpty(request.HostUrl))
            {
                fileInfo.LicenseCheckForEditIsEnabled = false;
            }
            else
            {
                fileInfo.LicenseCheckForEditIsEnabled = true;
                fileInfo.HostEditUrl = request.HostUrl;
            }
            fileInfo.IsEduUser = false;

            var userId = request.UserId.ToString();
            // Owner and user are both set to the requesting user's id, so the file appears owned
            // by whoever opens it.
            fileInfo.OwnerId = userId;
            fileInfo.UserId = userId;
            fileInfo.UserFriendlyName = request.UserName;

            // Writing needs a non-read mode and the CanEdit permission together. The lock, update,
            // write and read-only flags all follow this one value, so a read-mode request gets
            // SupportsLocks false and ReadOnly true.
            var userCanWrite = request.Mode != WOPIMode.Read && request.CanEdit;
            fileInfo.SupportsLocks = userCanWrite;
            fileInfo.SupportsUpdate = userCanWrite;
            fileInfo.UserCanWrite = userCanWrite;
            fileInfo.ReadOnly = !userCanWrite;
            // Ecosystem support is always advertised and relative writes are always refused,
            // whatever the mode.
            fileInfo.SupportsEcosystem = true;
            fileInfo.UserCanNotWriteRelative = true;

            fileInfo.PostMessageOrigin = request.MainAppURL;
            // Only co-authoring mode asks for edit notifications; in every other mode the flag
            // keeps its default of false.
            if (request.Mode == WOPIMode.CoAuthoring)
            {
                fileInfo.EditNotificationPostMessage = true;
            }

            log.LogInformation($"<GetSharedFileInfo> <fileInfoResponse> <" + JsonConvert.SerializeObject(fileInfo) + ">");
            return fileInfo;
        }

        /// <summary>
        /// Opens a download session for the token. The reply carries the download id and file size
        /// that DownloadSharedFile loops on.
        /// </summary>
        private static CyviRel.WOPIDownloadFile_BeginResponse downloadSharedFileInfo(string accesssToken)
        {
            var request = new CyviRel.WOPIDownloadFile_BeginRequest();
            request.WopiUserSessionKey = accesssToken;
            CyviRel.WOPIDownloadFile_BeginResponse response = new CyviRel.WOPIDownloadFile_BeginResponse();

            response = DaltaDex.BL.Common.CyviRelGRPC.Client.WOPIOperationsPublicClient.WOPIDownloadFile_Begin(request);
            return response;
        }

        /// <summary>
        /// Reads one block of up to blockSize bytes starting at offset from an open download. The
        /// caller advances offset by the bytes actually returned.
        /// </summary>
        private static CyviRel.WOPIDownloadFile_ReadBlockResponse downloadSharedFileBlock (int downloadId, 
            uint blockSize, long offset, string accesssToken)
        {
            var request = new CyviRel.WOPIDownloadFile_ReadBlockRequest();
            request.WopiUserSessionKey = accesssToken;
            request.DownloadId = downloadId;
            request.BlockSize = blockSize;
            request.Offset = offset;

            CyviRel.WOPIDownloadFile_ReadBlockResponse response = new CyviRel.WOPIDownloadFile_ReadBlockResponse();

            response = DaltaDex.BL.Common.CyviRelGRPC.Client.WOPIOperationsPublicClient.WOPIDownloadFile_ReadBlock(request);
            return response;
        }

        public static void DownloadSharedFile(WOPIRequest request)
        {
            try
            {
                log.LogInformation($"<DownloadSharedFile> <AccessToken> : <{request.AccessToken.ToPartiallyMasked()}> , <fileData> : <{request.FileData}> , <vault> : <{request.VaultGUID}>");
                var fileInfo = downloadSharedFileInfo(request.AccessToken);
                log.LogInformation($"<DownloadSharedFile> <fileInfo> : <{JsonConvert.SerializeObject(fileInfo)}>");

                // A download id of zero or less means no session was opened. The response body is
                // then completed with nothing written and no Content-Length set.
                if (fileInfo.DownloadId > 0)
                {
                    long offset = 0;
                    long remainingBytes = fileInfo.FileSize;
                    // Content-Length comes from the backend's file size and is set before any body
                    // byte is written, because headers can no longer change once the body starts.
                    request.HttpContextObject.Response.Headers.Append("Content-Length", remainingBytes.ToString());

                    // Set X-WOPI-ItemVersion header to current file version
                    SetItemVersionHeader(request);

                    // The loop ends once offset reaches the file size. Offset advances by the
                    // length of the data returned, not by the size requested.
                    while (fileInfo.FileSize - offset > 0)
                    {
                        var remainingBytesForRequest = fileInfo.FileSize - offset;

                        uint blockSize = 512000; // 500 KB - Default
                        // For example, 1,300,000 bytes left asks for 512,000 and 200,000 left asks
                        // for 200,000. A remainder of int.MaxValue or more keeps the 512,000
                        // default.
                        if (remainingBytesForRequest < int.MaxValue && remainingBytesForRequest > 0)
                        {
                            blockSize = Math.Min(512000, (uint)remainingBytesForRequest);
                        }

                        CyviRel.WOPIDownloadFile_ReadBlockResponse bts = downloadSharedFileBlock(fileInfo.DownloadId, blockSize, offset, request.AccessToken);
                        byte[] contents = bts.Data.ToByteArray();

                        request.HttpContextObject.Response.BodyWriter.AsStream().WriteAsync(contents, 0, contents.Length);
                        request.HttpContextObject.Response.BodyWriter.AsStream().FlushAsync();

                        offset += contents.Length;
                    }
                    // Mark download complete
                    downloadSharedFileBlock(fileInfo.DownloadId, 1, offset, request.AccessToken);

                    log.LogInformation($"<DownloadSharedFile> <downloadSharedFileBlock completed> <AccessToken> : {request.AccessToken.ToPartiallyMasked()}");
                    request.HttpContextObject.Response.BodyWriter.CompleteAsync();
                }
                else
                {
                    request.HttpContextObject.Response.BodyWriter.CompleteAsync();
                }
            }
            catch (Exception)
            {
                // When the client has aborted, the cancellation exception replaces the original
                // error; otherwise the original exception is rethrown with its stack intact.
                request.HttpContextObject.RequestAborted.ThrowIfCancellationRequested();
                throw;
            }
        }

        /// <summary>
        /// Sends one block to an upload session and returns the backend's reply, whose UploadId the
        /// caller keeps for the next block.
        /// </summary>
        private static CyviRel.WOPIUploadFileResponse uploadSharedFileBlock(int uploadId, long totalFileSize, long offset, Google.Protobuf.ByteString data, string accesssToken)
        {
            var request = new CyviRel.WOPIUploadFileRequest();
            request.WopiUserSessionKey = accesssToken;
            request.UploadId = uploadId;
            request.TotalSizeInBytes = totalFileSize;
            request.Offset = offset;
            request.Data = data;
            CyviRel.WOPIUploadFileResponse response = new CyviRel.WOPIUploadFileResponse();

            response = DaltaDex.BL.Common.CyviRelGRPC.Client.WOPIOperationsPublicClient.WOPIUploadFile(request);
            return response;
        }
        private static CyviRel.WOPIUploadFileCommitResponse uploadSharedFileCommit(int uploadId, string accesssToken)
        {
            // Finalises the upload identified by uploadId, with both digest fields left at zero.
            var rr = new CyviRel.WOPIUploadFileCommitResponse();

            var request = new CyviRel.WOPIUploadFileCommitRequest();
            request.WopiUserSessionKey = accesssToken;
            request.UploadId = uploadId;
            request.LowDigest = 0;
            request.HighDigest = 0;
            rr = DaltaDex.BL.Common.CyviRelGRPC.Client.WOPIOperationsPublicClient.WOPIUploadFileCommit(request);
            log.LogInformation($"<uploadSharedFile> <uploadSharedFileCommit completed> <AccessToken> : {accesssToken.ToPartiallyMasked()}");
            return rr;
        }
        private static void UploadSharedFile (WOPIRequest request)
        {
            int uploadId = 0;
            long totalFileSize = 0; // 0 means unknown at this point
            long offset = 0;


            try
            {
                // A missing Content-Length becomes 0. In that case no block is sent, and only the
                // session open and its commit happen.
                totalFileSize = request.HttpContextObject.Request.ContentLength.GetValueOrDefault();
                Google.Protobuf.ByteString data = Google.Protobuf.ByteString.Empty;
                // Upload id 0 with offset 0 and empty data opens the session, and the returned id
                // is used for the blocks that follow.
                CyviRel.WOPIUploadFileResponse response = uploadSharedFileBlock(0, 0, 0, data, request.AccessToken);
                uploadId = response.UploadId;

                // Blocks are at most 1,048,576 bytes. For example, a 2,500,000-byte body goes as
                // 1,048,576, 1,048,576 and 402,848 bytes at offsets 0, 1,048,576 and 2,097,152.
                long maxMbPerRequest = 1 * 1024 * 1024;
                long remainingBytes = totalFileSize;

                int whileLoop = 0;
                var stream = request.HttpContextObject.Request.BodyReader.AsStream();
                // Disposing the BinaryReader at the end of the using block also disposes the body
                // stream.
                using(var reader = new BinaryReader(stream))
                {
                    while (remainingBytes > 0)
                    {
                        long nextBlockSize = remainingBytes > maxMbPerRequest ? maxMbPerRequest : remainingBytes;

                        //uploadId, totalFileSize, offset, data
                        Byte[] content = new Byte[nextBlockSize];
                        content = reader.ReadBytes((int)nextBlockSize);

                        data = Google.Protobuf.ByteString.CopyFrom(content);
                        CyviRel.WOPIUploadFileResponse rsp = uploadSharedFileBlock(uploadId, totalFileSize, offset, data, request.AccessToken);
                        // The id from each block reply replaces the current one, so the commit
                        // uses whatever id the backend returned last.
                        uploadId = rsp.UploadId;


                        offset = offset + nextBlockSize;
                        remainingBytes = remainingBytes - nextBlockSize;
                        whileLoop += 1;
                    }
                }
            }
            finally
            {
                // The finally commits any session that was opened, even after a block upload
                // threw, and skips the commit when no id was obtained.
                if(uploadId != 0) 
                {
                    CyviRel.WOPIUploadFileCommitResponse response = uploadSharedFileCommit(uploadId, request.AccessToken);
                }
                
            }
        }
        /// <summary>
        /// Decides by lock state. With no stored lock and a non-empty body, it writes unless the
        /// backend reports a non-empty file, in which case it answers lock mismatch with an empty
        /// lock. With no stored lock and no body, it answers file unknown. A stored lock that
        /// differs from the request's lock gets lock mismatch with the stored value. A matching
        /// lock uploads the body and sets the item version header.
        /// </summary>
        public static void PutFile(WOPIRequest request)
        {
            // Verify if file is in a checked-in
            // Because "WOPI STATE" will be in lock state, when sometime a file is checked-out 
            // Then request coming to service of PutFile, and its having (contentLength = 0), then we considered it as fileUnknow
            CyviRel.GetWOPIFileInfoResponse wlentry = GetWOPIFileInformation(request);

            string inputLockValue = Utilities.GetRequestHeaderValue(Common.Headers.Lock, request.HttpContextObject);
            log.LogInformation($"<PutFile> <lock value in request header> : <{inputLockValue}>");
            
            string existingLockValue = GetLock(request);
            if(string.IsNullOrEmpty(existingLockValue))
            {
                if(request.HttpContextObject.Request.ContentLength>0)
                {
                    log.LogInformation($"<PutFile> <lock mismatch> , <content length non-zero> : <{request.HttpContextObject.Request.ContentLength}>");
                        
                    if (wlentry!=null)
                    {
                        if (wlentry.Result.LogicalSize > 0) 
                        {
                            log.LogInformation($"<PutFile> <lock mismatch> , <target file non-zero> : <{wlentry.Result.LogicalSize}>");
                            // Set lock mismatch
                            SetLockMismatchStatus(request.HttpContextObject, String.Empty);
                            return;
                        }
                    }

                    // Target file is empty: write the content without a lock
                    UploadSharedFile(request);

                    // Set X-WOPI-ItemVersion header to current file version
                    SetItemVersionHeader(request);
                    return;
                }
            }
            // No existing lock on the file => file unknown

            if (string.IsNullOrEmpty(existingLockValue))
            {
                log.LogInformation($"<PutFile> <file unknown>");
                SetFileUnknownStatus(request.HttpContextObject);
                return;
            }

            // The comparison is ordinal and case-sensitive, so 'ABC' and 'abc' count as different
            // locks.
            if (!string.IsNullOrEmpty(existingLockValue) && !existingLockValue.Equals(inputLockValue))
            {
                log.LogInformation($"<PutFile> <lock mismatch, existing lock value> : <{existingLockValue}>");
                SetLockMismatchStatus(request.HttpContextObject, existingLockValue);
                return;
            }

            log.LogInformation($"<PutFile> <content length zero>");
            
            // Reached only when a stored lock exists and equals the request's lock exactly.
            UploadSharedFile(request);

            // Set X-WOPI-ItemVersion header to current file version
            SetItemVersionHeader(request);
        }
    }
}
