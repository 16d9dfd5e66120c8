using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy
{
/*
	{
		"Url": "ClientApp/Images/PrimaryActionIfApplies.png", // [path from the vault app root to the actual file.]["string"]
		"Width": 300, // [width of the image in pixels][number],
		"Height": 300 // [height of the image in pixels][number]
	} 
*/
	/// <summary>
	/// Properties for an image within a folder.
	/// </summary>
	[DataContract]
	public class ImageV1
	{
		/// <summary>
		/// Path from the vault app root to the actual file.
		/// </summary>
		[DataMember(IsRequired = false, Order = 1, EmitDefaultValue = false)]
		public string Url { get; set; }

		/// <summary>
		/// Width of the image in pixels.
		/// </summary>
		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		public int? Width { get; set; }

		/// <summary>
		/// Height of the image in pixels.
		/// </summary>
		[DataMember(IsRequired = false, Order = 3, EmitDefaultValue = false)]
		public int? Height { get; set; }
	}
}
