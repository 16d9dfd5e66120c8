/*
 * Chooses the PDF viewer for the web client and whether printing is blocked, mapped under
 * $.VnextWeb.PdfViewer. The viewer type passes through EnumNameToNameMapper.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Web.PdfViewer
{
    [DataContract]
    public class PdfViewerNode
    {
        [DataMember(Name = "type", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.PdfViewer.Type")]
        [JsonValueMapper(typeof(EnumNameToNameMapper), "RegistryJson")]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_PdfViewer_Type",
            DefaultValue = PdfViewerMode.PdfTron)]
        public PdfViewerMode Type { get; set; }

        /// <summary>
        /// HideWhen compares the sibling 'type' with the string 'BrowserDefault'. Renaming that
        /// PdfViewerMode member or the 'type' DataMember name breaks the hiding with no compile
        /// error.
        /// </summary>
        [DataMember(Name = "preventPrint", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("RegistryJson", "$.VnextWeb.PdfViewer.PreventPrint")]
        [JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_Web_PdfViewer_PreventPrint",
            HideWhen = ".parent._children{ .key == 'type' && .value === 'BrowserDefault' }",
            DefaultValue = false)]
        public bool? PreventPrint { get; set; }
    }
}
