/*
 * Moves package directories between a local directory and an Azure Blob Storage container,
 * offering both whole-directory and per-file transport. The constructor parses the access string
 * into folder prefixes and a container reference. Downloads pick package subdirectories that have
 * a ready blob and no ignore blob, fetch their content concurrently through a per-call
 * SemaphoreSlim, and fetch the ready files last. Uploads go under the last configured folder, and
 * FinalizeDirectoryUpload then adds the ready file and a "$$$.$$$" blob. One
 * CancellationTokenSource, made in the constructor and never replaced, is shared by the transfer
 * and deletion paths: Cancel and any transfer that runs out of retries both trip it, and
 * UserCancelled tells HandleFaults which of the two happened.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;

using CyviRel.DataTransport.Interface;
using CyviRel.Win32Api.IO;

namespace CyviRel.DataTransport.BlobStorage
{
	/// <summary>
	/// Public operations block until their transfers end: transfer tasks are waited on with
	/// Task.WaitAll under the shared token, or through Task.Run(...).Result.
	/// </summary>
	public class BlobStoragePlugin : IDirectoryTransport, IFileTransport
	{
		/// <summary>
		/// Attempts per root folder in RemoveExternalDirectory before a missing ready blob is
		/// reported as a failure.
		/// </summary>
		private const int BlobDirectoryDeletionAttempts = 6;
		/// <summary>
		/// Sleep between polls of the deletion loop, so cancellation is noticed within about 200 ms
		/// while the interval below runs out.
		/// </summary>
		private const int TokenMonitoringIntervalMillis = 200;

		/// <summary>
		/// Minimum gap between two deletion attempts on the same root folder; with 6 attempts the
		/// loop can wait roughly 25 seconds per folder.
		/// </summary>
		private const int BlobDirectoryDeletionAttemptIntervalSeconds = 5;

		/// <summary>
		/// Expects the folder parameter as the first ';' part, followed by an AuthType part, e.g.
		/// "FolderNames=in-a:in-b;AuthType=SA;AccountName=n;AccountKey=k;ContainerName=c;DefaultEndpointsProtocol=https".
		/// The folder part and its ';' are cut out, the rest is split on ';', and the first
		/// remaining part picks the auth branch. A null localDirectory throws at TrimEnd before any
		/// of this.
		/// </summary>
		public BlobStoragePlugin(string localDirectory, string blobAccessInformation)
		{
			this.PluginOptions = new BlobStoragePluginOptions();
			// Kept without the \\?\ prefix, for error messages and for naming the blob tree
			// removed on upload rollback.
			this.PluginOptions.PrintableLocalDirectory = localDirectory.TrimEnd('\\');
			// Prepend the local directory with \\?\ for long Windows paths to work with the plugin
			this.PluginOptions.LocalDirectory = FileApiWrapper.PrependLongPathIdentifier(localDirectory.TrimEnd('\\'));
			// Created once; after it is cancelled it stays cancelled for this instance, so later
			// calls see IsCancellationRequested as true.
			this.CancelTokenSource = new CancellationTokenSource();
			this.UserCancelled = false;

			var folders = this.ResolveLocalBlobFolders(blobAccessInformation);
			this.BlobLocalFolders = folders.Item2;
			
			string parametersPartToRemove = folders.Item1;
			// Replace drops every occurrence of the folder part plus ';'. If the folder part is
			// not followed by ';', nothing is removed, the first part stays the folder parameter,
			// and the constructor ends in NotImplementedException.
			var blobAccessInformationParts = blobAccessInformation.Replace(parametersPartToRemove + ";", "").Split(';');

			if (blobAccessInformationParts.First().Equals("AuthType=SA", StringComparison.InvariantCultureIgnoreCase))
			{
				// Parts are matched with Contains, so the first part holding the key text wins
				// wherever that text appears. A missing AccountName, AccountKey or ContainerName
				// leaves null, and the Replace on it inside the try below throws, which surfaces
				// as ArgumentException.
				var blobAccountName = blobAccessInformationParts
					.FirstOrDefault(part => part.Contains("AccountName="));

				var blobAccountKey = blobAccessInformationParts
					.FirstOrDefault(part => part.Contains("AccountKey="));

				var blobContainerName = blobAccessInformationParts
					.FirstOrDefault(part => part.Contains("ContainerName="));

				var protocolForBlobConnection = blobAccessInformationParts
					.FirstOrDefault(part => part.Contains("DefaultEndpointsProtocol="));

				bool useHttps = false;

				// Only an explicit https value, in any letter case, turns on HTTPS; http or any
				// other value keeps plain HTTP.
				if (protocolForBlobConnection.Replace("DefaultEndpointsProtocol=", "").Equals("https", StringComparison.InvariantCultureIgnoreCase))
				{
					useHttps = true;
				}

				try
				{
					var storageCredentials = new StorageCredentials(
							blobAccountName.Replace("AccountName=", ""),
							blobAccountKey.Replace("AccountKey=", ""));

					// CloudStorageAccount builds the account's default endpoints from the
					// credentials' account name and the chosen scheme.
					var blobAccount = new CloudStorageAccount(storageCredentials, useHttps);

					// The container URI is the endpoint's string form with the container name
					// appended directly.
					this.PluginOptions.Container =
						new CloudBlobContainer(
							new Uri(blobAccount.BlobEndpoint.ToString()
								+ blobContainerName.Replace("ContainerName=", "")),
							storageCredentials);
				}
				catch (Exception e)
				{
					// Any failure while building the credentials or URIs, including a missing
					// part, is rethrown as ArgumentException with the original as inner exception.
					throw new System.ArgumentException("The given option string does not contain a valid connection string.", e);
				}
			}
			else if (blobAccessInformationParts.First().Equals("AuthType=C", StringComparison.InvariantCultureIgnoreCase))
			{
				// Try to decrypt the access string.
				string exchangeString;
				// The last ';' part is first tried as Base64 ciphertext of the container URI. Any
				// exception on the way, from Base64 decoding, decryption or char conversion, sends
				// control to the catch, which takes the part as a plain URI.
				try
				{
					byte[] encryptedDataBytes = Convert.FromBase64String(blobAccessInformationParts.Last());

					MemoryStream memoryStream = new MemoryStream();
					string saltValue = "PASSWORD_PLACEHOLDER";
					byte[] saltValueBytes = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

					// Key and IV are derived from the two fixed values above. The 32-byte key must
					// be read before the 16-byte IV, because each GetBytes call continues the same
					// derived byte stream.
					PasswordDeriveBytes passwordDeriveBytes = new PasswordDeriveBytes(saltValue, saltValueBytes);
					byte[] key = passwordDeriveBytes.GetBytes(32);
					byte[] vector = passwordDeriveBytes.GetBytes(16);

					// A 32-byte key gives a 256-bit Rijndael key; the mode and padding are the
					// library defaults, CBC with PKCS7.
					Rijndael rijndael = Rijndael.Create();
					rijndael.Key = key;
					rijndael.IV = vector;

					// In write mode the decryptor pushes plaintext into memoryStream. Close
					// flushes the final block and strips the padding, so ToArray must come after
					// it; ToArray still works on the closed MemoryStream.
					CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndael.CreateDecryptor(), CryptoStreamMode.Write);
					cryptoStream.Write(encryptedDataBytes, 0, encryptedDataBytes.Length);
					cryptoStream.Close();
					byte[] revertedBuffer = memoryStream.ToArray();
					// The plaintext is read as UTF-16 code units, two bytes per char: 20 bytes
					// give 10 chars. An odd byte count leaves the char array one byte short, so
					// BlockCopy throws and the catch falls back to the raw text.
					char[] chars = new char[revertedBuffer.Length / 2];
					Buffer.BlockCopy(revertedBuffer, 0, chars, 0, revertedBuffer.Length);

					exchangeString = new string(chars);
				}
				catch
				{
					// If not, it was not encrypted at all.
					exchangeString = blobAccessInformationParts.Last();
				}

				Uri uriResult;

				// Whatever its source, the result must be an absolute http or https URI.
				if (!Uri.TryCreate(exchangeString, UriKind.Absolute, out uriResult) || (uriResult.Scheme != Uri.UriSchemeHttp && uriResult.Scheme != Uri.UriSchemeHttps))
				{
					throw new System.ArgumentException("The given option string does not contain a valid HTTP(S) URI to BLOB Storage.");
				}
				else
				{
					// No separate credentials are passed, so any access rights must come from the
					// URI itself.
					this.PluginOptions.Container = new CloudBlobContainer(new Uri(exchangeString));
				}
			}
			else
			{
				// Any AuthType other than SA or C, compared without case, is rejected.
				throw new System.NotImplementedException(string.Format("The given BLOB Storage access type \"{0}\" is not supported.", blobAccessInformationParts.First()));
			}
		}

		/// <summary>
		/// Passed through from the options object.
		/// </summary>
		public uint OptimalFileSplitSizeInMB
		{
			get
			{
				return this.PluginOptions.OptimalFileSplitSizeInMB;
			}
		}

		/// <summary>
		/// Uses a fresh TransportOptions with its default values.
		/// </summary>
		public IEnumerable<string> DownloadDirectories()
		{
			return this.DownloadDirectories(new TransportOptions());
		}

		/// <summary>
		/// ValidateAndGetBlobFolders throws unless at least one configured folder holds blobs. The
		/// names from each such folder are appended in configured order, and duplicates across
		/// folders are not removed.
		/// </summary>
		public IEnumerable<string> DownloadDirectories(TransportOptions options)
		{
			var foldersToCheck = this.ValidateAndGetBlobFolders();
			var result = new List<string>();
			foreach (var localBlobFolder in foldersToCheck)
			{
				result.AddRange(this.DownloadDirectoriesOfBlobFolder(options, localBlobFolder, null));
			}

			return result;
		}

		/// <summary>
		/// Runs in three phases. First it chooses up to MaximumDirectoriesToFetch package
		/// subdirectories of the folder. Then it starts concurrent downloads of their content. Only
		/// after every content task has finished does it download the buffered ready blobs one by
		/// one, so the ready file appears locally last. Returns the chosen directory names relative
		/// to the folder, e.g. "in-a/pkg1/" gives "pkg1". On any exception it logs, prunes empty
		/// local subdirectories and rethrows.
		/// </summary>
		private IEnumerable<string> DownloadDirectoriesOfBlobFolder(TransportOptions options, string localBlobFolder, HashSet<string> acceptedFilesCBN)
		{
			SemaphoreSlim maxConcurrentDownloads;
			try
			{
				// A new semaphore per call caps concurrent transfers for this call only.
				maxConcurrentDownloads = this.SetParallelism();

				// Start all downloads.
				var filesToDownload = new List<Task<TransferResult>>();
				var localFiles = new List<string>();
				var blobsBuffer = new List<CloudBlockBlob>();
				var result = new List<string>();

				var rootDirectory = this.PluginOptions.Container.GetDirectoryReference(localBlobFolder);
				// Non-flat listing returns only the first level of virtual directories under the
				// folder, each as a CloudBlobDirectory.
				var blobDirectories = rootDirectory.ListBlobs(false, BlobListingDetails.None, this.PluginOptions.BlobOptionsForListing).OfType<CloudBlobDirectory>();
				
				var registerId = Guid.Empty;
				// The importer id is the text after the last '_' of IgnoreFileName, e.g.
				// "Imported_{GUID}" gives the GUID. If that text is not a GUID, nothing is
				// registered and the list stays empty, so cleanup then needs only the minimum
				// storage time to pass.
				var registeredImporters = new List<Guid>();

				// Add or update this importer in the registeredImporters.txt for time-based cleanup purposes
				if (Guid.TryParse(options.IgnoreFileName.Split('_').LastOrDefault(), out registerId))
				{
					// RegisteredImporters.txt lies at the folder root, beside the package
					// directories.
					registeredImporters = this.ReadAndUpdateRegisteredImporters(rootDirectory.Prefix + "RegisteredImporters.txt", registerId, options.VaultName);
				}

				var selectedDirectories = new List<CloudBlobDirectory>();

				foreach (var directory in blobDirectories)
				{
					// The cap counts selected directories only; skipped directories do not use it
					// up.
					if (selectedDirectories.Count >= this.PluginOptions.MaximumDirectoriesToFetch)
						break;

					// Flat listing with a prefix matches any blob whose name starts with the
					// directory prefix plus ReadyFileName, so "Ready" also matches "Ready.txt".
					// The listing carries blob properties, which CheckAndPerformCleanup reads for
					// LastModified.
					CloudBlockBlob readyFileBlob = this.PluginOptions.Container.ListBlobs(directory.Prefix + options.ReadyFileName, true, BlobListingDetails.None, this.PluginOptions.BlobOptionsForListing).OfType<CloudBlockBlob>().FirstOrDefault();

					// With the ready check off, every directory passes. A directory with an ignore
					// blob is skipped; if it also has a ready blob, it goes to
					// CheckAndPerformCleanup, which may delete it from the container.
					if (!options.CheckReadyFileExistence || readyFileBlob != null)
					{
						// Check ignore files before fetching the directory from Azure
						if (!options.CheckIgnoreFileExistence || !this.PluginOptions.Container.ListBlobs(directory.Prefix + options.IgnoreFileName, true, BlobListingDetails.None, this.PluginOptions.BlobOptionsForListing).Any())
						{
							selectedDirectories.Add(directory);
							var directoryName = directory.Prefix.TrimEnd('/');
							// Replace removes the folder text wherever it occurs: prefix
							// "in-a/pkg1/" trims to "in-a/pkg1", which yields "pkg1".
							result.Add(directoryName.Replace(localBlobFolder, ""));
						}
						else if (readyFileBlob != null)
						{
							// If an ignore file for another system is found, it's time to check whether all registered systems have imported the package.
							this.CheckAndPerformCleanup(readyFileBlob, registeredImporters, directory);
						}
					}
				}

				this.LogMessageIfDebugEnabled(string.Format("Found {0} directories to download.", selectedDirectories.Count));

				// With nothing to fetch, the method returns before touching the local directory.
				if (selectedDirectories.Count == 0)
				{
					return new List<string>();
				}

				foreach (CloudBlobDirectory directory in selectedDirectories)
				{
					this.LogMessageIfDebugEnabled(string.Format("Processing directory: {0}", directory.Prefix));

					// Flat listing walks every blob below the package directory, including nested
					// virtual folders.
					foreach (IListBlobItem item in directory.ListBlobs(true, BlobListingDetails.None, this.PluginOptions.BlobOptionsForListing))
					{
						string localFilePath;
						// Every blob in a package is expected to be a block blob; any other kind
						// makes this cast throw, and the whole call fails.
						CloudBlockBlob blob = (CloudBlockBlob)item;

						// This break leaves only the blob loop; the check after that loop stops
						// the directory loop.
						if (this.CancelTokenSource.IsCancellationRequested)
						{
							break;
						}

						string name = blob.Name;

						// The "$$$.$$$" blob that FinalizeDirectoryUpload writes is never
						// downloaded.
						if (name.Contains("$$$.$$$"))
						{
							continue;
						}

						if (!String.IsNullOrWhiteSpace(options.TransportFileMask))
						{
							// The wildcard mask becomes a regex: "*.pdf" turns into ".*[.]pdf".
							// The pattern is not anchored, so IsMatch succeeds anywhere in the
							// name; it also matches "a.pdf.bak".
							Regex transportFilePattern = new Regex(options.TransportFileMask.Replace(".", "[.]").Replace("*", ".*").Replace("?", "."));
							// The mask is tested against the last '/' segment only, not against
							// the whole path.
							string fileName = name.Split('/').Last();

							if (!transportFilePattern.IsMatch(fileName))
							{
								continue;
							}
						}

						// Ready blobs are held back and fetched after all content, once the waits
						// below have passed.
						if (options.CheckReadyFileExistence && name.Contains(options.ReadyFileName))
						{
							blobsBuffer.Add(blob);
						}
						else if (!string.IsNullOrEmpty(options.FailureFileName) && name.Contains(options.FailureFileName))
						{
							// Blobs whose name contains FailureFileName are removed from the
							// container rather than downloaded.
							blob.DeleteIfExists();
						}
						else
						{
							// The path is recorded before the skip test and before the download
							// starts, so on failure DeleteLocalFiles also removes files that were
							// kept because their size matched.
							localFilePath = this.GetLocalPathForBlobDownload(localBlobFolder, blob);
							localFiles.Add(localFilePath);
							FileApiWrapper.CreateDirectory(FileApiWrapper.GetDirectoryName(localFilePath).TrimEnd('\\'));

							if (this.CancelTokenSource.IsCancellationRequested)
							{
								break;
							}

							// Skip an existing file if file sizes match.
							var INVALID_HANDLE_VALUE = new IntPtr(-1);
							// Only length is compared, so a local file of equal size but different
							// content stays as it is. FetchAttributes makes one request per
							// existing local file to read Properties.Length.
							bool fileSkipAllowed = false;
							var findingFileData = new FileApi.WIN32_FIND_DATA();
							var findFileResult = FileApi.FindFirstFileW(localFilePath, ref findingFileData);
							if (!findFileResult.Equals(INVALID_HANDLE_VALUE))
							{
								blob.FetchAttributes();
								// The Win32 size comes in two 32-bit halves: high 1 and low 16
								// give 4294967312 bytes.
								if (blob.Properties.Length == ((long)findingFileData.nFileSizeHigh << 32) + (long)findingFileData.nFileSizeLow)
								{
									// The file sizes match. Safe to assume the local file exists already.
									fileSkipAllowed = true;
								}
							}

							if (!fileSkipAllowed)
							{
								// localFilePath and blob are declared inside the loop body, so
								// each lambda captures its own values. The task starts at once;
								// the semaphore inside TryBlobTransferWithRetry limits how many
								// actually transfer.
								Task<TransferResult> download = Task.Run(async () =>
								{
									return await this.TryBlobTransferWithRetry(blob, localFilePath, TransferDirection.Downstream, this.PluginOptions.MaximumTransferRetries, maxConcurrentDownloads);
								});

								if (download != null)
								{
									filesToDownload.Add(download);
								}
							}
						}
					}

					if (this.CancelTokenSource.IsCancellationRequested)
					{
						break;
					}
				}

				try
				{
					this.LogMessageIfDebugEnabled(string.Format("Waiting for all downloads to complete."));
					Task[] allTasks = filesToDownload.ToArray();
					// WaitAll throws OperationCanceledException as soon as the shared token is
					// cancelled, or AggregateException if a task faulted. The finally block runs
					// in both cases and on success.
					Task.WaitAll(allTasks, this.CancelTokenSource.Token);
				}
				finally
				{
					var faulted = filesToDownload.Count(task => task.IsFaulted);
					var cancelled = filesToDownload.Count(task => task.IsCanceled);
					// Result is read only for tasks that ran to completion, so it never blocks. A
					// false TransferSuccessful means retries ran out, and that path has already
					// cancelled the shared token.
					var retryLimitExceeded = filesToDownload.Count(task => task.Status == TaskStatus.RanToCompletion && !task.Result.TransferSuccessful);

					this.LogMessageIfDebugEnabled
						(string.Format("All downloads complete. Faulted: {0}, Cacnelled: {1}, ", faulted, cancelled) +
						 string.Format("Retry limit exceeded: {0}.", retryLimitExceeded));

					// Failure or cancellation always ends in an exception from HandleFaults, so
					// the ready-file phase below runs only when all content arrived.
					if (faulted > 0 || this.CancelTokenSource.IsCancellationRequested)
					{
						if (this.PluginOptions.DeleteFilesAfterFailure)
						{
							// Deletes every recorded path, including files still being written or
							// never started.
							DeleteLocalFiles(localFiles);
						}

						// Inner exceptions are gathered from faulted tasks only; when the cause
						// was exhausted retries, the AggregateException may hold none.
						HandleFaults(filesToDownload.Where(task => task.IsFaulted), "Failed to download all files to local system.");
					}
				}

				// Paths of the ready files written so far, removed again if a later ready blob
				// fails.
				var successfulDownloads = new List<string>();

				// Once we're sure all the files are here we can delete the BLOB ready files.
				foreach (var blob in blobsBuffer)
				{
					// Ready blobs are downloaded one at a time on this thread, with no MD5 check
					// and no retry loop of their own; FileStreamWithRetry gets twice
					// MaximumTransferRetries.
					var destinationPath = GetLocalPathForBlobDownload(localBlobFolder, blob);
					successfulDownloads.Add(destinationPath);
					FileApiWrapper.CreateDirectory(FileApiWrapper.GetDirectoryName(destinationPath).TrimEnd('\\'));

					try
					{
						using (FileStreamWithRetry destinationStream = new FileStreamWithRetry(FileApiWrapper.GetFileHandle(destinationPath, overwrite: true), System.IO.FileAccess.Write, PluginOptions.MaximumTransferRetries * 2))
						{
							this.LogMessageIfDebugEnabled(string.Format("Starting download of BLOB: {0}", blob.Name));
							blob.DownloadToStream(destinationStream, null, this.PluginOptions.BlobOptions);
							this.LogMessageIfDebugEnabled(string.Format("Completed download of BLOB: {0}", blob.Name));
						}
					}
					catch
					{
						// On a ready-file error, every content file and every ready file already
						// written is deleted unless locked. Delete errors are ignored, so the
						// original exception is the one rethrown.
						this.LogMessageIfDebugEnabled(string.Format("Error in download of BLOB: {0}", blob.Name));
						foreach (string localFile in localFiles)
						{
							try
							{
								if (!FileApiWrapper.IsFileLocked(localFile))
								{
									FileApiWrapper.DeleteFile(localFile);
								}
							}
							catch { }
						}

						foreach (string failedFile in successfulDownloads)
						{
							try
							{
								if (!FileApiWrapper.IsFileLocked(failedFile))
								{
									FileApiWrapper.DeleteFile(failedFile);
								}
							}
							catch { }
						}

						throw;
					}
				}

				// Directory names are returned only after the ready files are in place locally.
				return result;
			}
			catch (Exception x)
			{
				// If writing the event log fails too, both exceptions leave together in an
				// AggregateException; otherwise the original is rethrown with its stack trace
				// intact.
				Exception tx = this.CreateEventLogErrorEntryNoThrow(x);

				try
				{
					// Removes empty directory trees left under the local directory by the failed
					// download; the local directory itself is not passed.
					foreach(var dir in FileApiWrapper.GetDirectories(this.PluginOptions.LocalDirectory))
					{
						FileApiWrapper.DeleteDirectoryTreeWhereEmpty(dir);
					}
				}
				catch { }

				if (tx == null)
				{
					throw;
				}
				else
				{
					throw new AggregateException(new Exception[] { x, tx });
				}
			}
		}

		/// <summary>
		/// Marks one downloaded directory with the ignore file, so the directory-selection step
		/// skips it whenever CheckIgnoreFileExistence is set.
		/// </summary>
		public void FinalizeDownload(string ignoreFileName, string directory)
		{
			var directories = new List<string>() { directory };
			this.FinalizeDownload(ignoreFileName, directories);
		}

		public void FinalizeDownload(string ignoreFileName, IEnumerable<string> directories)
		{
			this.UploadMarkerFile(ignoreFileName, directories.ToList());
		}

		/// <summary>
		/// Writes errorFileName into each listed directory through the same marker upload that
		/// FinalizeDownload uses.
		/// </summary>
		public void ReportDownloadFailure(string errorFileName, IEnumerable<string> directories)
		{
			this.UploadMarkerFile(errorFileName, directories.ToList());
		}

		/// <summary>
		/// Looks up directoryName under every folder that holds blobs and downloads the requested
		/// relative paths from each match, skipping blobs that are missing in storage. Throws
		/// DirectoryNotFoundException when no folder has the directory. Returns the local paths of
		/// the files actually downloaded.
		/// </summary>
		public IEnumerable<string> DownloadFilesFromDirectory(TransportOptions options, string directoryName, IEnumerable<string> files)
		{
			var rootDirs = this.ValidateAndGetBlobFolders();
			SemaphoreSlim maxConcurrentDownloads = this.SetParallelism();
			var relativeDownloadPaths = files.ToList();
			List<Task<TransferResult>> filesToDownload = new List<Task<TransferResult>>();
			bool anyPackageFolderFound = false;
			foreach (var rootDir in rootDirs)
			{
				var rootDirectory = this.PluginOptions.Container.GetDirectoryReference(rootDir);
				// Prefix listing with SingleOrDefault throws when more than one directory starts
				// with the name, e.g. "pkg1" when both "pkg1/" and "pkg10/" exist.
				var blobDirectory = this.PluginOptions.Container.ListBlobs(rootDirectory.Prefix + directoryName, useFlatBlobListing: false, blobListingDetails: BlobListingDetails.None, this.PluginOptions.BlobOptionsForListing).OfType<CloudBlobDirectory>().SingleOrDefault();
				
				if (blobDirectory != null)
				{
					anyPackageFolderFound = true;
					// AddRange enumerates the lazy iterator at once, so every download starts
					// here; each call runs synchronously until its first await on ExistsAsync.
					filesToDownload.AddRange(this.DownloadFilesFromDirectory(options, rootDir, blobDirectory, relativeDownloadPaths, maxConcurrentDownloads));
				}
			}

			if (!anyPackageFolderFound)
			{
				throw new DirectoryNotFoundException();
			}

			try
			{
				this.LogMessageIfDebugEnabled(string.Format("Waiting for all file downloads to complete."));
				Task[] allTasks = filesToDownload.ToArray();
				Task.WaitAll(allTasks, this.CancelTokenSource.Token);
			}
			finally
			{
				var faulted = filesToDownload.Count(task => task.IsFaulted);
				var cancelled = filesToDownload.Count(task => task.IsCanceled);
				var retryLimitExceeded = filesToDownload.Count(task => task.Status == TaskStatus.RanToCompletion && !task.Result.TransferSuccessful);

				this.LogMessageIfDebugEnabled
					(string.Format("All file downloads complete. Faulted: {0}, Cancelled: {1}, ", faulted, cancelled) +
					 string.Format("Retry limit exceeded: {0}.", retryLimitExceeded));


				if (faulted > 0 || this.CancelTokenSource.IsCancellationRequested)
				{
					if (this.PluginOptions.DeleteFilesAfterFailure)
					{
						// Only files whose transfer completed successfully are deleted; paths of
						// failed or cancelled transfers are not in this list.
						DeleteLocalFiles(filesToDownload
							.Where(
								t =>
								t.Status == TaskStatus.RanToCompletion &&
								t.Result.TransferSuccessful &&
								!string.IsNullOrEmpty(t.Result.File))
							.Select(t => t.Result.File)
							.ToList());
					}

					HandleFaults(filesToDownload.Where(task => task.IsFaulted), "Failed to download all files to local system.");
				}
			}

			// Reached only after every task completed; missing blobs produce a null File and are
			// filtered out.
			return filesToDownload.Select(t => t.Result.File).Where(f => !String.IsNullOrEmpty(f));
		}

		/// <summary>
		/// Uploads the named files, given relative to the local directory, into the last configured
		/// folder. Returns the ready file path for FinalizeDirectoryUpload, or null. The ready
		/// check needs a file matching ReadyFileName in the local directory, but ReadyFile is set
		/// only if that file is also listed in files.
		/// </summary>
		public string UploadFilesToDirectory(TransportOptions options, string directoryName, IEnumerable<string> files)
		{
			if (!FileApiWrapper.DirectoryExists(this.PluginOptions.LocalDirectory))
			{
				throw new ArgumentException(string.Format("Could not find the given directory: {0}", this.PluginOptions.PrintableLocalDirectory), "LocalDirectory");
			}

			if (options.CheckReadyFileExistence && FileApiWrapper.GetFiles(this.PluginOptions.LocalDirectory, options.ReadyFileName).Count() == 0)
			{
				throw new FileNotFoundException("Could not find Ready file, the files are not yet ready to be sent.", options.ReadyFileName);
			}

			SemaphoreSlim maxConcurrentUploads = this.SetParallelism();
			// Task.Run(...).Result blocks until all uploads end; a faulted or cancelled upload
			// surfaces here as AggregateException before ThrowIfFailed runs.
			var uploadResult = Task.Run(async () =>
				await this.UploadFilesAsync(options, files.Select(fileName => PluginOptions.LocalDirectory + "\\" + fileName), maxConcurrentUploads)
			).Result;

			// Cancellation is checked first. So when every task completed but one ran out of
			// retries, which cancels the token, the error is OperationCanceledException rather
			// than the per-file message.
			uploadResult.ThrowIfFailed(this.CancelTokenSource.Token);

			return uploadResult.ReadyFile;
		}

		/// <summary>
		/// An iterator: nothing runs until it is enumerated. DirectoryNotFoundException is thrown
		/// only when enumeration reaches the end without any folder holding the directory. Matches
		/// found in several folders are all yielded.
		/// </summary>
		public IEnumerable<string> VerifyExixtenceInDirectory(TransportOptions options, string directoryName, IEnumerable<string> files)
		{
			var rootDirs = this.ValidateAndGetBlobFolders();
			var relativePathsToFiles = files.ToList();
			bool directoryFound = false;
			foreach (var rootDir in rootDirs)
			{
				var rootDirectory = this.PluginOptions.Container.GetDirectoryReference(rootDir);
				var blobDirectory = this.PluginOptions.Container.ListBlobs(rootDirectory.Prefix + directoryName, useFlatBlobListing: false, blobListingDetails: BlobListingDetails.None, this.PluginOptions.BlobOptionsForListing).OfType<CloudBlobDirectory>().SingleOrDefault();

				if (blobDirectory != null)
				{
					directoryFound = true;
					foreach (var foundFile in VerifyExixtenceInDirectory(options, blobDirectory, relativePathsToFiles))
					{
						yield return foundFile;
					}
				}
			}

			if (!directoryFound)
			{
				throw new DirectoryNotFoundException();
			}
		}

		public string UploadDirectory()
		{
			return UploadDirectory(new TransportOptions());
		}

		/// <summary>
		/// Uploads every file in the local directory tree into the last configured folder and
		/// returns the ready file path, which is held back for FinalizeDirectoryUpload. On any
		/// failure it logs, then tries to remove uploaded blobs before rethrowing.
		/// </summary>
		public string UploadDirectory(TransportOptions options)
		{
			SemaphoreSlim maxConcurrentUploads;
			try
			{
				if (!FileApiWrapper.DirectoryExists(this.PluginOptions.LocalDirectory))
				{
					throw new ArgumentException(string.Format("Could not find the given directory: {0}", this.PluginOptions.PrintableLocalDirectory), "LocalDirectory");
				}

				if (options.CheckReadyFileExistence && FileApiWrapper.GetFiles(this.PluginOptions.LocalDirectory, options.ReadyFileName).Count() == 0)
				{
					throw new FileNotFoundException("Could not find Ready file, the files are not yet ready to be sent.", options.ReadyFileName);
				}

				maxConcurrentUploads = this.SetParallelism();

				this.LogMessageIfDebugEnabled(string.Format("Processing directory: {0}", this.PluginOptions.LocalDirectory));
				var uploadResult = Task.Run(async () =>
					await this.UploadFilesAsync(options, FileApiWrapper.GetFilesInDirectoryTree(this.PluginOptions.LocalDirectory), maxConcurrentUploads)).Result;

				uploadResult.ThrowIfFailed(this.CancelTokenSource.Token);

				return uploadResult.ReadyFile;
			}
			catch (Exception x)
			{
				Exception tx = this.CreateEventLogErrorEntryNoThrow(x);

				// Last step in rollback: ensure there are no uploaded blobs.
				try
				{
					// Removes the tree named after the last segment of the local directory path.
					// The true flag means the tree is cleared only when a ready blob is found and
					// deleted there; otherwise the inner method throws, and an error entry is
					// written instead.
					this.DeleteDirectoryTreeInContainer(this.PluginOptions.PrintableLocalDirectory.Split('\\').Last(), options.ReadyFileName, true);
				}
				catch
				{
					// Could not clear uploaded BLOBs after a failed upload.
					this.CreateEventLogErrorEntry("Could not clear failed uploaded files from BLOB Storage.");
				}

				if (tx == null)
				{
					throw;
				}
				else
				{
					throw new AggregateException(new Exception[] { x, tx });
				}
			}
		}

		/// <summary>
		/// Uploads the held-back ready file, then the "$$$.$$$" blob at the root of the last
		/// configured folder, and finally clears local transport files. Teardown happens if
		/// DestroyContentPackageAfterFailedUpload is set or once the ready upload has succeeded. So
		/// a failed ready upload keeps local data unless that option is set, while a failed
		/// "$$$.$$$" upload still clears it.
		/// </summary>
		public void FinalizeDirectoryUpload(TransportOptions options, string readyFile)
		{
			bool tearDownLocalTransportData = options.DestroyContentPackageAfterFailedUpload;
			try
			{
				string addedDirectory = this.BlobLocalFolders.Last();

				if (options.CheckReadyFileExistence && !string.IsNullOrEmpty(readyFile) && NativeFile.Exists(readyFile))
				{
					// The blob name is the last folder plus the ready file path with the
					// GetParentDirectoryName text cut out, the same naming UploadFilesAsync gives
					// content files.
					string blobReadyFile = addedDirectory + readyFile.Replace(FileApiWrapper.GetParentDirectoryName(PluginOptions.LocalDirectory), "");
					using (FileStreamWithRetry readStream = new FileStreamWithRetry(FileApiWrapper.GetFileHandle(readyFile, overwrite: false), System.IO.FileAccess.Read, PluginOptions.MaximumTransferRetries * 2))
					{
						CloudBlockBlob blob = this.PluginOptions.Container.GetBlockBlobReference(blobReadyFile);
						this.LogMessageIfDebugEnabled(string.Format("Starting upload of BLOB: {0}", blob.Name));
						// Azure cannot manage an empty buffer for a file
						if (readStream.Length != 0)
						{
							blob.UploadFromStream(readStream, readStream.Length, null, this.PluginOptions.BlobOptions, null);
						}
						else
						{
							blob.UploadFromByteArray(new byte[0], 0, 0, null, this.PluginOptions.BlobOptions, null);
						}
						this.LogMessageIfDebugEnabled(string.Format("Completed upload of BLOB: {0}", blob.Name));
					}
				}

				// Last thing we do is create a hidden $$$.$$$ file if all files have been uploaded.
				tearDownLocalTransportData = true;
				// This blob sits at the folder root, not inside the package directory. Downloads
				// skip any name containing it, and tree deletion keeps it when it lies directly
				// under the deleted prefix.
				this.PluginOptions.Container.GetBlockBlobReference(addedDirectory + "$$$.$$$").UploadFromByteArray(new byte[0], 0, 0, null, this.PluginOptions.BlobOptions, null);
			}
			catch (Exception e)
			{
				this.LogMessageIfDebugEnabled(string.Format("Finalizing the upload of direcotyr failed: {0}", e.ToString()));
				throw;
			}
			finally
			{
				if (tearDownLocalTransportData)
				{
					try
					{
						// Only files whose name matches the transport mask are removed, or all
						// files when no mask is set. Every delete error is swallowed, so cleanup
						// never replaces the exception from the try block.
						if (FileApiWrapper.DirectoryExists(this.PluginOptions.LocalDirectory))
						{
							Regex transportFilePattern = null;
							if (!String.IsNullOrWhiteSpace(options.TransportFileMask))
							{
								transportFilePattern = new Regex(options.TransportFileMask.Replace(".", "[.]").Replace("*", ".*").Replace("?", "."));
							}

							try
							{
								foreach (string file in FileApiWrapper.GetFilesInDirectoryTree(this.PluginOptions.LocalDirectory))
								{
									if (transportFilePattern == null || transportFilePattern.IsMatch(file.Split('\\').Last()))
									{
										try
										{
											FileApi.DeleteFileW(file);
										}
										catch { }
									}
								}
							}
							catch { }
						}

						// DeleteDirectoryTreeWhereEmpty runs on the local directory itself, not
						// only on its subdirectories.
						FileApiWrapper.DeleteDirectoryTreeWhereEmpty(this.PluginOptions.LocalDirectory);
					}
					catch { }
				}
			}
		}

		public string GetUploadTargetId()
		{
			return this.GetUploadTargetId(new TransportOptions());
		}

		/// <summary>
		/// Returns the URI of the directory that uploads of this local directory land in: the local
		/// directory's last path segment under the last configured folder.
		/// </summary>
		public string GetUploadTargetId(TransportOptions options)
		{
			string directoryName = Path.GetFileName(this.PluginOptions.LocalDirectory);
			string addedDirectory = this.BlobLocalFolders.Last();
			return this.PluginOptions.Container.GetDirectoryReference(addedDirectory).GetDirectoryReference(directoryName).Uri.AbsoluteUri;
		}

		/// <summary>
		/// UserCancelled is set before the token fires, so code woken by the cancellation sees it.
		/// If a failed transfer has already cancelled, this call does nothing and the flag stays
		/// false.
		/// </summary>
		public void Cancel()
		{
			if (!this.CancelTokenSource.IsCancellationRequested)
			{
				this.UserCancelled = true;
				this.CancelTokenSource.Cancel();
			}
		}

		public void RemoveExternalDirectories(IEnumerable<string> directories, string readyFileName, bool failIfReadyFileIsNotFound)
		{
			foreach (var dir in directories)
			{
				this.RemoveExternalDirectory(dir, readyFileName, failIfReadyFileIsNotFound);
			}
		}

		/// <summary>
		/// Deletes a package directory under each root folder, trying up to six times, five seconds
		/// apart, until its ready blob is removed. With failIfReadyFileIsNotFound set, only folders
		/// holding blobs are tried and a missing ready blob ends in an exception. Without it, every
		/// configured folder is tried and a missing ready blob raises nothing.
		/// </summary>
		public void RemoveExternalDirectory(string directory, string readyFileName, bool failIfReadyFileIsNotFound)
		{
			try
			{
				IReadOnlyList<string> rootDirs;

				if (failIfReadyFileIsNotFound)
				{
					rootDirs = this.ValidateAndGetBlobFolders();
				}
				else
				{
					rootDirs = this.BlobLocalFolders;
				}

				bool deleteSucceeded = false;
				// Once any root succeeds, deleteSucceeded stays true, so each later root gets a
				// single attempt.
				foreach (string rootDir in rootDirs)
				{
					int attempt = 0;
					DateTime lastAttempt = DateTime.Now;
					while (attempt < BlobDirectoryDeletionAttempts)
					{
						if (this.CancelTokenSource.IsCancellationRequested)
						{
							// The message names the attempt reached, e.g. "canceled on attempt
							// 3/6".
							throw new Exception("Deletion of blob directory " + rootDir + string.Format(" canceled on attempt {0}/{1}", attempt + 1, BlobDirectoryDeletionAttempts));
						}

						// The first attempt runs at once; later ones wait until the interval since
						// the previous attempt has passed.
						if ((DateTime.Now - lastAttempt).Seconds >= BlobDirectoryDeletionAttemptIntervalSeconds || attempt == 0)
						{
							var directoryToDelete = this.PluginOptions.Container.GetDirectoryReference(rootDir + directory);
							if (this.TryDeleteDirectoryTreeInContainer(
								directoryToDelete,
								directoryToDelete.GetBlockBlobReference(readyFileName),
								failIfReadyFileIsNotFound))
							{
								deleteSucceeded = true;
							}

							if (deleteSucceeded)
							{
								break;
							}

							lastAttempt = DateTime.Now;
							attempt++;
						}

						// The sleep between polls applies only when a failure would be reported.
						if (!deleteSucceeded & failIfReadyFileIsNotFound)
							Thread.Sleep(TokenMonitoringIntervalMillis);
					}
				}
				if (!deleteSucceeded & failIfReadyFileIsNotFound)
				{
					string message = "Ready file deletion from BLOB Storage failed.";
					this.CreateEventLogErrorEntry(message);
					throw new Exception(message);
				}
			}
			catch (Exception x)
			{
				// Every exception is logged before it is rethrown.
				this.CreateEventLogErrorEntry(x);
				throw;
			}
		}

		#region private methods and fields
		private enum TransferDirection : int
		{
			Downstream = 0,
			Upstream = 1,
		}

		/// <summary>
		/// Outcome of a batch upload: the held-back ready file and one TransferResult per started
		/// upload.
		/// </summary>
		private struct FileUploadResult
		{
			public string ReadyFile { get; set; }
			public IReadOnlyList<TransferResult> Files { get; set; }

			/// <summary>
			/// Checks, in order: cancellation, a missing result list, then the first unsuccessful
			/// transfer. FirstOrDefault on a struct returns a default value with File null when all
			/// succeeded, so the empty-name test stands for "none failed".
			/// </summary>
			public void ThrowIfFailed(CancellationToken cancelled)
			{
				cancelled.ThrowIfCancellationRequested();
				if (this.Files == null)
				{
					throw new ApplicationException("The upload failed.");
				}

				var failedFile = this.Files.FirstOrDefault(tr => !tr.TransferSuccessful);
				if (!string.IsNullOrEmpty(failedFile.File))
				{
					string fileName = new NativeFileInfo(failedFile.File).Name;
					throw new ApplicationException("The upload of the file " + fileName + " failed.");
				}
			}
		}

		/// <summary>
		/// File is the local path, or null when a missing blob was skipped; TransferSuccessful is
		/// false only after retries ran out.
		/// </summary>
		private struct TransferResult
		{
			public string File { get; set; }
			public bool TransferSuccessful { get; set; }
		}

		private BlobStoragePluginOptions PluginOptions { get; set; }
		private CancellationTokenSource CancelTokenSource { get; set; }
		private bool UserCancelled { get; set; }
		/// <summary>
		/// Folder prefixes from the access string, each ending in '/'; the last one receives
		/// uploads.
		/// </summary>
		private IReadOnlyList<string> BlobLocalFolders { get; set; }

		/// <summary>
		/// Walks the files once. A path containing ReadyFileName is held back, and the last such
		/// path wins; the rest, if they pass the mask, start uploading at once. WhenAll rethrows if
		/// any upload faulted or was cancelled, e.g. one still waiting on the semaphore when the
		/// token fires. So a FileUploadResult is returned only when every started upload has
		/// finished.
		/// </summary>
		private async Task<FileUploadResult> UploadFilesAsync(TransportOptions options, IEnumerable<string> files, SemaphoreSlim maxConcurrentUploads)
		{
			var uploadTasks = new List<Task<TransferResult>>();
			var localRootDirectory = this.BlobLocalFolders.Last();
			
			string readyFile = null;

			foreach (var localFile in files)
			{
				if (this.CancelTokenSource.IsCancellationRequested)
				{
					break;
				}

				if (options.CheckReadyFileExistence && localFile.Contains(options.ReadyFileName))
				{
					readyFile = localFile;
				}
				else
				{
					// The blob name is the last folder plus the local path with the
					// GetParentDirectoryName text cut out. The mask is tested on the part after
					// the last '\'.
					string blobFile = localRootDirectory + localFile.Replace(FileApiWrapper.GetParentDirectoryName(PluginOptions.LocalDirectory), "");
					// Validate filename with regex
					if (String.IsNullOrWhiteSpace(options.TransportFileMask) ||
						new Regex(options.TransportFileMask.Replace(".", "[.]").Replace("*", ".*").Replace("?", ".")).IsMatch(blobFile.Split('\\').Last()))
					{
						var blob = this.PluginOptions.Container.GetBlockBlobReference(blobFile);
						if (this.CancelTokenSource.IsCancellationRequested)
						{
							break;
						}
						
						// Called directly, not through Task.Run, so each upload runs on this
						// thread until its first await on the semaphore.
						Task<TransferResult> upload = this.TryBlobTransferWithRetry(blob, localFile, TransferDirection.Upstream, this.PluginOptions.MaximumTransferRetries, maxConcurrentUploads);
						
						if (upload != null)
						{
							uploadTasks.Add(upload);
						}
					}
				}
			}

			TransferResult[] results = await Task.WhenAll(uploadTasks);

			return new FileUploadResult
			{
				ReadyFile = readyFile,
				Files = results
			};
		}

		/// <summary>
		/// Lazy iterator: each step builds the blob path with '/' separators and starts one
		/// download that treats a missing blob as success.
		/// </summary>
		private IEnumerable<Task<TransferResult>> DownloadFilesFromDirectory(TransportOptions options, string blobStorageContentRoot, CloudBlobDirectory directory, IEnumerable<string> relativePathsToFiles, SemaphoreSlim maxConcurrentDownloads)
		{
			foreach (var relativeDownloadPath in relativePathsToFiles)
			{
				var blob = directory.GetBlockBlobReference(relativeDownloadPath.Replace('\\', '/'));
				string localFilePath = this.GetLocalPathForBlobDownload(blobStorageContentRoot, blob);
				yield return this.TryBlobTransferIgnoreMissingWithRetry(blob, localFilePath, TransferDirection.Downstream, this.PluginOptions.MaximumTransferRetries, maxConcurrentDownloads);
			}
		}

		/// <summary>
		/// Non-flat listing covers only blobs directly inside the directory, so a relative path
		/// into a nested folder never matches; the comparison is exact and case-sensitive.
		/// </summary>
		private IEnumerable<string> VerifyExixtenceInDirectory(TransportOptions options, CloudBlobDirectory directory, IEnumerable<string> relativePathsToFiles)
		{
			var allBlobs = new HashSet<string>(directory.ListBlobs(false, BlobListingDetails.None, this.PluginOptions.BlobOptionsForListing)
				.OfType<CloudBlockBlob>().Select(blob => blob.Name.Replace(directory.Prefix, "")));

			foreach(var relativePath in relativePathsToFiles)
			{
				if (allBlobs.Contains(relativePath))
				{
					yield return relativePath;
				}
			}
		}

		/// <summary>
		/// Uploads markerFileName into each listed directory under every configured folder and
		/// waits for the uploads. On failure or cancellation it deletes the marker blob for every
		/// folder and directory pair, then HandleFaults throws. Argument errors are thrown inside
		/// the try, so they are logged like any other failure.
		/// </summary>
		public void UploadMarkerFile(string markerFileName, IReadOnlyList<string> directories)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(markerFileName))
				{
					throw new ArgumentNullException("markerFileName");
				}
				if (directories == null || !directories.Any() || directories.Any(directory => string.IsNullOrWhiteSpace(directory)))
				{
					throw new ArgumentNullException("directories");
				}

				var maxConcurrentUploads = this.SetParallelism();

				var uploadTasks = new List<Task<TransferResult>>();
				var sourceMarkerFiles = new List<CloudBlockBlob>();
				foreach (var localFolder in this.BlobLocalFolders)
				{
					uploadTasks.AddRange(this.UploadMarkerFileToDirectory(markerFileName, directories, maxConcurrentUploads, localFolder));
					foreach (var directory in directories)
					{
						// Rollback targets are recorded for every pair, whether or not that
						// directory exists, since DeleteIfExists tolerates absent blobs.
						sourceMarkerFiles.Add(this.PluginOptions.Container.GetBlockBlobReference(localFolder + directory + "/" + markerFileName));
					}
				}

				try
				{
					// This will wait all queued upload tasks, and also get interrupted if the user cancels the upload.
					Task[] actualTasks = uploadTasks.ToArray();
					Task.WaitAll(actualTasks, this.CancelTokenSource.Token);
				}
				finally
				{
					// Check if we have to roll back
					var faultedTasks = uploadTasks.Where(task => task.IsFaulted).ToList();
					if (faultedTasks.Count > 0 || this.CancelTokenSource.IsCancellationRequested)
					{
						try
						{
							foreach (CloudBlockBlob blob in sourceMarkerFiles)
							{
								blob.DeleteIfExists(DeleteSnapshotsOption.None, null, this.PluginOptions.BlobOptions);
							}
						}
						catch
						{
							// Could not remove uploaded marker files from blob storage.
							this.CreateEventLogErrorEntry("Could not clear failed ignore files from BLOB Storage.");
						}

						this.HandleFaults(faultedTasks, "Failed to upload all ignore files to BLOB Storage.");
					}
				}
			}
			catch (Exception x)
			{
				Exception tx = this.CreateEventLogErrorEntryNoThrow(x);

				if (tx == null)
				{
					throw;
				}
				else
				{
					throw new AggregateException(new Exception[] { x, tx });
				}
			}
		}

		/// <summary>
		/// Lazy iterator over the folder's first-level directories; only those whose trimmed name
		/// is in directories get a marker. If a non-empty local file with the marker's name exists
		/// in the local directory, its content is uploaded; otherwise file is null and an empty
		/// blob is written.
		/// </summary>
		private IEnumerable<Task<TransferResult>> UploadMarkerFileToDirectory(string markerFileName, IReadOnlyList<string> directories, SemaphoreSlim maxConcurrentUploads, string localFolder)
		{
			var rootDirectory = this.PluginOptions.Container.GetDirectoryReference(localFolder);

			var blobDirectories = rootDirectory.ListBlobs(false, BlobListingDetails.None, this.PluginOptions.BlobOptionsForListing).OfType<CloudBlobDirectory>();
			foreach (var directory in blobDirectories)
			{
				// Prefix "in-a/pkg1/" becomes "pkg1", the form that callers pass.
				var directoryTrimmed = directory.Prefix.TrimEnd('/').Replace(localFolder, "");

				if (directories.Contains(directoryTrimmed))
				{
					string blobMarkerFileName = directory.Prefix + markerFileName;

					var blob = this.PluginOptions.Container.GetBlockBlobReference(blobMarkerFileName);
					if (this.CancelTokenSource.IsCancellationRequested)
					{
						// Cancellation stops yielding further markers; uploads already started
						// keep running.
						break;
					}

					NativeFileInfo markerFileInfo = new NativeFileInfo(PluginOptions.LocalDirectory + "\\" + markerFileName);

					string markerFile = markerFileInfo.Exists && markerFileInfo.Length > 0 ? markerFileInfo.FullName : null;

					Task<TransferResult> upload = Task.Run(async () =>
						{
							return await this.TryBlobTransferWithRetry(blob, markerFile, TransferDirection.Upstream, this.PluginOptions.MaximumTransferRetries, maxConcurrentUploads);
						});

					if (upload != null)
					{
						yield return upload;
					}
				}
			}
		}

		/// <summary>
		/// Transfers given BLOB (a file), but expects it to be possibly missing. A missing BLOB counts as a successful transfer.
		/// </summary>
		/// <param name="blob">BLOB to transfer.</param>
		/// <param name="file">File to transfer.</param>
		/// <param name="direction">Transfer direction.</param>
		/// <param name="retries">Maximum transfer retry count (unsigned integer)</param>
		/// <param name="transferSemaphore">A semaphore that defines limits for maximum simultaneous transfers.</param>
		/// <returns>The transfer result; unsuccessful if the retry limit was reached.</returns>
		private async Task<TransferResult> TryBlobTransferIgnoreMissingWithRetry(CloudBlockBlob blob, string file, TransferDirection direction, uint retries, SemaphoreSlim transferSemaphore)
		{
			// A missing blob returns success before the semaphore is taken, so existence checks
			// are not throttled.
			if (await blob.ExistsAsync())
			{
				return await TryBlobTransferWithRetry(blob, file, direction, retries, transferSemaphore);
			}
			return new TransferResult
			{
				File = null,
				TransferSuccessful = true
			};
		}

		/// <summary>
		/// Takes a semaphore slot, opens the local file or an empty stream, runs the retry loop,
		/// and always frees the slot. WaitAsync throws before the try if the shared token is
		/// cancelled while waiting, so a slot that was never taken is never released.
		/// </summary>
		private async Task<TransferResult> TryBlobTransferWithRetry(CloudBlockBlob blob, string file, TransferDirection direction, uint retries, SemaphoreSlim transferSemaphore)
		{
			bool transferSucceeded = false;

			await transferSemaphore.WaitAsync(CancelTokenSource.Token);

			try
			{
				using (var stream = OpenFileForTransfer(file, direction, retries))
				{
					transferSucceeded = await TryBlobTransferWithRetry(blob, stream, direction, retries);
				}
			}
			finally
			{
				transferSemaphore.Release();
			}

			// If the entire transfer failed, cancel all others!
			if (!transferSucceeded)
			{
				this.LogMessageIfDebugEnabled(string.Format(
					"Retry limit exceeded during {0} of BLOB: {1}. The whole operation was was cancelled.",
					(direction == TransferDirection.Downstream) ? "download" : "upload",
					blob.Name));

				// Running out of retries cancels the shared token, which stops every other
				// transfer of the operation. Exceptions from non-network errors skip this step and
				// fault the task instead.
				CancelFailedOperation();
			}

			return new TransferResult
			{
				File = file,
				TransferSuccessful = transferSucceeded
			};
		}

		/// <summary>
		/// Tries up to retries times. With retries 3 and a network error each time, there are three
		/// attempts, each followed by a 5-second pause, and then false comes back. With retries 0
		/// the loop never runs and false comes back at once. Cancellation raises
		/// OperationCanceledException, which is not a network error and is rethrown.
		/// </summary>
		private async Task<bool> TryBlobTransferWithRetry(CloudBlockBlob blob, Stream stream, TransferDirection direction, uint retries)
		{
			var canceller = this.CancelTokenSource.Token;
			for (int retry = 1; retry <= retries; retry++)
			{
				try
				{
					canceller.ThrowIfCancellationRequested();
					await TransferFile(blob, stream, direction);

					return true;
				}
				catch (Exception e)
				{
					// If we can't transfer this blob, maybe it would be useful to try again.
					if (IsLikelyNetworkError(e))
					{
						this.LogMessageIfDebugEnabled(string.Format(
							"{0} of BLOB: {1} failed due to error {2}. Was attempt {3} out of {4}. ",
							(direction == TransferDirection.Downstream)
								? "Download" : "Upload",
							blob.Name, e.ToString(), retry, retries));

						// Reset the stream.
						stream.Seek(0, SeekOrigin.Begin);
						// A download is truncated back to zero so a retry does not append to
						// partial data; an upload only rewinds.
						if (direction == TransferDirection.Downstream)
						{
							stream.SetLength(0);
						}

						// Wait 5 seconds before retrying.
						await Task.Delay(5000);
					}
					// If the failure was non-network related, the problem is most likely local.
					// The whole transfer operation should be stopped at this point. 
					else
					{
						this.LogMessageIfDebugEnabled(string.Format(
							"Error in {0} of BLOB: {1} due to error {2}.",
							(direction == TransferDirection.Downstream)
								? "download" : "upload",
							blob.Name, e.ToString()));

						throw;
					}
				}
			}
			// If the execution reaches this point, we are in a position where we give up retrying. 
			// Blob transfer has (unfortunately) failed.
			return false;
		}

		/// <summary>
		/// Races the transfer against a timer of MaximumExecutionTime, or 10 minutes if unset, plus
		/// 15 seconds. Both share a token linked to the plugin's, so a plugin cancel also ends the
		/// timer early.
		/// </summary>
		private async Task TransferFile(CloudBlockBlob blob, Stream stream, TransferDirection direction)
		{
			this.LogMessageIfDebugEnabled(string.Format(
				"Starting {0} of BLOB: {1}",
				(direction == TransferDirection.Downstream)? "download" : "upload",
				blob.Name));

			using (CancellationTokenSource taskCanceller = CancellationTokenSource.CreateLinkedTokenSource(this.CancelTokenSource.Token))
			{
				Task timeoutTask = Task.Delay(
					(this.PluginOptions.BlobOptions.MaximumExecutionTime ?? TimeSpan.FromMinutes(10)) // Default maximum exec time.
					.Add(TimeSpan.FromSeconds(15)), // Servers internal timeout.
					taskCanceller.Token);

				Task actualTransferTask;
				if (direction == TransferDirection.Downstream)
				{
					actualTransferTask = DownloadAndVerify(blob, stream, taskCanceller.Token);
				}
				else if (stream.Length == 0)
				{
					actualTransferTask = blob.UploadFromByteArrayAsync(new byte[0], 0, 0, null, this.PluginOptions.BlobOptions, null, taskCanceller.Token);
				}
				else
				{
					actualTransferTask = blob.UploadFromStreamAsync(stream, stream.Length, null, this.PluginOptions.BlobOptions, null, taskCanceller.Token);
				}

				// If the timer task wins because the linked token was cancelled,
				// ThrowIfCancellationRequested raises OperationCanceledException, which the retry
				// loop does not retry. A real timeout cancels the transfer and throws
				// TimeoutException, which counts as a network error and is retried.
				Task first = await Task.WhenAny(new Task[] { timeoutTask, actualTransferTask });
				if (timeoutTask == first)
				{
					// First cancel the transfer itself.
					this.LogMessageIfDebugEnabled(string.Format(
						"Timeout in {0} of BLOB: {1} while waiting transfer. Server cancelled: {2}",
						(direction == TransferDirection.Downstream) ? "download" : "upload",
						blob.Name, taskCanceller.Token.IsCancellationRequested));

					taskCanceller.Token.ThrowIfCancellationRequested();
					taskCanceller.Cancel();
					
					// After that, alert the caller that something timed out.
					throw new TimeoutException();
				}
				else
				{
					// Transfer completed so we have to stop the timeout task.
					taskCanceller.Cancel();
					// Awaiting the finished transfer rethrows its exception, if any, into the
					// retry loop.
					await actualTransferTask;
				}
			}
			this.LogMessageIfDebugEnabled(string.Format(
				"Completed {0} of BLOB: {1}",
				(direction == TransferDirection.Downstream) ? "download" : "upload",
				blob.Name));
		}

		/// <summary>
		/// The file stream is wrapped through MD5Stream.Wrap in write mode with OwnStream
		/// ownership. The hash is checked only when the blob carries ContentMD5, read after the
		/// download. If CloseAndVerifyHash raises CorruptionDetectedException, IsLikelyNetworkError
		/// treats that as retryable.
		/// </summary>
		private async Task DownloadAndVerify(CloudBlockBlob blob, Stream stream, CancellationToken stopToken)
		{
			var verifier = MD5Stream.Wrap(stream, CryptoStreamMode.Write, MD5Stream.StreamOwnership.OwnStream);
			try
			{
				await blob.DownloadToStreamAsync(verifier, null, PluginOptions.BlobOptions, null, stopToken);
			}
			finally
			{
				if (!string.IsNullOrEmpty(blob.Properties.ContentMD5))
				{
					verifier.CloseAndVerifyHash(blob.Name, Convert.FromBase64String(blob.Properties.ContentMD5));
				}
				else
				{
					verifier.Close();
				}
			}
		}

		/// <summary>
		/// Cancels for an internal failure: UserCancelled false makes HandleFaults throw
		/// AggregateException instead of OperationCanceledException. If the token is already
		/// cancelled, the earlier reason is kept.
		/// </summary>
		private void CancelFailedOperation()
		{
			if (!this.CancelTokenSource.IsCancellationRequested)
			{
				this.UserCancelled = false;
				this.CancelTokenSource.Cancel();
			}
		}

		/// <summary>
		/// Analyzes if given error condition might be a result of temporary network failure.
		/// </summary>
		/// <param name="error">Exception that shows what went wrong.</param>
		/// <returns>true if the error seems to be caused by a network problem; false if not.</returns>
		private static bool IsLikelyNetworkError(Exception error)
		{
			if (error is AggregateException)
			{
				// An AggregateException counts if any of its inner exceptions counts.
				return ((AggregateException)error).InnerExceptions.Any(IsLikelyNetworkError);
			}
			else if (error is StorageException)
			{
				// A StorageException is judged by its inner exception; with none, the null falls
				// through every test and the result is false.
				return IsLikelyNetworkError(error.InnerException);
			}
			else if (error is TimeoutException)
			{
				return true;
			}
			else if (error is WebException)
			{
				return true;
			}
			else if (error is CorruptionDetectedException)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Waits briefly for locked files and deletes them, or schedules deletion at reboot.
		/// Waiting, up to five 100 ms polls per file, happens only during the first 10 seconds of
		/// the whole call: with 30 locked files, about the first 20 wait and the rest go straight
		/// to reboot deletion. Errors on a single file are ignored.
		/// </summary>
		private void DeleteLocalFiles(List<string> localFiles)
		{
			Stopwatch stopwatch = new Stopwatch();
			TimeSpan timeSpan = new TimeSpan(0, 0, 10);
			stopwatch.Start();
			foreach (string localFile in localFiles)
			{
				try
				{
					if (stopwatch.Elapsed < timeSpan)
					{
						for (int i = 5; i > 0 && FileApiWrapper.IsFileLocked(localFile); i--)
						{
							Task.Delay(100).Wait();
						}
					}
					if (FileApiWrapper.IsFileLocked(localFile))
					{
						FileApiWrapper.DeleteFileAtReboot(localFile);
					}
					else
					{
						FileApiWrapper.DeleteFile(localFile);
					}
				}
				catch { }
			}
			stopwatch.Stop();
		}

		/// <summary>
		/// Always throws. A user cancel gives OperationCanceledException; otherwise all inner
		/// exceptions of the faulted tasks go into one AggregateException carrying errorMessage.
		/// </summary>
		private void HandleFaults(IEnumerable<Task> faults, string errorMessage)
		{
			// Cancelled by the user, stop right here.
			if (this.CancelTokenSource.IsCancellationRequested && this.UserCancelled)
			{
				throw new OperationCanceledException(); // UI can catch this if needed.
			}

			if (faults != null)
			{
				List<Exception> innerException = new List<Exception>();
				foreach (Task t in faults)
				{
					innerException.AddRange(t.Exception.InnerExceptions);
				}
				throw new AggregateException(errorMessage, innerException);
			}
			else
			{
				throw new Exception(errorMessage);
			}
		}

		/// <summary>
		/// Zero or a negative setting means one transfer at a time; 4 allows four at once. Each
		/// caller gets its own semaphore, so the limit applies per operation, not across
		/// operations.
		/// </summary>
		private SemaphoreSlim SetParallelism()
		{
			// If the number is positive, allow the maximum to equal it.
			if (this.PluginOptions.MaximumConcurrentTransfers > 0)
			{
				return new SemaphoreSlim(this.PluginOptions.MaximumConcurrentTransfers, this.PluginOptions.MaximumConcurrentTransfers);
			}

			return new SemaphoreSlim(1, 1);
		}

		/// <summary>
		/// Adds only the first level of inner exception; deeper ones are left out.
		/// </summary>
		private void CreateEventLogErrorEntry(Exception ex)
		{
			string message = ex.Message + Environment.NewLine + Environment.NewLine + ex.StackTrace;
			if (ex.InnerException != null)
			{
				message = message + Environment.NewLine + Environment.NewLine + "Inner exception: " + ex.InnerException.Message + Environment.NewLine + Environment.NewLine + ex.InnerException.StackTrace;
			}
			this.CreateEventLogErrorEntry(message);
		}

		/// <summary>
		/// Returns the exception raised while logging instead of throwing it, or null on success,
		/// so callers can rethrow the original alone or both together.
		/// </summary>
		private Exception CreateEventLogErrorEntryNoThrow(Exception ex)
		{
			try
			{
				if (ex is AggregateException)
				{
					this.CreateEventLogAggregateErrorEntry((AggregateException)ex);
				}
				else
				{
					this.CreateEventLogErrorEntry(ex);
				}
				return null;
			}
			catch (Exception e)
			{
				return e;
			}
		}

		/// <summary>
		/// Lists at most 10 inner exceptions: with 12, the header says total 12, 10 shown.
		/// </summary>
		private void CreateEventLogAggregateErrorEntry(AggregateException ex)
		{
			string message = ex.Message + Environment.NewLine + Environment.NewLine + ex.StackTrace;
			if (ex.InnerExceptions.Count > 0)
			{
				message = message + Environment.NewLine + Environment.NewLine;
				if (ex.InnerExceptions.Count > 10)
				{
					message = message + string.Format("Inner exceptions (total {0}, 10 shown here):", ex.InnerExceptions.Count);
				}
				else
				{
					message = message + string.Format("Inner exceptions (total {0}):", ex.InnerExceptions.Count);
				}

				for (int i = 0; i < ex.InnerExceptions.Count && i < 10; i++)
				{
					message = message + Environment.NewLine + Environment.NewLine + "Inner exception " + (i + 1).ToString() + ": " + ex.InnerExceptions[i].Message + Environment.NewLine + Environment.NewLine + ex.InnerExceptions[i].StackTrace;
				}
			}
			this.CreateEventLogErrorEntry(message);
		}

		private void LogMessageIfDebugEnabled(string message)
		{
			if (this.PluginOptions.DebugLogging)
			{
				this.CreateEventLogDebugEntry(message);
			}
		}

		private void CreateEventLogErrorEntry(string message)
		{
			this.CreateEventLogEntry(message, "M-Files Transport Plugin", EventLogEntryType.Error);
		}

		private void CreateEventLogDebugEntry(string message)
		{
			this.CreateEventLogEntry(message, "M-Files Transport Plugin Debug", EventLogEntryType.Information);
		}

		/// <summary>
		/// Creating an event source writes to the registry and usually needs administrative rights.
		/// Exceptions here reach the caller; CreateEventLogErrorEntryNoThrow catches them on the
		/// failure paths that use it.
		/// </summary>
		private void CreateEventLogEntry(string message, string source, EventLogEntryType type)
		{
			string log = "Application";

			// Checks if the source exists. Trying to crate a new entry with
			// non-existing source crashes the whole application
			if (!EventLog.SourceExists(source))
			{
				EventLog.CreateEventSource(source, log);
			}

			EventLog.WriteEntry(source, message, type);
		}

		/// <summary>
		/// Builds references for the named directory at the container root and its ready blob, then
		/// deletes as below.
		/// </summary>
		private void DeleteDirectoryTreeInContainer(string directory, string readyFileName, bool failIfReadyFileIsNotFound)
		{
			var container = this.PluginOptions.Container.GetDirectoryReference(directory);
			DeleteDirectoryTreeInContainer(
				container,
				container.GetBlockBlobReference(readyFileName),
				failIfReadyFileIsNotFound);
		}

		/// <summary>
		/// Throws only when the ready blob was not deleted and failIfReadyFileIsNotFound is set;
		/// otherwise a false result is ignored.
		/// </summary>
		private void DeleteDirectoryTreeInContainer(CloudBlobDirectory directory, CloudBlockBlob readyBlob, bool failIfReadyFileIsNotFound)
		{
			if (!TryDeleteDirectoryTreeInContainer(directory, readyBlob, failIfReadyFileIsNotFound))
			{
				if (failIfReadyFileIsNotFound)
				{
					string message = "Ready file deletion from BLOB Storage failed.";
					this.CreateEventLogErrorEntry(message);
					throw new Exception(message);
				}
			}
		}

		/// <summary>
		/// Deletes the ready blob first, so download selection, which requires it when
		/// CheckReadyFileExistence is set, stops picking the directory while the rest is removed.
		/// If the ready blob was absent and skipIfReadyFileMissing is set, the tree is left
		/// untouched and false is returned. Otherwise every blob in the tree except the directory's
		/// own "$$$.$$$" is deleted. The result only tells whether the ready blob was deleted.
		/// </summary>
		private bool TryDeleteDirectoryTreeInContainer(CloudBlobDirectory directory, CloudBlockBlob readyBlob, bool skipIfReadyFileMissing)
		{
			bool readyBlobDeleted = false;
			try
			{
				readyBlobDeleted = readyBlob.DeleteIfExists(DeleteSnapshotsOption.None, null, this.PluginOptions.BlobOptions);
				if (!readyBlobDeleted & skipIfReadyFileMissing)
				{
					return readyBlobDeleted;
				}
			}
			finally
			{
				this.LogMessageIfDebugEnabled(string.Format("{0} Ready BLOB: {1}", readyBlobDeleted ? "Deleted successfully" : "Failed to delete", readyBlob.Name));
			}

			ParallelOptions options = new ParallelOptions();
			if (this.PluginOptions.MaximumConcurrentTransfers > 0)
			{
				options.MaxDegreeOfParallelism = this.PluginOptions.MaximumConcurrentTransfers;
			}

			// Parallelism follows MaximumConcurrentTransfers when it is positive; a failed delete
			// is logged, then ends the loop with AggregateException.
			Parallel.ForEach(directory.ListBlobs(true, BlobListingDetails.None, this.PluginOptions.BlobOptionsForListing), options, blob =>
			{
				bool delete = false;
				try
				{
					// Exclude the "$$$.$$$" file.
					if (!((CloudBlockBlob)blob).Name.Equals(directory.Prefix + "$$$.$$$"))
					{
						delete = ((CloudBlockBlob)blob).DeleteIfExists(DeleteSnapshotsOption.None, null, this.PluginOptions.BlobOptions);
					}
				}
				finally
				{
					this.LogMessageIfDebugEnabled(string.Format("{0} BLOB: {1}", delete ? "Deleted successfully" : "Failed to delete", ((CloudBlockBlob)blob).Name));
				}
			});

			return readyBlobDeleted;
		}

		/// <summary>
		/// The blob holds one "{GUID}:vault name" line per importer, written in upper-case braced
		/// form with \r\n endings. Returns the GUIDs as read; a new current importer is appended to
		/// the blob but not to the returned list. Lines whose text before the first ':' is not a
		/// GUID are skipped.
		/// </summary>
		private List<Guid> ReadAndUpdateRegisteredImporters(string importerBlobPath, Guid currentVaultGuid, string currentVaultName)
		{
			var registeredImporters = new List<Guid>();

			var importerBlob = this.PluginOptions.Container.GetBlockBlobReference(importerBlobPath);
			
			if (importerBlob.Exists(this.PluginOptions.BlobOptions))
			{
				bool hadCurrentImporterFileRegistered = false;
				
				string text = importerBlob.DownloadText(Encoding.UTF8, null, this.PluginOptions.BlobOptions);
				var lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				foreach (string line in lines)
				{
					Guid vaultGuid = Guid.Empty;
					
					if (Guid.TryParse(line.Split(':').FirstOrDefault(), out vaultGuid))
					{
						registeredImporters.Add(vaultGuid);
						if (vaultGuid == currentVaultGuid)
						{
							hadCurrentImporterFileRegistered = true;
						}
					}
				}

				if (!hadCurrentImporterFileRegistered)
				{
					text = text + currentVaultGuid.ToString("B").ToUpper() + ":" + currentVaultName + "\r\n";
					importerBlob.UploadText(text, Encoding.UTF8, null, this.PluginOptions.BlobOptions);
				}
			}
			else
			{
				string importers = currentVaultGuid.ToString("B").ToUpper() + ":" + currentVaultName + "\r\n";
				importerBlob.UploadText(importers, Encoding.UTF8, null, this.PluginOptions.BlobOptions);
			}

			return registeredImporters;
		}

		/// <summary>
		/// Does nothing when LastModified is missing. Past MaximumStorageTimeInHours the package is
		/// deleted. Past MinimumStorageTimeInHours it is deleted only if every registered importer
		/// has an "Imported_" blob ending in its GUID; before that it stays. With 24 and 168 hours,
		/// a ready blob 30 hours old needs all imports, and one 200 hours old is removed
		/// regardless.
		/// </summary>
		private void CheckAndPerformCleanup(CloudBlockBlob readyFileBlob, List<Guid> registeredImporters, CloudBlobDirectory packageBlobDirectory)
		{
			// Clean up if the maximum storage time has elapsed
			var readyLastModified = readyFileBlob.Properties.LastModified;
			if (readyLastModified.HasValue)
			{
				bool performCleanup = true;
				
				if (readyLastModified.Value.UtcDateTime.AddHours(PluginOptions.MaximumStorageTimeInHours) < DateTime.UtcNow)
				{
					performCleanup = true;
				}
				// Otherwise, after the minimum storage time, check whether all registered importers have imported the package
				else if (readyLastModified.Value.UtcDateTime.AddHours(PluginOptions.MinimumStorageTimeInHours) < DateTime.UtcNow)
				{
					var imports = PluginOptions.Container.ListBlobs(packageBlobDirectory.Prefix + "Imported_", false, BlobListingDetails.None, this.PluginOptions.BlobOptionsForListing).OfType<CloudBlockBlob>();
					var blobImporters = new List<Guid>();
					
					foreach (var blob in imports)
					{
						Guid vaultGuid = Guid.Empty;

						// The GUID is the text after the last '_' of the blob name, taken the same
						// way as the importer id from IgnoreFileName.
						if (Guid.TryParse(blob.Name.Split('_').LastOrDefault(), out vaultGuid))
						{
							blobImporters.Add(vaultGuid);
						}
					}

					foreach (Guid vault in registeredImporters)
					{
						if (!blobImporters.Contains(vault))
						{
							performCleanup = false;
							break;
						}
					}
				}
				else
				{
					performCleanup = false;
				}

				if (performCleanup)
				{
					this.LogMessageIfDebugEnabled(string.Format("Directory time-based clean-up: {0}", packageBlobDirectory.Prefix));
					// The ready blob is deleted first; if it is missing, the call throws, and that
					// exception escapes to the download's catch.
					this.DeleteDirectoryTreeInContainer(packageBlobDirectory, readyFileBlob, true);
				}
			}
		}

		public IEnumerable<string> GetExternalDirectories()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Concatenates the per-folder results in configured order; ValidateAndGetBlobFolders
		/// throws when no folder holds blobs.
		/// </summary>
		public IEnumerable<string> GetExternalDirectories(TransportOptions options)
		{
			var blobFolders = this.ValidateAndGetBlobFolders();
			List<string> result = new List<string>();
			foreach (var folder in blobFolders)
			{
				result.AddRange(this.GetExternalDirectoriesOfBlobFolder(options, folder));
			}

			return result;
		}

		/// <summary>
		/// Works from one flat listing. A directory counts as ready if it holds a blob whose name
		/// starts with its prefix plus ReadyFileName, or any blob when the ready check is off; it
		/// is dropped if it likewise holds an ignore blob. Nested folders count on their own, e.g.
		/// "pkg1/sub", while blobs at the folder root yield an empty name and are left out. The
		/// result is sorted with the default string comparer.
		/// </summary>
		private IEnumerable<string> GetExternalDirectoriesOfBlobFolder(TransportOptions options, string localBlobFolder)
		{
			var dirRef = this.PluginOptions.Container.GetDirectoryReference(localBlobFolder);
			var blobs = dirRef.ListBlobs(useFlatBlobListing: true, blobListingDetails: BlobListingDetails.None, options: PluginOptions.BlobOptionsForListing).OfType<CloudBlockBlob>();
			var readyFilesExistingInSubDirs = new HashSet<string>();
			var ignoreFilesExistingInSubDirs = new List<string>();
			foreach (var blob in blobs)
			{
				if (!options.CheckReadyFileExistence || blob.Name.StartsWith(blob.Parent.Prefix + options.ReadyFileName))
				{
					string directory = blob.Parent.Prefix.Replace(localBlobFolder, "").TrimEnd('/');
					if (!readyFilesExistingInSubDirs.Contains(directory) && !String.IsNullOrEmpty(directory))
					{
						readyFilesExistingInSubDirs.Add(directory);
					}
				}

				if (options.CheckIgnoreFileExistence && blob.Name.StartsWith(blob.Parent.Prefix + options.IgnoreFileName))
				{
					string directory = blob.Parent.Prefix.Replace(localBlobFolder, "").TrimEnd('/');
					if (!ignoreFilesExistingInSubDirs.Contains(directory) && !String.IsNullOrEmpty(directory))
					{
						ignoreFilesExistingInSubDirs.Add(directory);
					}
				}
			}

			return readyFilesExistingInSubDirs.Except(ignoreFilesExistingInSubDirs).OrderBy(x => x);
		}

		/// <summary>
		/// Only the first folder may hold the ImportedNext entry; later folders start with
		/// containsFirstItem false even when the first folder listed nothing.
		/// </summary>
		public IEnumerable<ExternalDirectoryInfo> GetExternalDirectoriesInfo(TransportOptions options)
		{
			var blobFolders = this.ValidateAndGetBlobFolders();
			bool containsFirstItem = true;

			var result = new List<ExternalDirectoryInfo>();

			foreach (var folder in blobFolders)
			{
				result.AddRange(this.GetExternalDirectoriesInfoOfBlobFolder(options, folder, containsFirstItem));
				containsFirstItem = false;
			}

			return result;
		}

		/// <summary>
		/// Same selection as GetExternalDirectoriesOfBlobFolder, plus tracking of directories that
		/// hold a failure blob. A selected directory with one is Failed; otherwise the first in
		/// sorted order is ImportedNext and the rest are InQueue. first is cleared after the first
		/// entry whatever its status, so if that entry is Failed, no entry in the folder is
		/// ImportedNext.
		/// </summary>
		private IEnumerable<ExternalDirectoryInfo> GetExternalDirectoriesInfoOfBlobFolder(TransportOptions options, string localBlobFolder, bool containsFirstItem)
		{
			var dirRef = this.PluginOptions.Container.GetDirectoryReference(localBlobFolder);
			var blobs = dirRef.ListBlobs(useFlatBlobListing: true, blobListingDetails: BlobListingDetails.None, options: PluginOptions.BlobOptionsForListing).OfType<CloudBlockBlob>();
			var readyFilesExistingInSubDirs = new HashSet<string>();
			var ignoreFilesExistingInSubDirs = new List<string>();
			var errorFilesExistingInSubDirs = new List<string>();
			foreach (var blob in blobs)
			{
				if (!options.CheckReadyFileExistence || blob.Name.StartsWith(blob.Parent.Prefix + options.ReadyFileName))
				{
					string directory = blob.Parent.Prefix.Replace(localBlobFolder, "").TrimEnd('/');
					if (!readyFilesExistingInSubDirs.Contains(directory) && !String.IsNullOrEmpty(directory))
					{
						readyFilesExistingInSubDirs.Add(directory);
					}
				}

				if (options.CheckIgnoreFileExistence && blob.Name.StartsWith(blob.Parent.Prefix + options.IgnoreFileName))
				{
					string directory = blob.Parent.Prefix.Replace(localBlobFolder, "").TrimEnd('/');
					if (!ignoreFilesExistingInSubDirs.Contains(directory) && !String.IsNullOrEmpty(directory))
					{
						ignoreFilesExistingInSubDirs.Add(directory);
					}
				}

				if (blob.Name.StartsWith(blob.Parent.Prefix + options.FailureFileName))
				{
					string directory = blob.Parent.Prefix.Replace(localBlobFolder, "").TrimEnd('/');
					if (!errorFilesExistingInSubDirs.Contains(directory) && !String.IsNullOrEmpty(directory))
					{
						errorFilesExistingInSubDirs.Add(directory);
					}
				}
			}

			var resultList = new List<ExternalDirectoryInfo>();
			bool first = containsFirstItem;
			foreach (var directory in readyFilesExistingInSubDirs.Except(ignoreFilesExistingInSubDirs).OrderBy(x => x))
			{
				if (errorFilesExistingInSubDirs.Contains(directory))
				{
					resultList.Add(new ExternalDirectoryInfo { DirectoryName = directory, Status = DirectoryStatus.Failed });
				}
				else if (first)
				{
					resultList.Add(new ExternalDirectoryInfo { DirectoryName = directory, Status = DirectoryStatus.ImportedNext });
				}
				else
				{
					resultList.Add(new ExternalDirectoryInfo { DirectoryName = directory, Status = DirectoryStatus.InQueue });
				}

				first = false;
			}
			return resultList;
		}

		/// <summary>
		/// Keeps, in configured order, the folders under which any blob or directory is listed. If
		/// none qualify, all folders must share the text before their first '-': "in-a1/" and
		/// "in-b2/" give "in". Any listing under "in-" then leads to the password exception, and an
		/// empty one leads to the missing-folder exception.
		/// </summary>
		private IReadOnlyList<string> ValidateAndGetBlobFolders()
		{
			var foundFolders = new List<string>();
			foreach (var localBlobFolder in this.BlobLocalFolders)
			{
				// Check that the container contains items
				if (this.PluginOptions.Container.ListBlobs(localBlobFolder, false, BlobListingDetails.None, this.PluginOptions.BlobOptionsForListing).Any())
				{
					foundFolders.Add(localBlobFolder);
				}
			}

			// If none of the predefined folder contents, let's check if this is the "name-" pattern
			bool alsoHistoryTableFound = false;
			if (!foundFolders.Any())
			{
				string folderNameWithoutPostfix = GetFolderNameWithoutPostfix(BlobLocalFolders);
				string historyTableHint = folderNameWithoutPostfix + "-";

				// Check that the container contains any other transfers
				alsoHistoryTableFound = this.PluginOptions.Container.ListBlobs(historyTableHint, false, BlobListingDetails.None, this.PluginOptions.BlobOptionsForListing).Any();
			}

			if (foundFolders.Any())
			{
				return foundFolders;
			}
			else if (alsoHistoryTableFound)
			{
				// If there are folders but they are "name-", this indicates a wrong password
				throw new Exception("The password is incorrect.");
			}

			// If there were no folders with content, using any of these, show error to the user
			throw new Exception("Given folder name does not exist.");
		}

		/// <summary>
		/// FolderNames is checked before FolderName, and either must be the first ';' part. Returns
		/// the raw part, which the constructor cuts from the access string, and the parsed folders:
		/// "FolderName=in-a1;AuthType=C;..." gives ("FolderName=in-a1", ["in-a1/"]).
		/// </summary>
		private Tuple<string, IReadOnlyList<string>> ResolveLocalBlobFolders(string blobAccessInformation)
		{
			string folderNamesParameter;
			
			if (this.TryGetFoldersParameter(blobAccessInformation, "FolderNames", out folderNamesParameter))
			{
				return Tuple.Create<string, IReadOnlyList<string>>(folderNamesParameter, ParseFolders(folderNamesParameter));
			}

			if (this.TryGetFoldersParameter(blobAccessInformation, "FolderName", out folderNamesParameter))
			{
				return Tuple.Create<string, IReadOnlyList<string>>(folderNamesParameter, ParseFolders(folderNamesParameter));
			}

			throw new System.ArgumentException("The blob storage folder name was not specified.");
		}

		private bool TryGetFoldersParameter(string blobAccessInformation, string parameterName, out string foldersParameter)
		{
			// Compares the text before the first '=' of the whole string, ignoring case.
			if (blobAccessInformation.Split('=').First().Equals(parameterName, StringComparison.InvariantCultureIgnoreCase))
			{
				foldersParameter = blobAccessInformation.Split(';').First();
				return true;
			}

			foldersParameter = null;
			return false;
		}

		/// <summary>
		/// The content root is removed wherever it occurs in the blob name, and '/' becomes '\':
		/// root "in-a/" with blob "in-a/pkg1/docs/a.pdf" gives LocalDirectory + "\pkg1\docs\a.pdf".
		/// </summary>
		private string GetLocalPathForBlobDownload(string blobStorageContentRoot, CloudBlockBlob blob)
		{
			string relativePath = blob.Name.Replace(blobStorageContentRoot, "").Replace('/', '\\');

			// A segment made only of dots and spaces with ".." in it would point above the local directory.
			if (relativePath.Split('\\').Any(segment => segment.Contains("..") && segment.Trim(' ', '.').Length == 0))
			{
				throw new InvalidDataException(string.Format("The BLOB name {0} does not map to a path inside the local directory.", blob.Name));
			}

			return PluginOptions.LocalDirectory + "\\" + relativePath;
		}

		/// <summary>
		/// Takes the value after the last '=', splits it on ':' and adds '/' to each piece:
		/// "FolderNames=in-a:in-b" gives "in-a/" and "in-b/".
		/// </summary>
		private static List<string> ParseFolders(string foldersParameter)
		{
			return foldersParameter.Split('=').Last().TrimEnd(';').Split(':').Select(f => f + '/').ToList();
		}

		/// <summary>
		/// An upload without a file sends an empty MemoryStream, which produces a zero-length blob;
		/// a download without a file throws FileNotFoundException. Downloads open for write with
		/// overwrite, and uploads open for read without it.
		/// </summary>
		private static Stream OpenFileForTransfer(string file, TransferDirection direction, uint maxTransferRetries)
		{
			if (string.IsNullOrEmpty(file) && direction == TransferDirection.Upstream)
			{
				return new MemoryStream();
			}
			else if (string.IsNullOrEmpty(file))
			{
				throw new FileNotFoundException();
			}

			FileAccess accessType;
			bool overwrite;

			switch (direction)
			{
				case TransferDirection.Downstream:
					accessType = FileAccess.Write;
					overwrite = true;
					break;
				case TransferDirection.Upstream:
					accessType = FileAccess.Read;
					overwrite = false;
					break;
				default:
					throw new ArgumentException();
			}

			return new FileStreamWithRetry(FileApiWrapper.GetFileHandle(file, overwrite: overwrite), accessType, maxTransferRetries * 2);
		}

		/// <summary>
		/// All folders must share the text before their first '-'. A folder without '-' makes
		/// IndexOf return -1 and Substring throw; differing bases throw an exception carrying the
		/// count of distinct bases.
		/// </summary>
		private static string GetFolderNameWithoutPostfix(IReadOnlyList<string> folders)
		{
			HashSet<string> foldersTrimmed = new HashSet<string>();
			foreach (var folder in folders)
			{
				foldersTrimmed.Add(folder.Substring(0, folder.IndexOf('-')));
			}

			if (foldersTrimmed.Count == 1)
			{
				return foldersTrimmed.First();
			}

			throw new Exception(string.Format("Parsing the folder name failed. {0}", foldersTrimmed.Count));
		}
		#endregion
	}
}
