using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Thumbnails.FileFormats;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Thumbnails
{
	/// <summary>
	/// The thumbnails settings.
	/// </summary>
	[DataContract]
	public class ThumbnailsNode
	{
		/// <summary>
		/// Enable feature
		/// </summary>
		[DataMember(Name = "enableFeature", EmitDefaultValue = false, Order = 1)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Thumbnails_EnableFeature",
			DefaultValue = true
		)]
		[JsonMapping("ServerJson", "$.MFServer.Thumbnail.EnableFeature")]
		public bool? EnableFeature { get; set; }

		/// <summary>
		/// Allow client side thumbnail generation
		/// </summary>
		[DataMember(Name = "allowClientSideThumbnailGeneration", EmitDefaultValue = false, Order = 2)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Thumbnails_AllowClientSideThumbnailGeneration",
			DefaultValue = true
		)]
		[JsonMapping("ServerJson", "$.MFServer.Thumbnail.AllowClientSideThumbnailGeneration")]
		public bool? AllowClientSideThumbnailGeneration { get; set; }

		/// <summary>
		/// Generate thumbnails in M-Files server
		/// </summary>
		[DataMember(Name = "generateThumbnailsInMfServer", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Thumbnails_GenerateThumbnailsInMfServer",
			DefaultValue = false,
			ShowWhen = ".parent._children{.key == 'generateThumbnailsInMfServer' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
		)]
		[JsonMapping("ServerJson", "$.MFServer.Thumbnail.GenerateThumbnailsInMFServer")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Restricted)]
		public bool? GenerateThumbnailsInMfServer { get; set; }

		/// <summary>
		/// Thumnail size
		/// </summary>
		[DataMember(Name = "thumbnailSize", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Thumbnails_ThumbnailSize",
			DefaultValue = 256
		)]
		[JsonMapping("ServerJson", "$.MFServer.Thumbnail.ThumbnailSize")]
		public int? ThumbnailSize { get; set; }

		/// <summary>
		/// Generate thumbnails for these file formats
		/// </summary>
		[DataMember(Name = "fileFormats", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			ChildName = "$$$__ChildLabel",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Thumbnails_FileFormats"
		)]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Restricted)]
		public List<FileFormatsNode> FileFormats { get; private set; } = new List<FileFormatsNode>();
	}
}
