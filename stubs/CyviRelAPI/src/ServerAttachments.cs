// Stand-in for the vault server's COM API (see README): the servers a vault is attached to, and the API's timestamp.
// As in COM interop, the collection is an interface created with `new` through its coclass, so an object that holds
// one in a field (the cloud agent's ping response) stays serializable.
using System.Collections;
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
	[System.Serializable]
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

	[System.Serializable]
	public class VaultServerAttachment
	{
		public string ServerID { get; set; }
		public string HostName { get; set; }
		public bool IsCurrent { get; set; }
		public Timestamp LatestTimestamp { get; set; }
	}

	[ComImport, Guid("0b3c6a52-7d1e-4f0a-9c61-2f7e4e1d5a03"), CoClass(typeof(VaultServerAttachmentsClass))]
	public interface VaultServerAttachments : IEnumerable
	{
		int Count { get; }
		VaultServerAttachment this[int index] { get; }
		void Add(int index, VaultServerAttachment item);
	}

	public class VaultServerAttachmentsClass : VaultCollection<VaultServerAttachment>, VaultServerAttachments
	{
	}
}
