/*
 * Holds the top-level legacy metadata card settings: description, theme and metadata suggestions.
 * The suggestions can arrive under either FetchMetadataSuggestions or the older
 * MetadataSuggestions name, and both land in FetchMetadataSuggestions.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy
{
	[DataContract]
	public class MetadataCardV1
	{
		/// <summary>
		/// "[MFiles.ML.MetadataFormatConfiguration.Behavior.Global.MetadataCardDescriptionConfiguration][object]",
		/// </summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public MetadataCardDescriptionV1 Description { get; set; }

		/// <summary>
		/// "[theme description][object]"
		/// </summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 2)]
		public MetadataCardThemeV1 Theme { get; set; }

		/// <summary>
		/// Metadata suggestion configuration.
		/// </summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 3)]
		public MetadataSuggestionsV1 FetchMetadataSuggestions { get; set; }

		/// <summary>
		/// Old property name.
		/// </summary>
		[Obsolete("Use FetchMetadataSuggestions.")]
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 3)]
		public MetadataSuggestionsV1 MetadataSuggestions
		{
			// Returns null on every read, so serializers that omit defaults never write the old
			// name back; the setter forwards incoming values to FetchMetadataSuggestions.
			get { return null; }
			set { FetchMetadataSuggestions = value; }
		}
	}
}
