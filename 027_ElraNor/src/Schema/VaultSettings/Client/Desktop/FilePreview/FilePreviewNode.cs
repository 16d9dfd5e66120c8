/*
 * Declares three PDF previewer flags, each a nullable bool mapped under $.Common.PDFPreviewer in
 * RegistryJson. A null value is left out on serialization, while false is written.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;


namespace ElraNor.Schema.VaultSettings.Client.Desktop.FilePreview
{
	[DataContract]
	public class FilePreviewNode
	{

		/// <summary>
		/// The editor default is false here, while JavaScriptWarnOnExecute defaults to true. They
		/// are separate keys, and nothing in this class ties one to the other.
		/// </summary>
		[DataMember(Name = "javaScriptEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_FilePreview_JavaScriptEnabled",
            DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Common.PDFPreviewer.JavaScriptEnabled")]
		public bool? JavaScriptEnabled { get; set; }


		[DataMember(Name = "javaScriptWarnOnExecute", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_FilePreview_JavaScriptWarnOnExecute",
            DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Common.PDFPreviewer.JavaScriptWarnOnExecute")]
		public bool? JavaScriptWarnOnExecute { get; set; }


		/// <summary>
		/// Defaults to false, like JavaScriptEnabled.
		/// </summary>
		[DataMember(Name = "zoomAndRotateToolbarEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_FilePreview_ZoomAndRotateToolbarEnabled",
            DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Common.PDFPreviewer.ZoomAndRotateToolbarEnabled")]
		public bool? ZoomAndRotateToolbarEnabled { get; set; }
	}
}
