using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using CyviRel.Win32Api.IO;
using CyviRel.DataTransport.Interface;
using CyviRel.ReplicationTransport;
using CommonRoutines;
using CyviRel.Win32Api;
using NLog;
using CyviRel.DataTransport;
using CyviRel.Common;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CyviRel.IntermediateReplication
{
	/// <summary>
	/// Provides the externally transported replication API.
	/// </summary>
	public class ReplicationClass
	{
		private const string TemplateString = "MFREPacket";
		internal const string ReadyFile = "Ready.ebin";
		private const string TransportSignal = "TransportSignal";
		private const string TransportErrorSignal = "TransportErrorSignal";
		private const string FileMask = "*.ebin|Encryption.conf";
		private const string ImportedMarkerPrefix = "Imported_";
		private const string FailureMarkerPrefix = "Failed_";
		private const int MaxCorruptionRecoveryAttempts = 5;
		private const int MaxUploadRecoveryAttempts = 5;
		private const uint MaxFileOperationRetryAttempts = 5;

		private TransportPlugin transportPlugin = default;

		struct MissingFiles
		{
			public string ReadyFile { get; set; }
			public IReadOnlyList<string> Files { get; set; }
		}

		/// <summary>
		/// Provides access to the Replication Class event registration.
		/// </summary>
		public ProcessingEvents Events { get; } = new ProcessingEvents();

		/// <summary>
		/// Obtains the target identifier for a target location.
		/// </summary>
		public string GetTargetLocationId(string dirSelected, string connectionString)
		{
			var uploadedDirectory = FileApiWrapper.PrependLongPathIdentifier(dirSelected);
			var initializer = new TransportInitializer();
			return initializer.Initialize(uploadedDirectory, connectionString).GetUploadTargetId();
		}

		/// <summary>
		/// Uploads a file tree by encrypting and splitting it into multiple files.
		/// </summary>
		/// <param name="dirSelected">Directory location to upload.</param>
		/// <param name="passkey">Encryption pass key.</param>
		/// <param name="connectionString">Transfer plugin connection string.</param>
		/// <param name="destroyContentPackageAfterFailedUpload">Determines whether the blob should be removed in case the upload of the directory fails.</param>
		public void ProcessDirectory(string dirSelected, string passkey, string connectionString, bool destroyContentPackageAfterFailedUpload)
		{
			var uploadedDirectory = FileApiWrapper.PrependLongPathIdentifier(dirSelected);

			try
			{
				// Get the directory and file information.
				var files = new List<string>();
				var filesSizes = new List<long>();
				var directories = new List<string> { string.Empty };

				// This is a breadth-first walk. The list grows while it is being scanned, so an
				// index loop is used rather than foreach. Entry 0, the empty string, stands for
				// the root itself.
				for (int i = 0; i < directories.Count; i++)
				{
					string abs_path = FileHelper.CombineTrustedPath(uploadedDirectory, directories[i]);
					var subdirectories = FileRoutines.GetDirectories(abs_path);

					foreach (string subdirectory in subdirectories)
						directories.Add(FileHelper.CombineTrustedPath(directories[i], subdirectory));
				}

				foreach (string directory in directories)
				{
					foreach (var filePath in FileRoutines.GetFiles(FileHelper.CombineTrustedPath(uploadedDirectory, directory), "*.*"))
					{
						files.Add(FileHelper.CombineTrustedPath(directory, filePath));
						filesSizes.Add(filePath.Length);
					}
				}

				// Start the upload process.
				this.transportPlugin = this.transportPlugin.ReplaceWith(uploadedDirectory, connectionString);

				if (FlaggedFeatures.Server.T164964_BlobReplicationNewEncrypting)
				{
					using (var encryptionAlgs = EncryptionAlgorithms.CreateForEncryption(passkey))
					{
						CryptoConfigurationFile.Write(Path.Combine(uploadedDirectory, "Encryption.conf"), encryptionAlgs.Config);
						CompressEncryptAndSplitPackages(passkey, uploadedDirectory, encryptionAlgs.PackageAlg, encryptionAlgs.LogAlg, files);
					}
				}
				else
				{
					using (var alg = Encryption.CreateAlgorithmOld(passkey))
						CompressEncryptAndSplitPackages(passkey, uploadedDirectory, alg, null, files);
				}

				// Directories are removed in reverse discovery order, so a child always goes
				// before its parent. The loop stops at index 1 so the root, entry 0, is kept; it
				// still holds the fragments and the log.
				for (var i = directories.Count; i > 1; i--)
				{
					var directory = directories[i - 1];
					var dir_path = FileHelper.CombineTrustedPath(uploadedDirectory, directory);
					FileRoutines.DeleteDirectory(dir_path);
					directories.RemoveAt(i - 1);
				}
				var options = new TransportOptions
				{
					ReadyFileName = ReadyFile,
					TransportFileMask = FileMask,
					DestroyContentPackageAfterFailedUpload = destroyContentPackageAfterFailedUpload
				};
				// By this point the folder holds only the fragments, the ready log and, for the
				// new scheme, Encryption.conf. These are what FileMask selects for upload.
				UploadDirectoryWithRetry(uploadedDirectory, options);
			}
			catch (Exception ex)
			{
				EventLogHelper.CreateEventLogErrorEntry(ex);

				// Relay error to caller.
				throw;
			}
		}

		void CompressEncryptAndSplitPackages(string password, string directorySelected, SymmetricAlgorithm alg, SymmetricAlgorithm logEncryptionAlg, List<string> files)
		{
			// Compress.
			using (var split_stream = new StreamSplitter.SplitStream((int)this.transportPlugin.Directory.OptimalFileSplitSizeInMB * /* kb */1024 * /* mb */1024, TemplateString, directorySelected))
			{
				// Encrypt.
				using (var stream = new CryptoStream(split_stream, alg.CreateEncryptor(), CryptoStreamMode.Write))
				{
					// Postfix the stream with details of the package.
					var readyPath = FileHelper.CombineTrustedPath(directorySelected, ReadyFile);

					// The streams chain as deflate, then encrypt, then split. Disposing the
					// deflate stream first flushes its last compressed block into the CryptoStream
					// before that stream writes its final padded block.
					using (var deflateStream = new DeflateStream(stream, CompressionLevel.Fastest))
					using (var packageLog = logEncryptionAlg == null ? LogFileOld.CreateOld(readyPath, password) : (LogFileBase)LogFile.Create(readyPath, logEncryptionAlg))
					{
						// Iterate through the files.
						byte[] buffer = new byte[524288];

						foreach (var file in files)
						{
							var filePath = FileHelper.CombineTrustedPath(directorySelected, file);

							using (var file_handle = FileRoutines.GetFileHandle(filePath, false))
							using (var fileStream = new FileStreamWithRetry(file_handle, FileAccess.Read, 1024 * 1024, MaxFileOperationRetryAttempts))
							using (var md5 = MD5.Create())
							{
								// Copy the file to the stream.
								var bytesRead = 524288;

								// The loop stops on the first read that returns fewer than 524288
								// bytes. If a file's length is an exact multiple of the buffer
								// size, it ends with one extra read of zero bytes, which adds
								// nothing to the hash or the output.
								while (bytesRead == 524288)
								{
									bytesRead = fileStream.Read(buffer, 0, 524288);

									md5.TransformBlock(buffer, 0, bytesRead, buffer, 0);
									deflateStream.Write(buffer, 0, bytesRead);
								}

								md5.TransformFinalBlock(new byte[0], 0, 0);
								// The recorded size is the real stream length. The receiver reads
								// exactly this many inflated bytes per file, so this record is
								// what keeps the packed files separable.
								packageLog.RecordFile(LogFileBase.FileRecord.Create(file, fileStream.Length, md5));
							}
						}
					}

					// Delete the files.
					foreach (var file in files)
					{
						var filePath = FileHelper.CombineTrustedPath(directorySelected, file);
						FileRoutines.DeleteFile(filePath);
					}
				}

				split_stream.Close();
			}
		}

		/// <summary>
		/// Reconstitutes a file tree from files that have been encrypted and split.
		/// </summary>
		/// <param name="dirSelected">The folder that contains the package to process.</param>
		/// <param name="passkey">Encryption pass key.</param>
		/// <param name="connectionString">Transfer plugin connection string.</param>
		/// <param name="vaultGuid">The vault GUID</param>
		/// <param name="vaultName">The vault name</param>
		/// <param name="cancellationToken">A cancellation token that allows the process to be cancelled.</param>
		public void ProcessPackages(string dirSelected, string passkey, string connectionString, string vaultGuid, string vaultName, CancellationToken cancellationToken)
		{
			// Start the process.
			var downloadedDirectory = FileApiWrapper.PrependLongPathIdentifier(dirSelected);
			string workingFolder = "";

			try
			{
				this.transportPlugin = this.transportPlugin.ReplaceWith(downloadedDirectory, connectionString);

				var options = new TransportOptions();
				options.ReadyFileName = ReadyFile;
				options.IgnoreFileName = ImportedMarkerPrefix + vaultGuid;
				options.FailureFileName = FailureMarkerPrefix + vaultGuid;
				options.CheckIgnoreFileExistence = true;
				options.TransportFileMask = FileMask;
				options.VaultName = vaultName;

				this.transportPlugin.Logger.Error("Processing packages for vault {}...", vaultGuid);
				foreach (var directory in this.transportPlugin.Directory.DownloadDirectories(options))
				{
					this.transportPlugin.Logger.Warn("Processing the package {} for the vault {}...", directory, vaultGuid);
					
					// Process the pending files in the directory.
					workingFolder = FileHelper.CombineUntrustedPath(downloadedDirectory, directory);
					var cryptoConfigPath = Path.Combine(workingFolder, "Encryption.conf");
					// The presence of Encryption.conf selects the newer scheme with separate
					// package and log algorithms. Without it, both the package and its log are
					// decrypted from the passkey alone.
					if (NativeFile.Exists(cryptoConfigPath))
					{
						var config = CryptoConfigurationFile.Read(cryptoConfigPath);
						const uint MaxSupported = 1;
						// Only configuration version 1 is accepted. Any other version fails the
						// whole run before decryption starts.
						if (config.Version != MaxSupported)
							throw new Exception($"Unknown encryption version {config.Version}.");
						using (var encryptionAlgs = EncryptionAlgorithms.CreateForDecryption(passkey, config))
						{
							this.ProcessPackageWithRetry(vaultGuid, workingFolder, encryptionAlgs.PackageAlg, null, encryptionAlgs.LogAlg, options, this.transportPlugin.FileCbn, cancellationToken);
						}
					}
					else
					{
						using (var alg = Encryption.CreateAlgorithmOld(passkey))
							this.ProcessPackageWithRetry(vaultGuid, workingFolder, alg, passkey, null, options, this.transportPlugin.FileCbn, cancellationToken);
					}
					this.transportPlugin.Logger.Warn("Processing the package {} for the vault complete.", directory);
				}
				this.transportPlugin.Logger.Error("Processing packages for the vault {} complete.", vaultGuid);
			}
			catch (Exception e)
			{
				if (this.transportPlugin.HasLogger)
					this.transportPlugin.Logger.Fatal(e, "Processing the packages failed.");

				// Attempt to filter out any processed files.
				try
				{
					var files = new List<string>();
					files.AddRange(FileRoutines.GetFiles(workingFolder, "MFREPacket*.ebin"));
					files.AddRange(FileRoutines.GetFiles(workingFolder, "MFREPacket*.ebin.md5"));

					foreach (var file in files)
					{
						try
						{
							FileRoutines.DeleteFile(FileHelper.CombineTrustedPath(workingFolder, file));
						}
						catch (Exception ex)
						{
							this.transportPlugin.Logger.Warn(ex, "Cleanup of file {} failed.", file);
						}
					}
				}
				catch
				{
					// Nothing really.
				}

				// Relay the error.
				throw;
			}
		}

		/// <summary>
		/// Finalizes the processing of packages from a file tree.
		/// </summary>
		/// <param name="dirSelected">The folder that contains the packages to finalize.</param>
		/// <param name="connectionString">Transfer plugin connection string.</param>
		public void ProcessPackagesFinalize(string dirSelected, string connectionString)
		{
			var downloadedDirectory = FileApiWrapper.PrependLongPathIdentifier(dirSelected);

			try
			{
				this.transportPlugin = this.transportPlugin.ReplaceWith(downloadedDirectory, connectionString);

				this.transportPlugin.Logger.Error("Finalizing the packages in the directory {}...", dirSelected);

				string dirPath = FileApiWrapper.GetParentDirectoryName(downloadedDirectory);
				// This keeps only the last path segment relative to the parent. For example,
				// "\\?\C:\in\pkg" with parent "\\?\C:\in\" gives "pkg".
				dirPath = downloadedDirectory.Replace(dirPath, string.Empty);

				// Check this directory to see if we have to process it.
				var transports = FileRoutines.GetFiles(downloadedDirectory, TransportSignal);

				// Only folders carrying TransportSignal are finalized. With Imported_ markers
				// present, each marker finalizes the download; without any, the external copy is
				// removed.
				if (transports.Count > 0)
				{
					// Attempt to find the vault import signal.
					transports.Clear();
					transports.AddRange(FileRoutines.GetFiles(downloadedDirectory, "Imported_*"));

					if (transports.Count > 0)
					{
						foreach (var transport in transports)
						{
							this.transportPlugin.Logger.Warn("Finalizing the package {} with marker {}...", dirPath, transport);
							this.transportPlugin.Directory.FinalizeDownload(transport, dirPath);
							this.transportPlugin.Logger.Warn("Finalizing the package {} with marker {}...", dirPath, transport);
						}
					}
					else
					{
						// Destroy the originating directory.
						this.transportPlugin.Logger.Warn("Removing the package {} from the external storage...", dirPath);
						this.transportPlugin.Directory.RemoveExternalDirectory(dirPath, ReadyFile, true);
						this.transportPlugin.Logger.Warn("Removing the package {} from the external complete.", dirPath);
					}

					// Remove the transport signal.
					FileRoutines.DeleteFile(FileHelper.CombineTrustedPath(downloadedDirectory, TransportSignal));
				}
			}
			catch (Exception e)
			{
				if (this.transportPlugin.HasLogger)
					this.transportPlugin.Logger?.Error(e, "Finalizing the packages in the directory {} failed.", dirSelected);

				// Relay the error.
				throw;
			}
		}

		/// <summary>
		/// Reports the errors on downloading from a file tree.
		/// </summary>
		/// <param name="directorySelected">The folder that contains the directory tree.</param>
		/// <param name="connectionString">Transfer plugin connection string.</param>
		/// <param name="recursive">Controls whether directories should be recursed.</param>
		public void ReportDownloadErrors(string directorySelected, string connectionString, bool recursive)
		{
			var directories = new List<string> { directorySelected };
			if (recursive)
			{
				foreach (var directory in FileRoutines.GetDirectories(directorySelected))
					directories.Add(FileHelper.CombineTrustedPath(directorySelected, directory));
			}

			foreach (var directory in directories)
				this.ReportDownloadErrors(directory, connectionString);
		}

		/// <summary>
		/// Cancels the current operation from a different thread.
		/// </summary>
		public void Cancel()
		{
			try
			{
				this.transportPlugin.Cancel();
			}
			catch
			{
				// Nothing really.
			}
		}

		/// <summary>
		/// Flushes all available logs.
		/// </summary>
		public void FlushLogs()
		{
			if (this.transportPlugin.HasLogger)
				LogManager.Flush();
		}

		/// <summary>
		/// Allows Configuration Center display system to view contents of the external transport queue.
		/// </summary>
		public IReplicationPackageList GetExternalDirectories(string connectionString, string vaultGuid)
		{
			var transportInit = new TransportInitializer();

			this.transportPlugin = transportPlugin.ReplaceWith(Path.GetTempPath(), connectionString);

			var options = new TransportOptions();
			options.IgnoreFileName = ImportedMarkerPrefix + vaultGuid;
			options.FailureFileName = FailureMarkerPrefix + vaultGuid;
			options.CheckIgnoreFileExistence = true;
			options.FailureFileName = FailureMarkerPrefix + vaultGuid;

			var items = this.transportPlugin.Directory.GetExternalDirectoriesInfo(options);
			IReplicationPackageList list = new ReplicationPackageList();

			foreach (var item in items)
			{
				var dir = new ReplicationPackageInfo()
				{
					packageName = item.DirectoryName,
					packageStatus = this.MapDirectoryStatusToReplicationPackageStatus(item.Status),
				};

				list.Add(dir);
			}

			return list;
		}

		ReplicationPackageStatus MapDirectoryStatusToReplicationPackageStatus(DirectoryStatus directoryStatus)
		{
			if (directoryStatus == DirectoryStatus.Failed)
				return ReplicationPackageStatus.Failed;

			if (directoryStatus == DirectoryStatus.ImportedNext)
				return ReplicationPackageStatus.ImportedNext;

			if (directoryStatus == DirectoryStatus.InQueue)
				return ReplicationPackageStatus.InQueue;

			throw new Exception("Unsupported status.");
		}

		/// <summary>
		/// Allows Configuration Center to remove items from the external transport queue.
		/// </summary>
		public void RemoveExternalDirectories(string connectionString, string[] directoriesToDelete)
		{
			this.transportPlugin = this.transportPlugin.ReplaceWith(Path.GetTempPath(), connectionString);
			this.transportPlugin.Directory.RemoveExternalDirectories(directoriesToDelete, ReadyFile, false);
		}

		/// <summary>
		/// Uploads a single directory and attempts upload fixups on error.
		/// </summary>
		/// <param name="uploadedDirectory">The directory to upload.</param>
		/// <param name="options">The upload options.</param>
		private void UploadDirectoryWithRetry(string uploadedDirectory, TransportOptions options)
		{
			string ready = null;
			try
			{
				// Do the central upload (returns the ready file if it was uploaded in this process).
				this.transportPlugin.Logger.Error("Uploading the directory {}...", uploadedDirectory);
				// A ready path is returned only when the ready file was uploaded by this call.
				// Null tells FinalizeDirectoryUpload that the upload did not complete.
				ready = this.transportPlugin.Directory.UploadDirectory(options);

				// Verify that all files where uploaded (this is a race condition check).
				var verification = this.VerifyUploadedFiles(uploadedDirectory, options);
				if (verification.Files.Any())
					throw new FilesMissingException("Some of the uploaded files are missing from the blob storage.", verification.Files);
			}
			catch (OperationCanceledException e)
			{
				// On cancellation ready is cleared, so the finally block finalizes the upload as
				// failed.
				ready = null;
				this.transportPlugin.Logger.Error(e, "The upload of the directory {} was cancelled.", uploadedDirectory);
				throw;
			}
			catch (Exception e)
			{
				ready = null;
				this.transportPlugin.Logger.Error(e, "The upload of the directory {} failed. Attempting recovery...", uploadedDirectory);

				// Verify the remaining files and retrieve the ready while doing it.
				try
				{
					ready = TryVerifyUploadedFilesWithRecovery(uploadedDirectory, options);
				}
				catch (FilesMissingException fme)
				{
					this.transportPlugin.Logger.Error(fme, "The upload recovery of the directory {} failed.", uploadedDirectory);
					throw;
				}
				catch (Exception e2)
				{
					this.transportPlugin.Logger.Error(e2, "The upload recovery of the directory {} failed.", uploadedDirectory);
					throw new AggregateException(e, e2);
				}
			}
			finally
			{
				this.transportPlugin.Logger.Warn("Finalizing the upload of the directory {}. Ready: {}", uploadedDirectory, !string.IsNullOrEmpty(ready));

				// If the upload failed, the callee should attempt to remove the cbn blob. In the case of the server, consider
				// DestroyContentPackageAfterFailedUpload transport option that tells the plugin to remove the blob on encountering an error.
				// The destruction of the blob must happen regardless of the fact the pickup failed to gather files.
				this.transportPlugin.Directory.FinalizeDirectoryUpload(options, ready);
				this.transportPlugin.Logger.Error("Finished the upload of the directory {}.", uploadedDirectory);
			}
		}

		/// <summary>
		/// Verifies the uploaded directory files and attempts to recover if files are missing.
		/// </summary>
		/// <param name="uploadedDirectory">The uploaded directory path.</param>
		/// <param name="options">The used upload transport options.</param>
		/// <returns>A path to the ready file in the uploaded directory.</returns>
		private string TryVerifyUploadedFilesWithRecovery(string uploadedDirectory, TransportOptions options)
		{
			var verification = this.VerifyUploadedFiles(uploadedDirectory, options);

			// Recover straggling files.
			string ready = null;
			var i = 0;
			var directoryName = new NativeDirectoryInfo(uploadedDirectory).Name;
			// At most MaxUploadRecoveryAttempts rounds are made. Upload errors are logged and
			// swallowed until the last round, and the files are verified again after every round,
			// including failed ones.
			while (verification.Files.Any() && i < MaxUploadRecoveryAttempts)
			{
				// Up the counter regardless of what happens.
				i++;
				
				try
				{
					ready = this.transportPlugin.FileCbn.UploadFilesToDirectory(options, directoryName, verification.Files);
				}
				catch (Exception e)
				{
					this.transportPlugin.Logger.Error(e, "Uploading files of the directory {} failed.", uploadedDirectory);
					if (i >= MaxUploadRecoveryAttempts)
						throw;
				}

				// Verify the solution, again.
				verification = this.VerifyUploadedFiles(uploadedDirectory, options);
			}

			if (verification.Files.Any())
				throw new FilesMissingException("Some of the uploaded files are missing from the blob storage.", verification.Files);

			// The ready path from a recovery upload takes precedence; otherwise the one found
			// during verification is used.
			return string.IsNullOrEmpty(ready) ? verification.ReadyFile : ready;
		}

		/// <summary>
		/// Verifies that all the files in the uploaded directory exist in the managed blob storage.
		/// </summary>
		/// <param name="uploadedDirectory">The directory to verify.</param>
		/// <param name="options">The upload transport options.</param>
		/// <returns>The missing files (empty if none).</returns>
		private MissingFiles VerifyUploadedFiles(string uploadedDirectory, TransportOptions options)
		{
			// Return a negative answer.
			if (this.transportPlugin.FileCbn == null)
				return new MissingFiles { ReadyFile = null, Files = new List<string>() };

			// Fire an event.
			this.Events.OnVerifyingUploadedFiles(this, new VerifyingUploadedFilesEventArgs(uploadedDirectory));

			// Get the uploaded files.
			var extractedFiles = new HashSet<string>(FileApiWrapper.GetFilesInDirectoryTree(uploadedDirectory).Select((path) => new NativeFileInfo(path).Name));
			string directoryName = new NativeDirectoryInfo(uploadedDirectory).Name;
			var files = this.transportPlugin.FileCbn.VerifyExixtenceInDirectory(options, directoryName, extractedFiles).ToList();
			// Names returned by the storage check are removed from the set, leaving only names it
			// did not confirm.
			extractedFiles.ExceptWith(files);
			// The ready file is taken out of the missing list. When it was still unconfirmed, its
			// local path is returned in place of it being reported missing.
			string ready = extractedFiles.Remove(options.ReadyFileName) ? uploadedDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + "\\" + options.ReadyFileName : null;
			var missing = extractedFiles;

			if (missing.Any())
				this.transportPlugin.Logger.Error("Verifying the upload of directory {} failed.", uploadedDirectory);

			return new MissingFiles { ReadyFile = ready, Files = missing.ToList() };
		}

		/// <summary>
		/// Processes the packages using retries.
		/// </summary>
		/// <param name="workingFolder">Working folder to process.</param>
		/// <param name="alg">Encryption algorithm.</param>
		/// <param name="logDecryptionAlg">The algorithm to decrypt the log files.</param>
		/// <param name="options">Upload options.</param>
		private void ProcessPackageWithRetry(string vaultGuid, string workingFolder, SymmetricAlgorithm alg, string passkey, SymmetricAlgorithm logDecryptionAlg, TransportOptions options, IFileTransport fileTransportCBN, CancellationToken cancellationToken)
		{
			// Invariant: Package version failures are an exception case. We do not take into consideration (for simplicity)
			// the packages that are not failed initially, but failed in the last retry. Such packages would fail the process
			// but would not write a failure marker to the export/import process.
			bool isInitialPackageVersionValid = true;

			try
			{
				var retryAttempt = 0;
				bool repeatProcessing;

				do
				{
					repeatProcessing = false;
					++retryAttempt;

					try
					{
						this.transportPlugin.Logger.Info("Processing the package {} for the vault {}. Attempt: {}", workingFolder, vaultGuid, retryAttempt);

						// Obtain the current package version.
						isInitialPackageVersionValid = true;
						// The flag is reset to true before each attempt. ProcessPackage returns
						// false only after success, so the flag stays true whenever an attempt
						// throws.
						isInitialPackageVersionValid = this.ProcessPackage(vaultGuid, workingFolder, alg, passkey, logDecryptionAlg, options, cancellationToken);
					}
					catch (IOException ex)
					{
						// Retry procssing the package.
						if (retryAttempt >= MaxUploadRecoveryAttempts)
							throw;

						this.transportPlugin.Logger.Error(ex, $"I/O error detected. Retrying package processing...");
						repeatProcessing = true;
					}
					catch (CorruptionDetectedException cde)
					{
						this.transportPlugin.Logger.Error(cde, "Corruption detected. Attempting recovery...");

						// When the corruption is detected, attempt to restore the corruption.
						int corruptedFileCount;
						bool result;
						try
						{
							// FilesMissingException is handled here as a kind of corruption. Its
							// missing list is added to the files to be downloaded again.
							result = TryRecoverFromCorruption(options, workingFolder, retryAttempt, (cde as FilesMissingException)?.MissingFiles, fileTransportCBN, cancellationToken, out corruptedFileCount);
						}
						catch (Exception e)
						{
							this.transportPlugin.Logger.Error(e, "Recovery from corruption failed.");
							throw new AggregateException(cde, e);
						}

						this.transportPlugin.Logger.Warn("Recovered from corruption: {}, Attempt: {}, Files recovered: {} ", result, retryAttempt, corruptedFileCount);
						// Rethrowing here rethrows the original corruption exception, not a
						// recovery error.
						if (!result)
							throw;

						// Prevent endless loop.
						if (retryAttempt >= MaxCorruptionRecoveryAttempts)
							throw;

						// Do not retry the package if no files were recovered.
						repeatProcessing = corruptedFileCount != 0;
					}
				} while (repeatProcessing);
			}
			catch (Exception e)
			{
				this.transportPlugin.Logger.Error(e, "Processing the package {} for the vault {} failed. Marking as failed: {}...", workingFolder, vaultGuid, isInitialPackageVersionValid);

				// If the version was at least validated at the beginning.
				if (isInitialPackageVersionValid)
				{
					// In the case of any package failures, write the failure marker on the first package failure.
					// Do this in order avoid marking all the subsequent packages as failed. This can then only
					// happen in the final Failed_ marker written by the VFS plugin on the next import cycle.
					this.WriteFailureMarker(vaultGuid, workingFolder, e.ToString());

					// If there was a shared transport folder, make sure it knows about the situation right away.
					WriteFinalizationTransportSignal(workingFolder, TransportErrorSignal);
				}

				// Relay.
				throw;
			}
		}

		/// <summary>
		/// Processes a remote package (take 2).
		/// </summary>
		private bool ProcessPackage(string vaultGuid, string workingFolder, SymmetricAlgorithm alg, string passkey, SymmetricAlgorithm logDecryptionAlg, TransportOptions options, CancellationToken cancellationToken)
		{
			this.Events.OnInflatingPackage(this, new InflatingPackageEventArgs(vaultGuid, workingFolder));

			bool isInitialPackageVersionValid = true;

			using (var joinStream = new StreamSplitter.JoinStream(TemplateString, workingFolder, this.transportPlugin.Logger))
			{
				try
				{
					this.ProcessPackageStream(joinStream, workingFolder, alg, passkey, logDecryptionAlg);
				}
				catch (Exception e) 
				{
					this.transportPlugin.Logger.Error(e, "Processing the package {} of the vault {} failed.", workingFolder, vaultGuid);

					// Attempt to detect corruptions.
					var latestFragment = joinStream.CurrentFragment;
					
					// Detect corrupted file streams.
					CorruptionDetectedException cde;
					try
					{
						cde = joinStream.CloseAndDetectCorruption(e);
						if (cde != null)
							this.transportPlugin.Logger.Warn(cde, "The package {} was corrupted.", workingFolder);
					}
					catch (Exception e2)
					{
						this.transportPlugin.Logger.Error(e2, "Detecting the corruption of the package {} failed.", workingFolder);
						throw new AggregateException(e, e2);
					}

					// Attempt to detect missing files.
					var missingFilesInCbn = this.LocateMissingFragments(options, workingFolder, latestFragment, cancellationToken).ToList();
					// A missing-fragment exception replaces any detected corruption, because it
					// carries the file list needed for recovery.
					if (missingFilesInCbn.Any())
						cde = new FilesMissingException(string.Format("{0} local file fragments are missing when processing a package of the vault {1}.", missingFilesInCbn.Count, vaultGuid), missingFilesInCbn, e);

					// Prepare the corruption error to be relayed.
					if (cde != null)
						throw cde;

					// Rethrow the original exception since this must be an extraction/server error.
					throw;
				}
			}

			// This is reached only after the whole stream was inflated without error. Returning
			// false is the success result.
			isInitialPackageVersionValid = false;

			// Remove all the extracted files (handles the initial package cleanup too).
			var packages = new List<string>();
			packages.AddRange(FileRoutines.GetFiles(workingFolder, "MFREPacket*.ebin"));
			packages.AddRange(FileRoutines.GetFiles(workingFolder, "MFREPacket*.ebin.md5"));
			foreach (var package in packages)
				FileRoutines.DeleteFile(FileHelper.CombineTrustedPath(workingFolder, package));

			// Remove the ready file, we won't need it anymore.
			FileRoutines.DeleteFile(FileHelper.CombineTrustedPath(workingFolder, ReadyFile));

			// Remove any found Imported_ markers.
			foreach (var importedMarker in FileRoutines.GetFiles(workingFolder, "Imported_*"))
				FileRoutines.DeleteFile(FileHelper.CombineTrustedPath(workingFolder, importedMarker));

			// Remove any found Failed_ markers.
			foreach (var failedMarker in FileRoutines.GetFiles(workingFolder, "Failed_*"))
				FileRoutines.DeleteFile(FileHelper.CombineTrustedPath(workingFolder, failedMarker));

			// Write a new activation file that the callee can use.
			var tempHandle = FileRoutines.GetFileHandle(FileHelper.CombineTrustedPath(workingFolder, "Ready"), true);
			tempHandle.Close();

			// Write the transport finalization signalling.
			WriteFinalizationTransportSignal(workingFolder, TransportSignal);

			return isInitialPackageVersionValid;
		}

		/// <summary>
		/// Inflates the files of a package stream.
		/// </summary>
		/// <param name="joinStream">The join stream to read from.</param>
		/// <param name="workingFolder">Working folder to process.</param>
		/// <param name="alg">Encryption algorithm.</param>
		/// <param name="logDecryptionAlg">An algorithm to decrypt the log.</param>
		private void ProcessPackageStream(StreamSplitter.JoinStream joinStream, string workingFolder, SymmetricAlgorithm alg, string passkey, SymmetricAlgorithm logDecryptionAlg)
		{
			// Inflate any found files.
			byte[] buffer = new byte[65536];

			var cryptValuePath = FileHelper.CombineTrustedPath(workingFolder, ReadyFile);

			using (var streamReader = new CryptoStreamReader(joinStream, alg.CreateDecryptor()))
			using (var inflateStream = new DeflateStream(streamReader, CompressionMode.Decompress))
			using (var packageLog = logDecryptionAlg == null ? LogFileOld.OpenOld(cryptValuePath, passkey) : (LogFileBase)LogFile.Open(cryptValuePath, logDecryptionAlg))
			{
				// Process the files.
				foreach (var file in packageLog.ReadFiles())
				{
					this.transportPlugin.Logger.Debug("Inflating the file {} ({} bytes)... Estimated position in the stream {}.", file.Name, file.Size, joinStream.Position);

					FileRoutines.CreateDirectory(FileRoutines.GetDirectoryName(FileHelper.CombineUntrustedPath(workingFolder, file.Name)));
					SafeFileHandle fileHandle = FileRoutines.GetFileHandle(FileHelper.CombineUntrustedPath(workingFolder, file.Name), true);
					var totalBytesWritten = (long)0;

					using (var md5 = MD5.Create())
					{
						using (var fileStream = new FileStreamWithRetry(fileHandle, FileAccess.Write, 5))
						{
							// Each read is capped at the bytes still owed to the current file, so
							// the inflate stream stays aligned for the next one. For example, with
							// 70000 bytes left, a full 65536-byte read comes first and then a
							// 4464-byte read. A zero read ends the file early; its hash then
							// mismatches and corruption is raised.
							while (totalBytesWritten < file.Size)
							{
								if (file.Size - totalBytesWritten < buffer.Length)
								{
									var bytesRead = inflateStream.Read(buffer, 0, (int)(file.Size - totalBytesWritten));
									if (bytesRead == 0)
										break;
									md5.TransformBlock(buffer, 0, bytesRead, buffer, 0);
									fileStream.Write(buffer, 0, bytesRead);
									totalBytesWritten += bytesRead;
								}
								else
								{
									var bytesRead = inflateStream.Read(buffer, 0, buffer.Length);
									if (bytesRead == 0)
										break;
									md5.TransformBlock(buffer, 0, bytesRead, buffer, 0);
									fileStream.Write(buffer, 0, bytesRead);
									totalBytesWritten += bytesRead;
								}
							}
						}

						this.transportPlugin.Logger.Debug("Inflated the file {} ({} bytes written) from the stream.", file.Name, totalBytesWritten);

						md5.TransformFinalBlock(new byte[0], 0, 0);

						// A mismatch is raised as CorruptionDetectedException, which the retry
						// loop treats as recoverable by downloading fragments again.
						if (!file.IsValid(md5.Hash))
							throw new CorruptionDetectedException(file.Name, "File MD5 mismatch " + file.Name);
					}
				}

				// Read the leftover (for some reason MD5 calculation won't work without it).
				inflateStream.Read(buffer, 0, buffer.Length);
			}
		}

		/// <summary>
		/// Attempts to recover from a corruption by downloading the files from a separate moderator.
		/// </summary>
		/// <param name="options">Transport options.</param>
		/// <param name="workingFolder">The page folder.</param>
		/// <param name="recoveryAttempt">The recovery attempt.</param>
		/// <param name="missingFilesCbn">Files CBN reported missing.</param>
		/// <param name="fileTransportCBN">An file transport from the complementary resource moderator to repair the corruption.</param>
		/// <param name="cancellationToken">A cancellation token that allows the process to be cancelled.</param>
		/// <param name="corruptedFileCount">Outputs the total number of corrupted files.</param>
		/// <returns>True if the problem of the source directory was corrupted and should be downloaded again.</returns>
		private bool TryRecoverFromCorruption(TransportOptions options, string workingFolder, int recoveryAttempt, IReadOnlyList<string> missingFilesCbn, IFileTransport fileTransportCBN, CancellationToken cancellationToken, out int corruptedFileCount)
		{
			// Obtain the corrupted file list.
			var corruptedFiles = StreamSplitter.JoinStream.DetectCorruptedFiles(TemplateString, workingFolder, this.transportPlugin.Logger, cancellationToken).ToList();
			if (missingFilesCbn != null)
				corruptedFiles.AddRange(missingFilesCbn.Select((file) => FileHelper.CombineTrustedPath(workingFolder, file)));
			corruptedFileCount = corruptedFiles.Count;

			// With corruption reported but no file identified, recovery is refused and the
			// original error is rethrown.
			if (corruptedFileCount == 0)
			{
				this.transportPlugin.Logger.Error("Unable to find corrupted files despite reported corruption when processing the package {}.", workingFolder);
				return false;
			}

			// Raise an event with the files detected as corrupted before filtering the files to retry.
			this.Events.OnFileCorruptionDetected(this, new CorruptionDetectedEventArgs(corruptedFiles));

			// Error out if there is no secondary transport.
			if (fileTransportCBN == null)
				return false;

			// Limit the time files can be corrupted for.
			if (recoveryAttempt >= MaxCorruptionRecoveryAttempts)
			{
				this.transportPlugin.Logger.Warn("Corruption recovery attempts exceeded for the package {}.", workingFolder);
				return false;
			}

			// Delete the current files (provided they exist) and their hash checks.
			var temporaryFiles = corruptedFiles.Concat(corruptedFiles.Select((f) => f + ".md5")).ToList();
			foreach (var file in temporaryFiles)
				FileRoutines.TryDeleteFile(file);

			// Abort corruption recovery in the case where the process was canceled.
			if (cancellationToken.IsCancellationRequested)
				return false;

			try
			{
				// Download from the complementary moderator.
				var dirPath = workingFolder.Replace(FileRoutines.GetDirectoryName(workingFolder), "");
				this.transportPlugin.Logger.Info("Downloading {} files and their checksums into {} in order to recover from corruption...", corruptedFiles.Count, dirPath);

				// The names are made relative to the working folder, with leading separators
				// trimmed, to match the remote directory layout.
				var downloadedFiles = fileTransportCBN.DownloadFilesFromDirectory(options, dirPath, temporaryFiles.Select((f) => f.Replace(workingFolder, "").TrimStart('\\', '/')));

				// An empty download counts as a failed recovery.
				if (!downloadedFiles.ToList().Any())
				{
					this.transportPlugin.Logger.Error("Unable to fix the corruption when processing the package {}.", workingFolder);
					return false;
				}
			}
			catch (CorruptionDetectedException cde)
			{
				this.transportPlugin.Logger.Warn(cde, "Recovering from corruption when processing package {} failed.", workingFolder);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Attempts to detect all the absent file fragments in the package provided the hash file exists.
		/// </summary>
		/// <param name="options">Transport options.</param>
		/// <param name="workingFolder">Local package directory.</param>
		/// <param name="startingFragment">The fragment to start checking existence from.</param>
		/// <param name="cancellationToken">A cancellation token that allows the process to be cancelled.</param>
		/// <returns>A list of fragments that are missing.</returns>
		private IEnumerable<string> LocateMissingFragments(TransportOptions options, string workingFolder, int startingFragment, CancellationToken cancellationToken)
		{
			if (this.transportPlugin.FileCbn == null)
				yield break;

			this.transportPlugin.Logger.Warn("Attempting to locate missing files for the package {} starting from fragment {}.", workingFolder, startingFragment);

			// Get a fragment list and remove ones that don't exist.
			var directoryName = workingFolder.Replace(FileRoutines.GetDirectoryName(workingFolder), "");
			var fileTemplate = FileHelper.CombineTrustedPath(workingFolder, TemplateString);

			// Detect the number of remaining files anew.
			var detectFromFragment = startingFragment;

			// Get a block of 8 files to check for existence and hash files.
			bool missingFilesDetected = false;
			do
			{
				cancellationToken.ThrowIfCancellationRequested();

				// Get more file existence.
				missingFilesDetected = false;

				// Fragments are checked in blocks of eight. For example, starting at 3 checks
				// fragments 3 through 10. Only those absent locally are asked about.
				var sortedFragments = Enumerable.Range(detectFromFragment, 8).Select((index) => CyviRel.ReplicationTransport.StreamSplitter.StreamHelper.GetFragmentFileName(fileTemplate, index)).ToList();
				var filesToCheck = sortedFragments.Where((fragment) => !new NativeFileInfo(FileHelper.CombineTrustedPath(workingFolder, fragment)).Exists).ToList();

				if (filesToCheck.Count == 0)
				{
					// Do not check existence of the files since they are already present. 
					// It is necessary to temporarily handle this situation where no processed file fragments have been read.
					// This has been known to be an issue with cross-zone replication.
					var lastTestedFragment = sortedFragments.Last();
					this.transportPlugin.Logger.Warn("The next fragments of the package {} were available locally. The last tested fragment was {}.", workingFolder, lastTestedFragment);
				}

				foreach (var detectedCbnFile in this.transportPlugin.FileCbn.VerifyExixtenceInDirectory(options, directoryName, filesToCheck))
				{
					this.transportPlugin.Logger.Error("A file fragment {} of the package {} was missing locally.", detectedCbnFile, workingFolder);
					missingFilesDetected = true;
					yield return detectedCbnFile;
				}
				// The start advances by the number of absent fragments. The loop continues only
				// while storage reported some of them. When all eight exist locally, the list is
				// empty and the loop stops.
				detectFromFragment += filesToCheck.Count;
			} while (missingFilesDetected);
		}

		/// <summary>
		/// Reports the errors on downloading from a directory.
		/// </summary>
		/// <param name="dirSelected">The folder that contains the package to process.</param>
		/// <param name="connectionString">Transfer plugin connection string.</param>
		private void ReportDownloadErrors(string dirSelected, string connectionString)
		{
			var p_dirSelected = FileApiWrapper.PrependLongPathIdentifier(dirSelected);

			try
			{
				string dirPath = FileApiWrapper.GetParentDirectoryName(p_dirSelected);
				dirPath = p_dirSelected.Replace(dirPath, string.Empty);

				// Check this directory to see if we have to process it.
				var transports = FileRoutines.GetFiles(p_dirSelected, TransportErrorSignal);

				if (transports.Count > 0)
				{
					// Attempt to find the vault failure markers.
					transports.Clear();
					// Failure markers are reported only when TransportErrorSignal is present in
					// the folder.
					transports.AddRange(FileRoutines.GetFiles(p_dirSelected, "Failed_*"));

					if (transports.Count > 0)
					{
						// The plugin is replaced only when there is something to report.
						this.transportPlugin = this.transportPlugin.ReplaceWith(p_dirSelected, connectionString);
						foreach (var transport in transports)
						{
							this.transportPlugin.Directory.ReportDownloadFailure(transport, new string[] { dirPath });
						}
					}

					// Remove the transport error signal.
					FileRoutines.TryDeleteFile(FileHelper.CombineTrustedPath(p_dirSelected, TransportErrorSignal));
				}
			}
			catch
			{
				// Relay the error.
				throw;
			}
		}

		/// <summary>
		/// Writes a failure marker.
		/// </summary>
		/// <param name="vaultGuid">The vault GUID</param>
		/// <param name="workingFolder">Total path to the working file.</param>
		/// <param name="error">The error to write.</param>
		private void WriteFailureMarker(string vaultGuid, string workingFolder, string error)
		{
			using (var fs = FileRoutines.CreateFileForWriting(GetFailureMarkerPath(vaultGuid, workingFolder), 5))
			{
				fs.WriteLine(error);
			}
		}

		/// <summary>
		/// Writes a signal file into the working folder.
		/// </summary>
		private static void WriteFinalizationTransportSignal(string workingFolder, string signalName)
		{
			// An empty file serves as the signal; its presence alone carries the meaning.
			var tempHandle = FileRoutines.GetFileHandle(FileHelper.CombineTrustedPath(workingFolder, signalName), true);
			tempHandle.Close();
		}

		/// <summary>
		/// Obtains the failure marker path.
		/// </summary>
		/// <param name="vaultGuid">The vault GUID</param>
		/// <param name="workingFolder">Total path to the working file.</param>
		private static string GetFailureMarkerPath(string vaultGuid, string workingFolder)
		{
			// The marker name is FailureMarkerPrefix followed by the vault GUID, so each vault has
			// one marker per package.
			return FileHelper.CombineTrustedPath(workingFolder, FailureMarkerPrefix + vaultGuid);
		}
	}
}
