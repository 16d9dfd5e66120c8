// Stand-in for the vault server's COM API (see README): object and version identities.
namespace CyviRelAPI
{
	[System.Serializable]
	public partial class ObjID
	{
		public int Type { get; set; }
		public int ID { get; set; }

		public override string ToString() => $"{Type}-{ID}";

		public string ExternalRepositoryName { get; set; }
		public string ExternalRepositoryObjectID { get; set; }
		public void SetIDs(int objType, int id) { Type = objType; ID = id; }
	}

	[System.Serializable]
	public partial class ObjVer
	{
		public int Type { get; set; }
		public int ID { get; set; }
		public int Version { get; set; }

		public ObjID ObjID => new ObjID { Type = Type, ID = ID };

		public override string ToString() => $"{Type}-{ID}-{Version}";

		public string ExternalRepositoryName { get; set; }
		public string ExternalRepositoryObjectID { get; set; }
		public void SetIDs(int objType, int id, int version) { Type = objType; ID = id; Version = version; }
	}
}
