// Stand-in for the vault server's COM API (see README): the files of object versions and their contents, uploads
// in blocks and downloads in blocks.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRelAPI
{
	public interface IObjOrFileVer
	{
		ObjVer ObjVer { get; set; }
		FileVer FileVer { get; set; }
	}

	public class ObjOrFileVerClass : ObjOrFileVer
	{
	}

	public interface IObjectFile
	{
		int ID { get; }
		int Version { get; }
		string Title { get; }
		string Extension { get; }
		FileVer FileVer { get; }
		DateTime LastWriteTimeUtc { get; }
		string GetNameForFileSystem();
	}

	public interface IObjectFiles : IEnumerable<ObjectFile>
	{
	}

	public partial class ObjectFile : IObjectFile
	{
		public DateTime LastWriteTimeUtc { get; set; }
		public DateTime ChangeTimeUtc { get; set; }

		/// <summary>The file's name with its extension, as a file system holds it.</summary>
		public string GetNameForFileSystem() => string.IsNullOrEmpty(Extension) ? Title : Title + "." + Extension;
	}

	public partial class ObjectFiles : IObjectFiles
	{
	}
}

namespace CyviRelAPI
{
	public enum MFFileFormat
	{
		MFFileFormatNative = 0,
		MFFileFormatPDF = 1,
		MFFileFormatDisplayPDFOnly = 2,
	}

	public enum MFSharedLinkType
	{
		MFSharedLinkTypeObjectFile = 0,
		MFSharedLinkTypeCoAuthoring = 1,
	}

	public partial class VaultStore
	{
		/// <summary>One version of a file: its identity, name and content.</summary>
		public class FileRecord
		{
			public int ID { get; set; }
			public int Version { get; set; }
			public string GUID { get; set; }
			public string Title { get; set; }
			public string Extension { get; set; }
			public byte[] Content { get; set; } = new byte[0];
			public DateTime LastWriteTimeUtc { get; set; } = DateTime.UtcNow;
			/// <summary>The object version (its properties) this file version was written in.</summary>
			internal PropertyValues WrittenIn { get; set; }

			public FileRecord Copy() => (FileRecord)MemberwiseClone();

			public ObjectFile Describe() => new ObjectFile
			{
				ID = ID, Version = Version, FileGUID = GUID, Title = Title, Extension = Extension, Size = Content.LongLength,
				LastWriteTimeUtc = LastWriteTimeUtc, ChangeTimeUtc = LastWriteTimeUtc,
			};
		}

		/// <summary>
		/// The files of the object versions that changed them, keyed by the version's properties (one instance per
		/// version): a version without an entry has the files of the version before it.
		/// </summary>
		private readonly System.Runtime.CompilerServices.ConditionalWeakTable<PropertyValues, List<FileRecord>> versionFiles =
			new System.Runtime.CompilerServices.ConditionalWeakTable<PropertyValues, List<FileRecord>>();
		/// <summary>Every version of every file, by (file ID, file version).</summary>
		private readonly Dictionary<(int, int), FileRecord> fileVersions = new Dictionary<(int, int), FileRecord>();
		/// <summary>Uploads not yet committed, and downloads begun, by their IDs.</summary>
		internal Dictionary<int, System.IO.MemoryStream> Uploads { get; } = new Dictionary<int, System.IO.MemoryStream>();
		internal Dictionary<int, byte[]> Downloads { get; } = new Dictionary<int, byte[]>();
		private int lastTransferID;
		/// <summary>The shared links to files, by access key.</summary>
		public Dictionary<string, SharedLinkInfo> SharedLinks { get; } = new Dictionary<string, SharedLinkInfo>();

		internal int NextTransferID() => ++lastTransferID;

		/// <summary>The files of the version (1-based) of the object.</summary>
		internal List<FileRecord> FilesOf(ObjectRecord record, int version)
		{
			for (int v = Math.Min(version, record.Versions.Count); v >= 1; v--)
				if (versionFiles.TryGetValue(record.Versions[v - 1], out var files))
					return files;
			return new List<FileRecord>();
		}

