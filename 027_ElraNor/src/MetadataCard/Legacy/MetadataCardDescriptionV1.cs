/*
 * Holds a metadata card description: localizable Content and an optional Image. The JsonConverter
 * attribute routes Newtonsoft reads and writes of this type through
 * MetadataCardDescriptionJsonConverter, which lets the description appear as a bare string.
 */
using CyviRel.VAF.Configuration;
using ElraNor.MetadataCard.Legacy.Json;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy
{
	[DataContract]
	[JsonConverter(typeof(MetadataCardDescriptionJsonConverter))]
	public class MetadataCardDescriptionV1
	{
		/// <summary>
		/// "[either value or dictionary with strings][number]",
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public ContentOrTranslationsV1 Content { get; set; }

		/// <summary>Image</summary>	
		[DataMember(IsRequired = false, Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(HelpTextResourceId = "cMDCBehaviorMetadataCard_pImage")]
		public ImageV1 Image { get; set; }
	}
}
