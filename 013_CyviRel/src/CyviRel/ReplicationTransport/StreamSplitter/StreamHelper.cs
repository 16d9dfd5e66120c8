/*
 * Provides small file helpers for the stream splitter: building fragment file names, opening
 * handles through FileRoutines, and reading a stored MD5 hash through a retrying file stream.
 */
using System;
using System.IO;
using Microsoft.Win32.SafeHandles;
using CommonRoutines;
using CyviRel.DataTransport.Interface;

namespace CyviRel.ReplicationTransport.StreamSplitter
{
	internal static class StreamHelper
	{
		/// <summary>
		/// Passed to FileStreamWithRetry as its retry count.
		/// </summary>
		private const uint MaxFileOperationRetryAttempts = 5;

		public static string GetFragmentFileName(string fileTemplate, int index)
		{
			// Keeps only the text after the last backslash, then appends the index and ".ebin";
			// for example, "C:\out\pkg" with index 3 gives "pkg3.ebin", and a template with no
			// backslash is used whole.
			return fileTemplate.Substring(fileTemplate.LastIndexOf("\\") + 1) + index.ToString() + ".ebin";
		}

		public static bool TryReadMD5HashFromFile(string path, out byte[] hash)
		{
			SafeFileHandle handle = null;
			try
			{
				if (TryOpenFileForReading(path, out handle))
				{
					using (Stream fileStream = new FileStreamWithRetry(handle, FileAccess.Read, MaxFileOperationRetryAttempts))
					{
						string md5HashName;
						// The hash name read alongside the hash is discarded; only the hash bytes
						// are returned.
						hash = MD5Stream.ReadHash(fileStream, out md5HashName);
						return true;
					}
				}
				else
				{
					hash = null;
					return false;
				}
			}
			catch
			{
				// On any exception the handle is closed here before the exception is rethrown to
				// the caller.
				if (handle != null) handle.Close();
				throw;
			}
		}

		public static bool TryOpenFileForReading(string path, out SafeFileHandle handle)
		{
			return FileRoutines.TryGetFileHandle(path, false, out handle);
		}

		public static SafeFileHandle OpenFileForWriting(string path)
		{
			return FileRoutines.GetFileHandle(path, true);
		}
	}
}
