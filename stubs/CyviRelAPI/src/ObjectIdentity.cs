// Stand-in for the vault server's COM API (see README): object and version identities.
namespace CyviRelAPI
{
	public class ObjID
	{
		public int Type { get; set; }
		public int ID { get; set; }

		public override string ToString() => $"{Type}-{ID}";
	}

	public class ObjVer
	{
		public int Type { get; set; }
		public int ID { get; set; }
		public int Version { get; set; }

		public ObjID ObjID => new ObjID { Type = Type, ID = ID };

		public override string ToString() => $"{Type}-{ID}-{Version}";
	}
}
