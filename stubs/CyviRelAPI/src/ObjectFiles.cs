// Stand-in for the vault server's COM API (see README): an object created with source files, which become its files
// (their content read from the source path where there is one).
using System;
using System.IO;
using System.Linq;

namespace CyviRelAPI
{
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
					Store.WriteFile(record, 1, Store.NewFile(source.Title, source.Extension),
						source.SourceFilePath != null && File.Exists(source.SourceFilePath) ? File.ReadAllBytes(source.SourceFilePath) : new byte[0]);
			}
			return GetLatestObjectVersionAndProperties(created.ObjVer.ObjID, true);
		}
	}
}