		/// <summary>The version's own list of files, to change (a copy of the files it had).</summary>
		internal List<FileRecord> ChangeFilesOf(ObjectRecord record, int version)
		{
			var properties = record.Versions[version - 1];
			if (!versionFiles.TryGetValue(properties, out var files))
			{
				files = new List<FileRecord>(FilesOf(record, version));
				versionFiles.Add(properties, files);
			}
			return files;
		}

		/// <summary>
		/// Adds a file to the version or replaces the content of one it has: as that file's next version, unless the
		/// file version was written in this object version.
		/// </summary>
		internal FileRecord WriteFile(ObjectRecord record, int version, FileRecord file, byte[] content)
		{
			var files = ChangeFilesOf(record, version);
			int index = files.FindIndex(f => f.ID == file.ID);
			var written = file.Copy();
			written.Content = content;
			written.LastWriteTimeUtc = DateTime.UtcNow;
			if (file.WrittenIn != record.Versions[version - 1])
				written.Version = fileVersions.Keys.Where(k => k.Item1 == file.ID).Select(k => k.Item2).DefaultIfEmpty(0).Max() + 1;
			written.WrittenIn = record.Versions[version - 1];
			if (index < 0)
				files.Add(written);
			else
				files[index] = written;
			fileVersions[(written.ID, written.Version)] = written;
			record.ModifiedUtc = DateTime.UtcNow;
			return written;
		}

		internal ObjectFiles DescribeFiles(ObjectRecord record, int version)
		{
			var files = new ObjectFiles();
			foreach (var file in FilesOf(record, version))
				files.Add(-1, file.Describe());
			return files;
		}

		internal FileRecord NewFile(string title, string extension) => new FileRecord
		{
			ID = fileVersions.Keys.Select(k => k.Item1).DefaultIfEmpty(0).Max() + 1,
			GUID = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}",
			Title = title,
			Extension = extension ?? "",
		};

		/// <summary>The version of the file (-1: its latest).</summary>
		internal FileRecord FindFile(int fileID, int version)
		{
			if (version == -1)
				version = fileVersions.Keys.Where(k => k.Item1 == fileID).Select(k => k.Item2).DefaultIfEmpty(0).Max();
			return fileVersions.TryGetValue((fileID, version), out var file) ? file
				: throw ServerErrors.Error(ServerErrors.NotFound, $"The file {fileID} (version {version}) was not found.");
		}

		/// <summary>The object that has the file, and the record of that object.</summary>
		internal KeyValuePair<(int, int), ObjectRecord> ObjectOfFile(int fileID)
		{
			foreach (var entry in Objects)
				for (int version = 1; version <= entry.Value.Versions.Count; version++)
					if (FilesOf(entry.Value, version).Any(f => f.ID == fileID))
						return entry;
			throw ServerErrors.Error(ServerErrors.NotFound, $"The file {fileID} was not found.");
		}

		/// <summary>Begins a download of the content; its ID reads it in blocks.</summary>
		internal FileDownloadSession BeginDownload(byte[] content)
		{
			int id = NextTransferID();
			Downloads[id] = content;
			return new FileDownloadSession { DownloadID = id, FileSize = content.LongLength };
		}

		/// <summary>The block of the download at the offset; a read at the end closes the download.</summary>
		internal byte[] ReadBlock(int downloadID, int blockSize, long offset)
		{
			if (!Downloads.TryGetValue(downloadID, out var content))
				throw ServerErrors.Error(ServerErrors.NotFound, $"The download {downloadID} was not found.");
			long length = Math.Max(0, Math.Min(blockSize, content.LongLength - offset));
			var block = new byte[length];
			Array.Copy(content, offset, block, 0, length);
			if (offset + length >= content.LongLength && length < blockSize)
				Downloads.Remove(downloadID);
			return block;
		}

