using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.ClassicWeb.PdfViewer
{

	/// <summary>
	/// PDF Viewer
	///
	/// Client ClassicWeb PDF Viewer
	/// </summary>
	[DataContract]
	public class PdfViewerNode
	{
		/// <summary>
		/// Type
		///
		/// Specifies which PDF viewer to use for rendering PDF files in Web Access. PdfTron PDF viewer is the most feature-rich and supports popular annotation tools. The built-in PDF viewer is lightweight, but does not support annotations. The browser’s default PDF viewer can be used in supported browsers.
		/// </summary>
		[DataMember(Name = "type", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_PdfViewer_Type", DefaultValue = PdfViewerMode.PdfTron)]
		[JsonMapping("RegistryJson", "$.Web.PdfViewer.Type", JsonListMappingMode.Standard)]
		[JsonValueMapper(typeof(global::ElraNor.EnumNameToNameMapper), "RegistryJson")]
		public PdfViewerMode Type { get; set; }
	}

}
