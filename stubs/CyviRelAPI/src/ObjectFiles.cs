// Stand-in for the vault server's COM API (see README): the files of the in-memory vault's objects. An object
// created with source files keeps each file's title, extension and size (the file's content is not kept).
using System;
using System.IO;
using System.Linq;

namespace CyviRelAPI
{
	public partial class VaultStore
	{
		public partial class ObjectRecord
		{
			/// <summary>The object's files (the same for all its versions).</summary>
			public ObjectFiles Files { get; } = new ObjectFiles();
		}
	}

	public class SourceObjectFile
	{
		public string Title { get; set; }
		public string Extension { get; set; }
		public string SourceFilePath { get; set; }
	}

	public class SourceObjectFiles : VaultCollection<SourceObjectFile>
	{
	}

	public partial class VaultObjectOperations
	{
		/// <summary>Creates the object as <see cref="CreateNewObject"/> does, with the source files as its files.</summary>
		public ObjectVersionAndProperties CreateNewObjectEx(int objectType, PropertyValues properties, SourceObjectFiles sourceFiles, bool singleFileDocument, bool checkIn)
		{
			var created = CreateNewObject(objectType, properties);
			lock (Store.SyncRoot)
			{
				var record = Store.Objects[(created.ObjVer.Type, created.ObjVer.ID)];
				foreach (SourceObjectFile source in sourceFiles ?? new SourceObjectFiles())
					record.Files.Add(-1, new ObjectFile
					{
						ID = Store.Objects.Values.Sum(o => o.Files.Count) + 1,
						Version = 1,
						Title = source.Title,
						Extension = source.Extension,
						FileGUID = Guid.NewGuid().ToString("B").ToUpperInvariant(),
						Size = source.SourceFilePath != null && File.Exists(source.SourceFilePath) ? new FileInfo(source.SourceFilePath).Length : 0
					});
			}
			return GetLatestObjectVersionAndProperties(created.ObjVer.ObjID, true);
		}
	}
}