		internal int BeginUpload()
		{
			int id = NextTransferID();
			Uploads[id] = new System.IO.MemoryStream();
			return id;
		}

		/// <summary>Writes the block (at most <paramref name="size"/> bytes of it) of the upload at the offset.</summary>
		internal void WriteBlock(int uploadID, long size, long offset, byte[] block)
		{
			if (!Uploads.TryGetValue(uploadID, out var upload))
				throw ServerErrors.Error(ServerErrors.NotFound, $"The upload {uploadID} was not found.");
			upload.Position = offset;
			upload.Write(block, 0, (int)Math.Min(size, block.Length));
		}

		/// <summary>The uploaded content, cut to its size, which ends the upload.</summary>
		internal byte[] TakeUpload(int uploadID, long size)
		{
			if (!Uploads.TryGetValue(uploadID, out var upload))
				throw ServerErrors.Error(ServerErrors.NotFound, $"The upload {uploadID} was not found.");
			Uploads.Remove(uploadID);
			upload.SetLength(size);
			return upload.ToArray();
		}

		/// <summary>
		/// Writes the content to the file of the shared link: into the object's checked-out version, or else as a
		/// new version of the object.
		/// </summary>
		internal void WriteSharedFile(SharedLinkInfo link, byte[] content)
		{
			var record = Objects.TryGetValue((link.ObjVer.Type, link.ObjVer.ID), out var found) ? found
				: throw ServerErrors.Error(ServerErrors.NotFound, $"The object {link.ObjVer.ID} of the shared link was not found.");
			var file = FilesOf(record, record.Versions.Count).FirstOrDefault(f => f.ID == link.FileVer.ID)
				?? throw ServerErrors.Error(ServerErrors.NotFound, $"The file {link.FileVer.ID} of the shared link was not found.");
			if (record.CheckedOutTo == 0)
			{
				record.Versions.Add(record.Versions.Last().Clone());
				record.ModifiedUtc = DateTime.UtcNow;
			}
			WriteFile(record, record.Versions.Count, file, content);
		}

		internal SharedLinkInfo FindSharedLink(string accessKey) =>
			SharedLinks.TryGetValue(accessKey ?? "", out var link) ? link : throw ServerErrors.Error(ServerErrors.NotFound, "The shared link was not found.");

