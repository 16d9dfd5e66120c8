// Stand-in for the vault server's COM API (see README): the servers a vault is attached to, and the API's timestamp.
namespace CyviRelAPI
{
	public class Timestamp
	{
		public uint Year { get; set; }
		public uint Month { get; set; }
		public uint Day { get; set; }
		public uint Hour { get; set; }
		public uint Minute { get; set; }
		public uint Second { get; set; }
		/// <summary>Billionths of a second.</summary>
		public uint Fraction { get; set; }
	}

	public class VaultServerAttachment
	{
		public string ServerID { get; set; }
		public string HostName { get; set; }
		public bool IsCurrent { get; set; }
		public Timestamp LatestTimestamp { get; set; }
	}

	public class VaultServerAttachments : VaultCollection<VaultServerAttachment>
	{
	}
}
