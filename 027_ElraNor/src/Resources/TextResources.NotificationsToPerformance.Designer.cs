namespace ElraNor.Resources {
    internal partial class TextResources {
        
        internal static string Notifications_PushRule_Number__Label {
            get {
                return ResourceManager.GetString("Notifications_PushRule_Number__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_PushRule_Sections__ChildLabel {
            get {
                return ResourceManager.GetString("Notifications_PushRule_Sections__ChildLabel", resourceCulture);
            }
        }
        
        internal static string Notifications_PushRule_Sections__HelpText {
            get {
                return ResourceManager.GetString("Notifications_PushRule_Sections__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_PushRule_Sections__Label {
            get {
                return ResourceManager.GetString("Notifications_PushRule_Sections__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_PushRule_Sections_Entry__HelpText {
            get {
                return ResourceManager.GetString("Notifications_PushRule_Sections_Entry__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_PushRule_Sections_Entry__Label {
            get {
                return ResourceManager.GetString("Notifications_PushRule_Sections_Entry__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_PushRule_Sections_Section__HelpText {
            get {
                return ResourceManager.GetString("Notifications_PushRule_Sections_Section__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_PushRule_Sections_Section__Label {
            get {
                return ResourceManager.GetString("Notifications_PushRule_Sections_Section__Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The vault&apos;s default notification rule..
        /// </summary>
        internal static string Notifications_Rules_Default__HelpText {
            get {
                return ResourceManager.GetString("Notifications_Rules_Default__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_UseAssignmentNotificationForcing__HelpText {
            get {
                return ResourceManager.GetString("Notifications_UseAssignmentNotificationForcing__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_UseAssignmentNotificationForcing__Label {
            get {
                return ResourceManager.GetString("Notifications_UseAssignmentNotificationForcing__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_UseOldLinkFragmentCombo__HelpText {
            get {
                return ResourceManager.GetString("Notifications_UseOldLinkFragmentCombo__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_UseOldLinkFragmentCombo__Label {
            get {
                return ResourceManager.GetString("Notifications_UseOldLinkFragmentCombo__Label", resourceCulture);
            }
        }
        
        internal static string Notifications_UseReplyToWithNewAssignments__HelpText {
            get {
                return ResourceManager.GetString("Notifications_UseReplyToWithNewAssignments__HelpText", resourceCulture);
            }
        }
        
        internal static string Notifications_UseReplyToWithNewAssignments__Label {
            get {
                return ResourceManager.GetString("Notifications_UseReplyToWithNewAssignments__Label", resourceCulture);
            }
        }
        
        internal static string ObjectTypeChanged__HelpText {
            get {
                return ResourceManager.GetString("ObjectTypeChanged__HelpText", resourceCulture);
            }
        }
        
        internal static string ObjectTypeChanged__Label {
            get {
                return ResourceManager.GetString("ObjectTypeChanged__Label", resourceCulture);
            }
        }
        
        internal static string ObjectTypeCreated__HelpText {
            get {
                return ResourceManager.GetString("ObjectTypeCreated__HelpText", resourceCulture);
            }
        }
        
        internal static string ObjectTypeCreated__Label {
            get {
                return ResourceManager.GetString("ObjectTypeCreated__Label", resourceCulture);
            }
        }
        
        internal static string ObjectTypeDeleted__HelpText {
            get {
                return ResourceManager.GetString("ObjectTypeDeleted__HelpText", resourceCulture);
            }
        }
        
        internal static string ObjectTypeDeleted__Label {
            get {
                return ResourceManager.GetString("ObjectTypeDeleted__Label", resourceCulture);
            }
        }
        
        internal static string ObjectUndeleted__HelpText {
            get {
                return ResourceManager.GetString("ObjectUndeleted__HelpText", resourceCulture);
            }
        }
        
        internal static string ObjectUndeleted__Label {
            get {
                return ResourceManager.GetString("ObjectUndeleted__Label", resourceCulture);
            }
        }
        
        internal static string Offline__Label {
            get {
                return ResourceManager.GetString("Offline__Label", resourceCulture);
            }
        }
        
        internal static string Offline_AdvancedOfflineEnabled__Label {
            get {
                return ResourceManager.GetString("Offline_AdvancedOfflineEnabled__Label", resourceCulture);
            }
        }
        
        internal static string OptionalMetadataStructure__HelpText {
            get {
                return ResourceManager.GetString("OptionalMetadataStructure__HelpText", resourceCulture);
            }
        }
        
        internal static string OptionalMetadataStructure__Label {
            get {
                return ResourceManager.GetString("OptionalMetadataStructure__Label", resourceCulture);
            }
        }
        
        internal static string OptionalMetadataStructure_PropertyDefs__ChildLabel {
            get {
                return ResourceManager.GetString("OptionalMetadataStructure_PropertyDefs__ChildLabel", resourceCulture);
            }
        }
        
        internal static string OptionalMetadataStructure_PropertyDefs__HelpText {
            get {
                return ResourceManager.GetString("OptionalMetadataStructure_PropertyDefs__HelpText", resourceCulture);
            }
        }
        
        internal static string OptionalMetadataStructure_PropertyDefs__Label {
            get {
                return ResourceManager.GetString("OptionalMetadataStructure_PropertyDefs__Label", resourceCulture);
            }
        }
        
        internal static string OptionalMetadataStructure_ValueLists__ChildLabel {
            get {
                return ResourceManager.GetString("OptionalMetadataStructure_ValueLists__ChildLabel", resourceCulture);
            }
        }
        
        internal static string OptionalMetadataStructure_ValueLists__HelpText {
            get {
                return ResourceManager.GetString("OptionalMetadataStructure_ValueLists__HelpText", resourceCulture);
            }
        }
        
        internal static string OptionalMetadataStructure_ValueLists__Label {
            get {
                return ResourceManager.GetString("OptionalMetadataStructure_ValueLists__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion__Label {
            get {
                return ResourceManager.GetString("PdfConversion__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_ConverterUnloadLimitInBytes__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_ConverterUnloadLimitInBytes__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_ConverterUnloadLimitInBytes__Label {
            get {
                return ResourceManager.GetString("PdfConversion_ConverterUnloadLimitInBytes__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Email__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Email__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Email__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Email__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Email_MaxSourceFileSizeInBytes__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Email_MaxSourceFileSizeInBytes__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Email_MaxSourceFileSizeInBytes__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Email_MaxSourceFileSizeInBytes__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Excel__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Excel__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Excel__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Excel__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Excel_CalculationStackSize__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Excel_CalculationStackSize__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Excel_CalculationStackSize__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Excel_CalculationStackSize__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Excel_MaxSourceFileSizeInBytes__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Excel_MaxSourceFileSizeInBytes__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Excel_MaxSourceFileSizeInBytes__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Excel_MaxSourceFileSizeInBytes__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Image__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Image__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Image__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Image__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Image_MaxSourceFileSizeInBytes__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Image_MaxSourceFileSizeInBytes__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Image_MaxSourceFileSizeInBytes__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Image_MaxSourceFileSizeInBytes__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Pdf__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Pdf__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Pdf__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Pdf__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Pdf_KeepPdfaConversionLogFile__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Pdf_KeepPdfaConversionLogFile__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Pdf_KeepPdfaConversionLogFile__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Pdf_KeepPdfaConversionLogFile__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Pdf_MaxSourceFileSizeInBytes__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Pdf_MaxSourceFileSizeInBytes__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Pdf_MaxSourceFileSizeInBytes__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Pdf_MaxSourceFileSizeInBytes__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_PowerPoint__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_PowerPoint__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_PowerPoint__Label {
            get {
                return ResourceManager.GetString("PdfConversion_PowerPoint__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Powerpoint_FormattingLocale__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Powerpoint_FormattingLocale__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Powerpoint_FormattingLocale__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Powerpoint_FormattingLocale__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_PowerPoint_MaxSourceFileSizeInBytes__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_PowerPoint_MaxSourceFileSizeInBytes__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_PowerPoint_MaxSourceFileSizeInBytes__Label {
            get {
                return ResourceManager.GetString("PdfConversion_PowerPoint_MaxSourceFileSizeInBytes__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Powerpoint_PreconvertNumbers__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Powerpoint_PreconvertNumbers__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Powerpoint_PreconvertNumbers__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Powerpoint_PreconvertNumbers__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Powerpoint_UpdateOnlyCyviRelFieldsOnFileMetadataSync__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Powerpoint_UpdateOnlyCyviRelFieldsOnFileMetadataSync__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Powerpoint_UpdateOnlyCyviRelFieldsOnFileMetadataSync__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Powerpoint_UpdateOnlyCyviRelFieldsOnFileMetadataSync__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Visio__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Visio__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Visio__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Visio__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Visio_AlignPdfDocumentPageSize__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Visio_AlignPdfDocumentPageSize__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Visio_AlignPdfDocumentPageSize__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Visio_AlignPdfDocumentPageSize__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Visio_ForegroundPagesOnly__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Visio_ForegroundPagesOnly__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Visio_ForegroundPagesOnly__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Visio_ForegroundPagesOnly__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Visio_MaxSourceFileSizeInBytes__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Visio_MaxSourceFileSizeInBytes__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Visio_MaxSourceFileSizeInBytes__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Visio_MaxSourceFileSizeInBytes__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_ExtendedLanguageSupport__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word_ExtendedLanguageSupport__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_ExtendedLanguageSupport__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word_ExtendedLanguageSupport__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_FontEmbeddingMode__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word_FontEmbeddingMode__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_FontEmbeddingMode__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word_FontEmbeddingMode__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_FormattingLocale__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word_FormattingLocale__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_FormattingLocale__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word_FormattingLocale__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_HourAdjustment__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word_HourAdjustment__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_HourAdjustment__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word_HourAdjustment__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_HyphenateEnabled__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word_HyphenateEnabled__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_HyphenateEnabled__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word_HyphenateEnabled__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_HyphenateOptions__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word_HyphenateOptions__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_HyphenateOptions__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word_HyphenateOptions__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_HyphenateOptions_DictionaryPath__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word_HyphenateOptions_DictionaryPath__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_HyphenateOptions_DictionaryPath__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word_HyphenateOptions_DictionaryPath__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_HyphenateOptions_HyphenateOnlyAutoHyphenated__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word_HyphenateOptions_HyphenateOnlyAutoHyphenated__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_HyphenateOptions_HyphenateOnlyAutoHyphenated__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word_HyphenateOptions_HyphenateOnlyAutoHyphenated__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_HyphenateOptions_NoUglyHyphenation__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word_HyphenateOptions_NoUglyHyphenation__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_HyphenateOptions_NoUglyHyphenation__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word_HyphenateOptions_NoUglyHyphenation__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_MaxSourceFileSizeInBytes__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word_MaxSourceFileSizeInBytes__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_MaxSourceFileSizeInBytes__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word_MaxSourceFileSizeInBytes__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_PreconvertNumbers__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word_PreconvertNumbers__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_PreconvertNumbers__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word_PreconvertNumbers__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_QRScalingFactor__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word_QRScalingFactor__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_QRScalingFactor__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word_QRScalingFactor__Label", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_UpdateOnlyCyviRelFieldsOnFileMetadataSync__HelpText {
            get {
                return ResourceManager.GetString("PdfConversion_Word_UpdateOnlyCyviRelFieldsOnFileMetadataSync__HelpText", resourceCulture);
            }
        }
        
        internal static string PdfConversion_Word_UpdateOnlyCyviRelFieldsOnFileMetadataSync__Label {
            get {
                return ResourceManager.GetString("PdfConversion_Word_UpdateOnlyCyviRelFieldsOnFileMetadataSync__Label", resourceCulture);
            }
        }
        
        internal static string Performance__HelpText {
            get {
                return ResourceManager.GetString("Performance__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance__Label {
            get {
                return ResourceManager.GetString("Performance__Label", resourceCulture);
            }
        }
        
        internal static string Performance_ServerTests__HelpText {
            get {
                return ResourceManager.GetString("Performance_ServerTests__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_ServerTests__Label {
            get {
                return ResourceManager.GetString("Performance_ServerTests__Label", resourceCulture);
            }
        }
        
        internal static string Performance_ServerTests_DatabaseInsertSpeed__HelpText {
            get {
                return ResourceManager.GetString("Performance_ServerTests_DatabaseInsertSpeed__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_ServerTests_DatabaseInsertSpeed__Label {
            get {
                return ResourceManager.GetString("Performance_ServerTests_DatabaseInsertSpeed__Label", resourceCulture);
            }
        }
        
        internal static string Performance_ServerTests_DatabaseInsertSpeed_ServerPerformanceMeasurementThreshold2InMillisec__HelpText {
            get {
                return ResourceManager.GetString("Performance_ServerTests_DatabaseInsertSpeed_ServerPerformanceMeasurementThreshold2InMilli" +
                        "sec__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_ServerTests_DatabaseInsertSpeed_ServerPerformanceMeasurementThreshold2InMillisec__Label {
            get {
                return ResourceManager.GetString("Performance_ServerTests_DatabaseInsertSpeed_ServerPerformanceMeasurementThreshold2InMilli" +
                        "sec__Label", resourceCulture);
            }
        }
        
        internal static string Performance_ServerTests_NetworkRoundTrip__HelpText {
            get {
                return ResourceManager.GetString("Performance_ServerTests_NetworkRoundTrip__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_ServerTests_NetworkRoundTrip__Label {
            get {
                return ResourceManager.GetString("Performance_ServerTests_NetworkRoundTrip__Label", resourceCulture);
            }
        }
        
        internal static string Performance_ServerTests_NetworkRoundTrip_ServerPerformanceMeasurementThreshold1InMicrosec__HelpText {
            get {
                return ResourceManager.GetString("Performance_ServerTests_NetworkRoundTrip_ServerPerformanceMeasurementThreshold1InMicrosec" +
                        "__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_ServerTests_NetworkRoundTrip_ServerPerformanceMeasurementThreshold1InMicrosec__Label {
            get {
                return ResourceManager.GetString("Performance_ServerTests_NetworkRoundTrip_ServerPerformanceMeasurementThreshold1InMicrosec" +
                        "__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Enabled__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_InitialScheduleDelayLowerLimitInSec__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_InitialScheduleDelayLowerLimitInSec__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_InitialScheduleDelayLowerLimitInSec__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_InitialScheduleDelayLowerLimitInSec__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_InitialScheduleDelayUpperLimitInSec__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_InitialScheduleDelayUpperLimitInSec__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_InitialScheduleDelayUpperLimitInSec__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_InitialScheduleDelayUpperLimitInSec__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_RescheduleMeasurementLongDelayInSec__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_RescheduleMeasurementLongDelayInSec__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_RescheduleMeasurementLongDelayInSec__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_RescheduleMeasurementLongDelayInSec__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_RescheduleMeasurementMediumDelayInSec__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_RescheduleMeasurementMediumDelayInSec__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_RescheduleMeasurementMediumDelayInSec__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_RescheduleMeasurementMediumDelayInSec__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_RescheduleMeasurementShortDelayInSec__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_RescheduleMeasurementShortDelayInSec__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_RescheduleMeasurementShortDelayInSec__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_RescheduleMeasurementShortDelayInSec__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_RescheduleTaskManagerDelayInSec__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_RescheduleTaskManagerDelayInSec__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_RescheduleTaskManagerDelayInSec__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_RescheduleTaskManagerDelayInSec__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_Enabled__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_Enabled__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_Enabled__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_Enabled__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_All__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_All__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_All__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_All__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_BackgroundTasksQueueLength__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_BackgroundTasksQueueLength__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_BackgroundTasksQueueLength__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_BackgroundTasksQueueLength__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_ConcurrentSessionsCounter__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_ConcurrentSessionsCounter__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_ConcurrentSessionsCounter__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_ConcurrentSessionsCounter__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_ServerCallsByServer__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_ServerCallsByServer__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_ServerCallsByServer__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_ServerCallsByServer__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_ServerCallsByUsers__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_ServerCallsByUsers__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_ServerCallsByUsers__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_ServerCallsByUsers__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_ServerCallsByVaultApps__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_ServerCallsByVaultApps__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_ServerCallsByVaultApps__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_ServerCallsByVaultApps__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_ServerCallsOpen__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_ServerCallsOpen__HelpText", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_ServerCallsOpen__Label {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_ServerCallsOpen__Label", resourceCulture);
            }
        }
        
        internal static string Performance_Telemetry_Task_LiveValues_VaultDbAccessCommandsInCache__HelpText {
            get {
                return ResourceManager.GetString("Performance_Telemetry_Task_LiveValues_VaultDbAccessCommandsInCache__HelpText", resourceCulture);
            }
        }
    }
}