		/// <summary>The vault's store that holds the shared link of the access key.</summary>
		internal static VaultStore OfSharedLink(string accessKey)
		{
			lock (InMemoryServer.SyncRoot)
				return InMemoryServer.Vaults.Select(v => v.Store).FirstOrDefault(s => s.SharedLinks.ContainsKey(accessKey ?? ""))
					?? throw ServerErrors.Error(ServerErrors.NotFound, "The shared link was not found.");
		}
	}

	/// <summary>Files of objects: adding, renaming, removing and replacing them, and their contents in blocks.</summary>
	public partial class VaultObjectFileOperations
	{
		public ObjectFiles GetFiles(ObjVer objVer) => vault.ObjectOperations.GetObjectInfo(objVer, false).Files;

		private VaultStore.ObjectRecord CheckedOut(ObjVer objVer)
		{
			vault.ObjectOperations.RequireCheckedOut(objVer);
			return vault.ObjectOperations.Record(objVer.ObjID);
		}

		/// <summary>Adds an empty file to the checked-out version; a file of the same name and extension is refused.</summary>
		public FileVer AddFile(ObjVer objVer, string title, string extension, string sourcePath)
		{
			lock (Store.SyncRoot)
			{
				var record = CheckedOut(objVer);
				if (Store.FilesOf(record, objVer.Version).Any(f => string.Equals(f.Title, title, StringComparison.OrdinalIgnoreCase) && string.Equals(f.Extension, extension ?? "", StringComparison.OrdinalIgnoreCase)))
					throw ServerErrors.Error(38, $"The object already has the file '{title}.{extension}'.");
				return Store.WriteFile(record, objVer.Version, Store.NewFile(title, extension), new byte[0]).Describe().FileVer;
			}
		}

		public FileVer AddEmptyFile(ObjVer objVer, string title, string extension) => AddFile(objVer, title, extension, "");

		public ObjectVersion RemoveFile(ObjVer objVer, FileVer fileVer)
		{
			lock (Store.SyncRoot)
			{
				var record = CheckedOut(objVer);
				var files = Store.ChangeFilesOf(record, objVer.Version);
				if (files.RemoveAll(f => f.ID == fileVer.ID) == 0)
					throw ServerErrors.Error(ServerErrors.NotFound, $"The file {fileVer.ID} is not a file of object {objVer.ObjID}.");
			}
			return vault.ObjectOperations.GetObjectInfo(objVer, false);
		}

		public ObjectVersion RenameFile(ObjVer objVer, FileVer fileVer, string title, string extension, bool changeExtension)
		{
			lock (Store.SyncRoot)
			{
				var record = CheckedOut(objVer);
				var files = Store.ChangeFilesOf(record, objVer.Version);
				int index = files.FindIndex(f => f.ID == fileVer.ID);
				if (index < 0)
					throw ServerErrors.Error(ServerErrors.NotFound, $"The file {fileVer.ID} is not a file of object {objVer.ObjID}.");
				var renamed = files[index].Copy();
				renamed.Title = title;
				if (changeExtension)
					renamed.Extension = extension ?? "";
				files[index] = renamed;
			}
			return vault.ObjectOperations.GetObjectInfo(objVer, false);
		}

		public ObjID GetObjIDOfFile(int fileID)
		{
			lock (Store.SyncRoot)
			{
				var key = Store.ObjectOfFile(fileID).Key;
				return new ObjIDClass { Type = key.Item1, ID = key.Item2 };
			}
		}

		public FileVer GetLatestFileVersion(int fileID, bool allowCheckedOut)
		{
			lock (Store.SyncRoot)
				return Store.FindFile(fileID, -1).Describe().FileVer;
		}

		public long GetFileSize(FileVer fileVer)
		{
			lock (Store.SyncRoot)
				return Store.FindFile(fileVer.ID, fileVer.Version).Content.LongLength;
		}

		/// <summary>
		/// Begins a download of the file version. The stand-in converts nothing: a PDF asked of another format is
		/// refused, as the server refuses files it can't convert.
		/// </summary>
		public FileDownloadSession DownloadFileInBlocks_BeginEx(int fileID, int version, MFFileFormat format)
		{
			lock (Store.SyncRoot)
			{
				var file = Store.FindFile(fileID, version);
				if (format != MFFileFormat.MFFileFormatNative && !string.Equals(file.Extension, "pdf", StringComparison.OrdinalIgnoreCase))
					throw ServerErrors.Error(ServerErrors.NotFound, $"The file {fileID} can't be converted to PDF.");
				return Store.BeginDownload(file.Content);
			}
		}

		public FileDownloadSession DownloadFileInBlocks_Begin(int fileID, int version) =>
			DownloadFileInBlocks_BeginEx(fileID, version, MFFileFormat.MFFileFormatNative);

		public FileDownloadSession DownloadFileInBlocks_BeginEx3(ObjID objID, FileVer fileVer, MFFileFormat format) =>
			DownloadFileInBlocks_BeginEx(fileVer.ID, fileVer.Version, format);

		public byte[] DownloadFileInBlocks_ReadBlock(int downloadID, int blockSize, long offset)
		{
			lock (Store.SyncRoot)
				return Store.ReadBlock(downloadID, blockSize, offset);
		}

		public int UploadFileBlockBegin()
		{
			lock (Store.SyncRoot)
				return Store.BeginUpload();
		}

		public int UploadTemporaryFileBlockBegin_32bit(string extension) => UploadFileBlockBegin();

		public void UploadFileBlock(int uploadID, long size, long offset, byte[] block)
		{
			lock (Store.SyncRoot)
				Store.WriteBlock(uploadID, size, offset, block);
		}

		public void UploadTemporaryFileBlock(int uploadID, long size, long offset, byte[] block) => UploadFileBlock(uploadID, size, offset, block);

		/// <summary>Ends the upload's writing: its content is the first <paramref name="size"/> bytes written.</summary>
		public void UploadTemporaryFileCommit(int uploadID, long size)
		{
			lock (Store.SyncRoot)
			{
				var content = Store.TakeUpload(uploadID, size);
				Store.Uploads[uploadID] = new System.IO.MemoryStream();
				Store.Uploads[uploadID].Write(content, 0, content.Length);
			}
		}

		/// <summary>Makes the upload the content of the file of the object's checked-out version.</summary>
		public void UploadFileCommitEx(int uploadID, ObjID objID, FileVer fileVer, long size)
		{
			var objVer = vault.ObjectOperations.GetLatestObjVer(objID, true);
			lock (Store.SyncRoot)
			{
				var record = CheckedOut(objVer);
				var file = Store.FilesOf(record, objVer.Version).FirstOrDefault(f => f.ID == fileVer.ID)
					?? throw ServerErrors.Error(ServerErrors.NotFound, $"The file {fileVer.ID} is not a file of object {objID}.");
				Store.WriteFile(record, objVer.Version, file, Store.TakeUpload(uploadID, size));
			}
		}

		public void UploadFileCommit(int uploadID, int fileID, int version, long size)
		{
			ObjID objID;
			lock (Store.SyncRoot)
			{
				var key = Store.ObjectOfFile(fileID).Key;
				objID = new ObjIDClass { Type = key.Item1, ID = key.Item2 };
			}
			UploadFileCommitEx(uploadID, objID, new FileVerClass { ID = fileID, Version = version }, size);
		}
	}

	public partial class ObjectVersion
	{
		public int FilesCount => Files.Count;

		/// <summary>The version's name as a file system holds it: its title, or its only file's name with its extension.</summary>
		public string GetNameForFileSystem(bool includeID) =>
			(SingleFile ? Files[1].GetNameForFileSystem() : Title) + (includeID ? " (ID " + ObjVer.ID + ")" : "");
	}

	public partial class ObjectFile
	{
		public string ExternalRepositoryFileID { get; set; }
	}

	public partial class SharedLinkInfo
	{
		public MFSharedLinkType LinkType { get; set; }
	}

	/// <summary>Shared links to the vault's files.</summary>
	public class VaultSharedLinkOperations : VaultOperations
	{
		public VaultSharedLinkOperations(Vault vault) : base(vault)
		{
		}

		/// <summary>Creates the link to a file of the object with a new access key, made by this session's user.</summary>
		public SharedLinkInfo CreateSharedLink(SharedLinkInfo link)
		{
			if (!vault.ObjectOperations.GetObjectInfo(link.ObjVer, link.ObjVer.Version == -1).Files.Any(f => f.ID == link.FileVer.ID))
				throw ServerErrors.Error(ServerErrors.NotFound, $"The file {link.FileVer.ID} is not a file of object {link.ObjVer.ID}.");
			link.AccessKey = Guid.NewGuid().ToString("N");
			link.CreatedByUser = vault.SessionInfo.UserID;
			lock (Store.SyncRoot)
				Store.SharedLinks[link.AccessKey] = link;
			return link;
		}
	}

	public partial class Vault
	{
		public VaultSharedLinkOperations SharedLinkOperations => new VaultSharedLinkOperations(this);
	}

	/// <summary>The files of shared links, read and written by their access keys without a login.</summary>
	public partial class SharedLinkPublicOperations
	{
		private static VaultStore StoreOf(Guid vaultGuid, string accessKey)
		{
			var store = InMemoryServer.FindVault(vaultGuid.ToString("B"))?.Store ?? throw ServerErrors.Error(ServerErrors.NotFound, $"The vault {vaultGuid} was not found.");
			lock (store.SyncRoot)
				store.FindSharedLink(accessKey);
			return store;
		}

		public FileDownloadSession DownloadSharedFileInBlocks_Begin(Guid vaultGuid, string accessKey, NamedValues optionalParameters)
		{
			var store = StoreOf(vaultGuid, accessKey);
			lock (store.SyncRoot)
				return store.BeginDownload(store.FindFile(store.FindSharedLink(accessKey).FileVer.ID, -1).Content);
		}

		public byte[] DownloadSharedFileInBlocks_ReadBlock(Guid vaultGuid, string accessKey, int downloadID, int blockSize, long offset)
		{
			var store = StoreOf(vaultGuid, accessKey);
			lock (store.SyncRoot)
				return store.ReadBlock(downloadID, blockSize, offset);
		}

		public int UploadSharedFileBlockBegin(Guid vaultGuid, string accessKey, NamedValues optionalParameters)
		{
			var store = StoreOf(vaultGuid, accessKey);
			lock (store.SyncRoot)
				return store.BeginUpload();
		}

		public int UploadSharedFileBlock(Guid vaultGuid, string accessKey, int uploadID, long size, long offset, byte[] block)
		{
			var store = StoreOf(vaultGuid, accessKey);
			lock (store.SyncRoot)
				store.WriteBlock(uploadID, size, offset, block);
			return uploadID;
		}

		public void UploadSharedFileCommit(Guid vaultGuid, string accessKey, int uploadID, long size)
		{
			var store = StoreOf(vaultGuid, accessKey);
			lock (store.SyncRoot)
				store.WriteSharedFile(store.FindSharedLink(accessKey), store.TakeUpload(uploadID, size));
		}
	}

	public partial class CyviRelServerApplicationClass
	{
		public SharedLinkPublicOperations SharedLinkPublicOperations => new SharedLinkPublicOperations();
	}

	/// <summary>The files office web clients edit, by the WOPI user session's key (its access token).</summary>
	public partial class WOPIOperations
	{
		public FileDownloadSession WOPIDownloadFile_Begin(string accessToken)
		{
			var (store, link) = LinkOf(accessToken);
			lock (store.SyncRoot)
				return store.BeginDownload(store.FindFile(link.FileVer.ID, -1).Content);
		}

		public byte[] WOPIDownloadFile_ReadBlock(string accessToken, int downloadID, int blockSize, long offset)
		{
			var (store, _) = LinkOf(accessToken);
			lock (store.SyncRoot)
				return store.ReadBlock(downloadID, blockSize, offset);
		}

		public int WOPIUploadFileBlockBegin(string accessToken)
		{
			var (store, _) = LinkOf(accessToken);
			lock (store.SyncRoot)
				return store.BeginUpload();
		}

		public int WOPIUploadFileBlock(string accessToken, int uploadID, long size, long offset, byte[] block)
		{
			var (store, _) = LinkOf(accessToken);
			lock (store.SyncRoot)
				store.WriteBlock(uploadID, size, offset, block);
			return uploadID;
		}

		/// <summary>Writes the upload (as long as its blocks reached) to the session's file; a session that may not edit is refused.</summary>
		public void WOPIUploadFileCommit(string accessToken, int uploadID)
		{
			var (store, link) = LinkOf(accessToken);
			if (!Session(accessToken).IsEditAllowed)
				throw new UnauthorizedAccessException("The WOPI user session may only view its file.");
			lock (store.SyncRoot)
			{
				long size = store.Uploads.TryGetValue(uploadID, out var upload) ? upload.Length : 0;
				store.WriteSharedFile(link, store.TakeUpload(uploadID, size));
			}
		}
	}

	public partial class ObjectSearchResults
	{
		public ObjectVersions GetAsObjectVersions()
		{
			var versions = new ObjectVersions();
			foreach (ObjectVersion version in this)
				versions.Add(-1, version);
			return versions;
		}
	}
}

