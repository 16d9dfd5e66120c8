namespace ElraNor.Resources {
    internal partial class TextResources {
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string ConfirmationDialogCancelButtonLabel {
            get {
                return ResourceManager.GetString("ConfirmationDialogCancelButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Changes.
        /// </summary>
        internal static string ConfirmationDialogCaption {
            get {
                return ResourceManager.GetString("ConfirmationDialogCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabling the client settings applies them to every client of the vault. Do you want to save the changes?.
        /// </summary>
        internal static string ConfirmationDialogMessage {
            get {
                return ResourceManager.GetString("ConfirmationDialogMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turning off the prevention of CSV injections lets exported values begin with characters that spreadsheet programs take as formulas. Do you want to save the changes?.
        /// </summary>
        internal static string ConfirmationDialogMessageForPreventCSVInjectionsInExportedValues {
            get {
                return ResourceManager.GetString("ConfirmationDialogMessageForPreventCSVInjectionsInExportedValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string ConfirmationDialogOkButtonLabel {
            get {
                return ResourceManager.GetString("ConfirmationDialogOkButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The settings of the vault: its server, clients, search, event log and the other areas..
        /// </summary>
        internal static string VaultSettingsDomainNode__Description {
            get {
                return ResourceManager.GetString("VaultSettingsDomainNode__Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vault Settings.
        /// </summary>
        internal static string VaultSettingsDomainNode__Label {
            get {
                return ResourceManager.GetString("VaultSettingsDomainNode__Label", resourceCulture);
            }
        }
        
    }
}
