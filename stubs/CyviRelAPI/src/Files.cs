// Stand-in for the vault server's COM API (see README): the COM classes of the identities, and files of object
// versions.
namespace CyviRelAPI
{
	[System.Serializable]
	public class ObjIDClass : ObjID
	{
	}

	[System.Serializable]
	public class ObjVerClass : ObjVer
	{
	}

	[System.Serializable]
	public partial class FileVer
	{
		public int ID { get; set; }
		/// <summary>The file's version; -1 is the latest.</summary>
		public int Version { get; set; }
	}

	[System.Serializable]
	public class FileVerClass : FileVer
	{
	}

	[System.Serializable]
	public partial class ObjectFile
	{
		public int ID { get; set; }
		public int Version { get; set; }
		public string FileGUID { get; set; }
		public string Title { get; set; }
		public string Extension { get; set; }
		public FileVer FileVer => new FileVerClass { ID = ID, Version = Version };
	}

	public partial class ObjectFiles : VaultCollection<ObjectFile>
	{
	}
}