namespace CyviRelAPI
{
	/// <summary>A set of capability flags (MF_ObjectCapabilityFlags and others).</summary>
	[Flags]
	public enum MFFlagType : uint
	{
		None = 0,
	}

	public enum MF_ObjectCapabilityFlags : uint
	{
		OBJECT_CAPABILITY_EDIT = 1024,
		OBJECT_CAPABILITY_FILES = 8192,
	}

	public partial class ObjType
	{
		/// <summary>Whether objects of the type hold files: only documents (type 0) here.</summary>
		public bool CanHaveFiles => ID == 0;
	}

	public partial class ObjectVersion
	{
		/// <summary>What may be done with the version: editing, and files where its type holds them.</summary>
		public MFFlagType ObjectCapabilityFlags => (MFFlagType)(MF_ObjectCapabilityFlags.OBJECT_CAPABILITY_EDIT | (ObjVer.Type == 0 ? MF_ObjectCapabilityFlags.OBJECT_CAPABILITY_FILES : 0));
	}

	public partial class TypedValue
	{
		public void SetValueToLookup(Lookup lookup) => SetValue(GalreNixType.MFDatatypeLookup, lookup);
	}

	/// <summary>A WOPI lock of the file of a WOPI user session.</summary>
	public class WOPILock
	{
		public string Lock { get; set; }
	}

