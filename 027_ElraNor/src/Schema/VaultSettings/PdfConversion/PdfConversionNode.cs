using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.PdfConversion.Email;
using ElraNor.Schema.VaultSettings.PdfConversion.Excel;
using ElraNor.Schema.VaultSettings.PdfConversion.Image;
using ElraNor.Schema.VaultSettings.PdfConversion.Pdf;
using ElraNor.Schema.VaultSettings.PdfConversion.PowerPoint;
using ElraNor.Schema.VaultSettings.PdfConversion.Visio;
using ElraNor.Schema.VaultSettings.PdfConversion.Word;

namespace ElraNor.Schema.VaultSettings.PdfConversion
{
    /// <summary>
    /// PDF conversion options. The unload limit is in bytes, and its default of 52428800 equals 50
    /// × 1024 × 1024, which is 50 MiB. Because it is an int, it cannot exceed about 2 GiB. The
    /// limit and the email, excel, image, pdf and powerPoint nodes can only be changed by system
    /// administrators. Visio and word carry no Security attribute, so this restriction does not
    /// apply to them.
    /// </summary>
    [DataContract]
    public class PdfConversionNode
    {
        ///<summary>
        /// Gets or sets the converterUnloadLimitInBytes for the PdfConversion item.
        ///</summary>
        [DataMember(Name = "converterUnloadLimitInBytes", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PdfConversion_ConverterUnloadLimitInBytes", DefaultValue = 52428800, Min = 0)]
        [JsonMapping("ServerJson", "$.MFServer.PDFConverter.ConverterUnloadLimitInBytes")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmins)]
        public int? ConverterUnloadLimitInBytes { get; set; }

        ///<summary>
        /// Gets or sets the email for the PdfConversion item.
        ///</summary>
        [DataMember(Name = "email", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PdfConversion_Email")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmins)]
        public EmailNode Email { get; set; }

        ///<summary>
        /// Gets or sets the excel for the PdfConversion item.
        ///</summary>
        [DataMember(Name = "excel", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PdfConversion_Excel")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmins)]
        public ExcelNode Excel { get; set; }

        ///<summary>
        /// Gets or sets the image for the PdfConversion item.
        ///</summary>
        [DataMember(Name = "image", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PdfConversion_Image")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmins)]
        public ImageNode Image { get; set; }

        ///<summary>
        /// Gets or sets the pdf for the PdfConversion item.
        ///</summary>
        [DataMember(Name = "pdf", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PdfConversion_Pdf")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmins)]
        public PdfNode Pdf { get; set; }

        ///<summary>
        /// Gets or sets the powerPoint for the PdfConversion item.
        ///</summary>
        [DataMember(Name = "powerPoint", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PdfConversion_PowerPoint")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmins)]
        public PowerPointNode PowerPoint { get; set; }

        ///<summary>
        /// Gets or sets the visio for the PdfConversion item.
        ///</summary>
        [DataMember(Name = "visio", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PdfConversion_Visio")]
        public VisioNode Visio { get; set; }

        ///<summary>
        /// Gets or sets the word for the PdfConversion item.
        ///</summary>
        [DataMember(Name = "word", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "PdfConversion_Word")]
        public WordNode Word { get; set; }
    }
}
