/*
 * Handles WOPI lock requests by reading the override header and sending each request to a lock,
 * unlock, refresh or unlock-and-relock handler. Each handler compares the lock value in the
 * request headers with the lock currently stored for the file. The handlers share one shape: read
 * the request lock, fetch the stored lock with GetLock, then either write a mismatch or
 * file-unknown status and return, or change the store and set the item version header followed by
 * the success status. Unlock can also check the file in through the gRPC client before it
 * responds.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using CyviRel;
using DaltaDex.BL.Common;
using DaltaDex.BL.Enums;
using DaltaDex.BL.Models;
using DaltaDex.Helpers;
using System;

namespace DaltaDex.BL.Services
{
    public class LockService : BaseService
    {
        #region Variable

        /// <summary>
        /// Shared by all the static handlers, which mask access tokens with ToPartiallyMasked
        /// before logging them.
        /// </summary>
        private static readonly Microsoft.Extensions.Logging.ILogger log = Logging.CreateLogger("LockService");

        #endregion

        #region Functions
        public static void HandleLock(WOPIRequest request)
        {
            switch (Utilities.GetRequestHeaderValue(Headers.Override, request.HttpContextObject))
            {
                case LockTypes.LOCK:
                    // A LOCK that carries an old-lock header is an unlock-and-relock: with old
                    // lock "A" and lock "B", a stored "A" is replaced by "B".
                    if (Utilities.GetRequestHeaderValue(Headers.OldLock, request.HttpContextObject) != null)
                    {
                        UnlockAndRelock(request);
                    }
                    else
                    {
                        Lock(request);
                    }

                    break;
                case LockTypes.UNLOCK:
                    UnLock(request);
                    break;
                case LockTypes.GET_LOCK:
                    log.LogInformation($"<HandleLock> <GET_LOCK> <Not Implemented> <Access Token> : <{request.AccessToken.ToPartiallyMasked()}>");
                    break;
                case LockTypes.REFRESH_LOCK:
                    RefreshLock(request);
                    break;
                case LockTypes.PUT_RELATIVE:
                    // PUT_RELATIVE is answered as unsupported instead of being processed.
                    ReturnUnsupported(request.HttpContextObject);
                    break;
                default:
                    log.LogInformation($"<HandleLock> <Invalid Lock Request> <Access Token> : <{request.AccessToken.ToPartiallyMasked()}>");
                    break;
            }
        }

        /// <summary>
        /// Takes the lock only when none is stored. If the stored lock equals the requested one,
        /// the store is left untouched and the call still succeeds, so repeating a LOCK with the
        /// same value does no harm. For example, stored "A" with request "A" succeeds, while stored
        /// "A" with request "B" gives a mismatch reporting "A" and the reason "Already Locked...".
        /// </summary>
        private static void Lock(WOPIRequest request)
        {
            var lockFromRequest = Utilities.GetRequestHeaderValue(Headers.Lock, request.HttpContextObject);
            log.LogInformation($"<HandleLockRequest> <LOCK> <lock from request> : <{lockFromRequest}>");
            var lockFromStore = GetLock(request);

            if (string.IsNullOrEmpty(lockFromStore))
            {
                SetLock(request, lockFromRequest);
            }
            else if (!string.IsNullOrWhiteSpace(lockFromStore) && lockFromStore.Equals(lockFromRequest))
            {
                log.LogInformation($"<HandleLockRequest> <LOCK> : <refresh lock>");
            }
            else
            {
                log.LogInformation($"<HandleLockRequest> <LOCK> : <return lock mismatch (already locked...)>");
                SetLockMismatchStatus(request.HttpContextObject, lockFromStore, "Already Locked...");
                // Returning here skips the version header and success status, so the mismatch
                // status alone is the response.
                return;
            }

            SetItemVersionHeader(request);
            SetSuccessStatus(request.HttpContextObject);
        }

        /// <summary>
        /// Removes the stored lock only when it equals the request's lock. An empty store gives a
        /// mismatch with no current lock, and a different value gives a mismatch reporting the
        /// stored lock.
        /// </summary>
        private static void UnLock(WOPIRequest request)
        {
            var lockFromRequest = Utilities.GetRequestHeaderValue(Headers.Lock, request.HttpContextObject);
            log.LogInformation($"<HandleLockRequest> <UNLOCK> <X-WOPI-Lock header> : <{lockFromRequest}>");
            var lockFromStore = GetLock(request);

            if (!string.IsNullOrEmpty(lockFromStore))
            {
                if (lockFromStore == lockFromRequest)
                {
                    log.LogInformation($"<HandleLockRequest> <UNLOCK> <Removing lock key> <Access Token>: <{request.AccessToken.ToPartiallyMasked()}>, <Lock> : <{lockFromStore}>");
                    RemoveLock(request);
                    // File information is read after the lock is removed. Check-in runs only for
                    // container tokens, or for web clients in edit mode, and never for wopitest
                    // files. Every other successful unlock skips check-in and falls through to the
                    // plain version header and success status at the end.
                    var fileInfo = GetWOPIFileInformation(request);
                    // Do not check-in wopitest file
                    if (fileInfo.Result.Extension != "wopitest" && ((request.AccessTokenType == CyviRel.WOPITokenType.WopicontainerToken) || (request.ClientType == ClientType.Web && request.Mode == WOPIMode.Edit)))
                    {
                        log.LogInformation($"<HandleLockRequest> <UNLOCK> <WOPIFileCheckin> <Access Token>: <{request.AccessToken.ToPartiallyMasked()}>");
                        CyviRelGRPC.Client.WOPIOperationsPublicClient.WOPIFileCheckIn(new WOPIFileCheckInRequest()
                        {
                            Key = request.AccessToken
                        });
                        // Unlike the fall-through path, this version header takes the change time
                        // from the fetched file information.
                        SetItemVersionHeader(request, fileInfo.Result.ChangeTime.ToDateTime()); // ChangeTime is in-UTC format...
                        SetSuccessStatus(request.HttpContextObject);
                        return;
                    }
                }
                else
                {
                    log.LogInformation($"<HandleLockRequest> <UNLOCK> <WOPI lock in header & store did not match>");
                    SetLockMismatchStatus(request.HttpContextObject, lockFromStore);
                    return;
                }

            }
            else
            {
                log.LogInformation($"<HandleLockRequest> <UNLOCK> <file not locked> <Access Token> : <{request.AccessToken.ToPartiallyMasked()}> <not found in Locks.>");
                // No stored lock means the file is not locked, which is reported as a mismatch
                // without a current lock value.
                SetLockMismatchStatus(request.HttpContextObject);
                return;
            }

            SetItemVersionHeader(request);
            SetSuccessStatus(request.HttpContextObject);
        }

        /// <summary>
        /// Succeeds only when a lock is stored and equals the request's lock, and then writes that
        /// same value back through ResetLock. For example, stored "A" with request "A" re-stores
        /// "A", while stored "A" with request "B" is a mismatch reporting "A".
        /// </summary>
        private static void RefreshLock(WOPIRequest request)
        {
            var lockFromRequest = Utilities.GetRequestHeaderValue(Headers.Lock, request.HttpContextObject);
            log.LogInformation($"<HandleLockRequest> <REFRESHLOCK> <lock from request> : <{lockFromRequest}>");
            var lockFromStore = GetLock(request);

            if (string.IsNullOrEmpty(lockFromStore))
            {
                SetLockMismatchStatus(request.HttpContextObject);
                return;
            }

            if (!string.IsNullOrEmpty(lockFromStore) && !lockFromStore.Equals(lockFromRequest))
            {
                SetLockMismatchStatus(request.HttpContextObject, lockFromStore);
                return;
            }

            if (!string.IsNullOrEmpty(lockFromStore))
            {
                ResetLock(request, lockFromStore);
            }

            SetItemVersionHeader(request);
            SetSuccessStatus(request.HttpContextObject);
        }

        /// <summary>
        /// Swaps locks in one request: the stored lock must equal the old-lock header, and it is
        /// then replaced with the value of the lock header.
        /// </summary>
        private static void UnlockAndRelock(WOPIRequest request)
        {

            var lockFromRequest = Utilities.GetRequestHeaderValue(Headers.Lock, request.HttpContextObject);
            var oldLockFromRequest = Utilities.GetRequestHeaderValue(Headers.OldLock, request.HttpContextObject);

            log.LogInformation($"<HandleLockRequest> <UNLOCKANDRELOCK> <Access token> : <{request.AccessToken.ToPartiallyMasked()}>");
            log.LogInformation($"<HandleLockRequest> <UNLOCKANDRELOCK> <OldLock> : <{oldLockFromRequest}>");
            log.LogInformation($"<HandleLockRequest> <UNLOCKANDRELOCK> <NewLock> : <{lockFromRequest}>");

            var lockFromStore = GetLock(request);

            if (!string.IsNullOrEmpty(lockFromStore))
            {
                if (string.Equals(lockFromStore, oldLockFromRequest))
                {
                    log.LogInformation($"<HandleLockRequest> <UNLOCKANDRELOCK> : <replace existing lock>  <Access Token>: <{request.AccessToken.ToPartiallyMasked()}>, <new Lock> : <{lockFromRequest}>");
                    ResetLock(request, lockFromRequest);
                }
                else
                {
                    SetLockMismatchStatus(request.HttpContextObject, lockFromStore);
                    return;
                }
            }
            else
            {
                // An empty store gives a file-unknown status here, whereas UnLock and RefreshLock
                // answer a missing lock with a mismatch.
                log.LogInformation($"<HandleLockRequest> <UNLOCKANDRELOCK> : <file unknown>");
                SetFileUnknownStatus(request.HttpContextObject);
                return;
            }

            // Reached only after the lock has been replaced.
            SetItemVersionHeader(request);
            SetSuccessStatus(request.HttpContextObject);
        }

        #endregion
    }
}