	public class WOPIUserSessionClass : WOPIUserSession
	{
	}

	public partial interface CyviRelServerApplication
	{
		SharedLinkPublicOperations SharedLinkPublicOperations { get; }
	}

	public partial class SharedLinkPublicOperations
	{
		/// <summary>The file of the shared link: its name, when it last changed and its size.</summary>
		public SharedFileInfo GetSharedLinkInfo(Guid vaultGuid, string accessKey, NamedValues optionalParameters)
		{
			var store = StoreOf(vaultGuid, accessKey);
			lock (store.SyncRoot)
			{
				var file = store.FindFile(store.FindSharedLink(accessKey).FileVer.ID, -1);
				return new SharedFileInfo { Title = file.Title, Extension = file.Extension, ChangeTimeUtc = file.LastWriteTimeUtc, LogicalSize = file.Content.LongLength };
			}
		}
	}

	/// <summary>
	/// WOPI user sessions' files: the session's key (the access token) names its shared link, whose file has at most
	/// one WOPI lock; checking the file out and in is done as the session's user.
	/// </summary>
	public partial class WOPIOperations
	{
		private static WOPIUserSession Session(string accessToken)
		{
			lock (InMemoryServer.SyncRoot)
				return InMemoryServer.WOPISessions.FirstOrDefault(s => s.WOPIUserSessionKey == accessToken)
					?? throw ServerErrors.Error(ServerErrors.NotFound, "The WOPI user session was not found.");
		}

		private static (VaultStore store, SharedLinkInfo link) LinkOf(string accessToken)
		{
			var session = Session(accessToken);
			var store = VaultStore.OfSharedLink(session.WOPIAccesskey);
			lock (store.SyncRoot)
				return (store, store.FindSharedLink(session.WOPIAccesskey));
		}

		public WOPILock GetWOPILock(string accessToken)
		{
			var (store, link) = LinkOf(accessToken);
			lock (store.SyncRoot)
				return new WOPILock { Lock = store.WOPILocks.TryGetValue(link.FileVer.ID, out var value) ? value : null };
		}

		public void SetWOPILock(string accessToken, string lockValue)
		{
			var (store, link) = LinkOf(accessToken);
			lock (store.SyncRoot)
				store.WOPILocks[link.FileVer.ID] = lockValue;
		}

		public void RemoveWOPILock(string accessToken)
		{
			var (store, link) = LinkOf(accessToken);
			lock (store.SyncRoot)
				store.WOPILocks.Remove(link.FileVer.ID);
		}

		/// <summary>Checks the file's object out to the session's user; an object checked out already is refused.</summary>
		public void WOPIFileCheckOut(string accessToken)
		{
			var session = Session(accessToken);
			var (store, link) = LinkOf(accessToken);
			store.LogIn((int)session.UserID).ObjectOperations.CheckOut(link.ObjVer.ObjID);
		}

		public void WOPIFileCheckIn(string accessToken)
		{
			var session = Session(accessToken);
			var (store, link) = LinkOf(accessToken);
			var vault = store.LogIn((int)session.UserID);
			var latest = vault.ObjectOperations.GetObjectInfo(link.ObjVer, true);
			if (latest.ObjectCheckedOut)
				vault.ObjectOperations.CheckIn(latest.ObjVer);
			EndWOPIUserSession(accessToken);
		}

		public void EndWOPIUserSession(string accessToken)
		{
			lock (InMemoryServer.SyncRoot)
				InMemoryServer.WOPISessions.RemoveAll(s => s.WOPIUserSessionKey == accessToken);
		}
	}

	public partial class VaultStore
	{
		/// <summary>The WOPI locks of files, by file ID.</summary>
		internal Dictionary<int, string> WOPILocks { get; } = new Dictionary<int, string>();
	}
}

namespace CyviRelAPI
{
	public partial class VaultObjectOperations
	{
		/// <summary>Creates the object as <see cref="CreateNewObject"/> does; unless checked in, it stays checked out to this session's user.</summary>
		public ObjectVersionAndProperties CreateNewObjectEx(int objectType, PropertyValues properties, bool checkIn)
		{
			var created = CreateNewObject(objectType, properties);
			if (checkIn)
				return created;
			lock (Store.SyncRoot)
			{
				var record = Record(created.VersionData.ObjVer.ObjID);
				record.CheckedOutTo = vault.SessionInfo.UserID;
				record.CheckedOutAtUtc = DateTime.UtcNow;
			}
			return GetObjectVersionAndProperties(created.VersionData.ObjVer);
		}

		/// <summary>A version is a single-file object by holding one file: a single-file object of another count is refused.</summary>
		public ObjectVersion SetSingleFileObject(ObjVer objVer, bool singleFile)
		{
			RequireCheckedOut(objVer);
			var version = GetObjectInfo(objVer, false);
			if (singleFile && version.Files.Count != 1)
				throw ServerErrors.Error(ServerErrors.AccessDenied, $"Object {objVer.ObjID} has {version.Files.Count} files: a single-file object has one.");
			return version;
		}
	}

	public partial class VaultClassOperations
	{
		public List<ObjectClassAdmin> GetObjectClassesOfType(int objectType)
		{
			lock (Store.SyncRoot)
				return Store.Classes.Values.Where(c => c.ObjectType == objectType).ToList();
		}
	}
}

namespace CyviRelAPI
{
	/// <summary>The account the report server is reached with for the vault's reports.</summary>
	public class ReportAccessCredentials
	{
		public bool ExtAccount { get; set; }
		public string UserName { get; set; } = "";
		public string Password { get; set; } = "";
		public string Domain { get; set; } = "";
	}

	public partial class VaultStore
	{
		/// <summary>The vault's report access account: none (an empty name) unless one is set.</summary>
		public ReportAccessCredentials ReportAccessCredentials { get; set; } = new ReportAccessCredentials();
	}

	/// <summary>The vault's data sets and reports.</summary>
	public class VaultDataSetOperations : VaultOperations
	{
		public VaultDataSetOperations(Vault vault) : base(vault)
		{
		}

		public ReportAccessCredentials GetReportAccessCredentials()
		{
			var stored = Store.ReportAccessCredentials;
			return new ReportAccessCredentials { ExtAccount = stored.ExtAccount, UserName = stored.UserName, Password = stored.Password, Domain = stored.Domain };
		}
	}

	public partial class Vault
	{
		public VaultDataSetOperations DataSetOperations => new VaultDataSetOperations(this);
	}
}

namespace CyviRelAPI
{
	public partial class ObjVer
	{
		public void SetObjIDAndVersion(ObjID objID, int version) => SetIDs(objID.Type, objID.ID, version);
	}
}
