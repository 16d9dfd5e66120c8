/*
 * Finds custom document properties and document variables whose names start with the MFiles_
 * prefix in Word-format files loaded through Aspose.Words, and writes matching property values
 * into them. Both UpdatePropertiesInWordDocument overloads read options from the settings node
 * named Word and switch the thread culture to the configured formatting culture. They then collect
 * the prefixed names and pass them, with the fetched values, to DoUpdate. UpdateDocumentMetadata
 * refreshes fields and saves to the destination only when something changed, then restores the
 * thread culture it captured at its start. The license is set once, in the static constructor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using Aspose.Words;
using Aspose.Words.Fields;
using Aspose.Words.Properties;
using CyviRel.Common.Settings;
using CyviRelAPI;
using AsposeLicense = Aspose.Words.License;

namespace CyviRel.FileMetadataSync.FileFormats
{
    public class Word : IFileUpdater
    {
        public const string MFilesReferencePrefix = "MFiles_";

        /// <summary>
        /// Runs once per application domain, before the first instance or static member is used, so
        /// every document load below happens after the license has been set.
        /// </summary>
        static Word()
        {
            AsposeLicense License = new AsposeLicense();
            License.SetLicense("Aspose.Total.lic");
        }

        public Word() { }

        /// <summary>
        /// Registers the event source under the Application log on first use, then writes the entry
        /// with a fixed event ID. DoUpdate wraps its call in a catch, so a failure here does not
        /// abort an update.
        /// </summary>
        public static void WriteEventLog(string message, EventLogEntryType type)
        {

            string appName = "M-Files File Metadata Updater";
            string logName = "Application"; // This is the standard Windows Event Log

            if (!EventLog.SourceExists(appName))
            {
                EventLog.CreateEventSource(appName, logName);
            }

            EventLog.WriteEntry(appName, message, type, 7767);

        }

        /// <summary>
        /// Loads the whole document only to test whether any prefixed property or variable name
        /// exists.
        /// </summary>
        public bool ContainsCyviRelProperties(string srcFile)
        {
            Document document = new Document(srcFile);
            if (CollectMFilesPropertiesInWordDocument(document).Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the names CollectMFilesPropertiesInWordDocument finds, custom properties first
        /// and then variables, copied into a COM string collection.
        /// </summary>
        public Strings GetCyviRelProperties(string srcFile)
        {
            Document document = new Document(srcFile);
            List<string> collection = CollectMFilesPropertiesInWordDocument(document);
            Strings retStrings = new StringsClass();
            foreach (var item in collection)
            {
                retStrings.Add(-1, item);
            }
            return retStrings;
        }

        /// <summary>
        /// The thread culture is captured first because UpdatePropertiesInWordDocument switches it
        /// to the configured culture without restoring it. Field updates and saving therefore run
        /// under that culture, and the original is restored only after saving.
        /// </summary>
        public bool UpdateDocumentMetadata(EmbeddedMetadataProperties properties, string srcFile, string dstFile, ImmutableNode settings)
        {
            var currentCulture = Thread.CurrentThread.CurrentCulture;

            Document document = new Document(srcFile);
            bool updated = UpdatePropertiesInWordDocument(properties, document, settings);
            // When nothing changed, dstFile is not written at all, and the false return tells the
            // caller so.
            if (updated == true)
            {
                UpdateFieldsAndSave(settings, document, dstFile);
            }

            Thread.CurrentThread.CurrentCulture = currentCulture;

            return updated;
        }

        /// <summary>
        /// With UpdateOnlyMFilesFields on (the default), only DOCPROPERTY, DOCVARIABLE and IF
        /// fields whose code mentions the prefix are recalculated. Other fields, such as dates or
        /// tables of contents, keep their stored results. Otherwise every field is updated.
        /// </summary>
        private void UpdateFieldsAndSave(ImmutableNode settings, Document document, string dstFile)
        {
            Options options = new Options();
            options.ReadFromSettings(settings.GetNode("Word"));

            if (options.UpdateOnlyMFilesFields == true)
            {
                foreach (Field field in document.Range.Fields)
                {
                    if (field.Type == FieldType.FieldDocProperty || field.Type == FieldType.FieldDocVariable || field.Type == FieldType.FieldIf)
                    {
                        if (field.GetFieldCode().Contains(MFilesReferencePrefix))
                        {
                            field.Update();
                        }
                    }
                }
            }
            else
            {
                document.UpdateFields();
            }

            // Layout is rebuilt after the field updates so that page-dependent output reflects the
            // new field results before saving.
            document.UpdatePageLayout();
            document.Save(dstFile);
        }

        /// <summary>
        /// Enumerates every Aspose load format, keeps those accepted by IsMicrosoftWordFormat and
        /// converts each to its extension. Formats the converter rejects with ArgumentException are
        /// left out rather than failing the call.
        /// </summary>
        IEnumerable<string> IFileUpdater.GetSupportedExtensions()
        {
            IList<string> supportedExtensions = new List<string>();
            foreach (Aspose.Words.LoadFormat loadFormat in Enum.GetValues(typeof(LoadFormat)))
            {
                if (IsMicrosoftWordFormat(loadFormat))
                {
                    try
                    {
                        supportedExtensions.Add(FileFormatUtil.LoadFormatToExtension(loadFormat));
                    }
                    catch (ArgumentException)
                    {
                        // Missing support for some types of file format. continue.
                        continue;
                    }
                }
            }

            return supportedExtensions;
        }

        /// <summary>
        /// Per-format settings read from the Word node. Defaults apply for any missing value, and
        /// PreconversionCulture defaults to the thread culture at construction time.
        /// </summary>
        public class Options
        {

            public Options() { }

            public CultureInfo PreconversionCulture { get; set; } = Thread.CurrentThread.CurrentCulture;

            public bool PreconvertNumbers { get; set; } = false;

            /// <summary>
            /// Hours added to every DateTime value before it is written; with the default 12, a
            /// value at midnight becomes noon of the same day.
            /// </summary>
            public int HourAdjustment { get; set; } = 12;


            public bool UpdateOnlyMFilesFields { get; set; } = true;
            public void ReadFromSettings(ImmutableNode wordSettings)
            {
                if (wordSettings.HasValue("FormattingLocale"))
                {
                    // Set only when the key exists; otherwise the thread culture captured by the
                    // constructor stays. CreateSpecificCulture turns a neutral name such as fr
                    // into fr-FR.
                    PreconversionCulture = CultureInfo.CreateSpecificCulture(wordSettings.GetValue("FormattingLocale", ""));
                }

                PreconvertNumbers = wordSettings.GetValue("PreconvertNumbers", false);
                UpdateOnlyMFilesFields = wordSettings.GetValue("UpdateOnlyMFilesFieldsOnFileMetadataSync", true);
                HourAdjustment = wordSettings.GetValue("HourAdjustment", 12);
            }
        }



        /// <summary>
        /// Accepts only the nine listed Word variants (binary, template, macro-enabled, pre-Word 6,
        /// flat OPC and WordML); every other load format returns false.
        /// </summary>
        public static bool IsMicrosoftWordFormat(LoadFormat format)
        {
            bool isWordFile = false;
            switch (format)
            {
                case LoadFormat.Doc:
                case LoadFormat.Dot:
                case LoadFormat.DocPreWord60:
                case LoadFormat.Docx:
                case LoadFormat.Docm:
                case LoadFormat.Dotx:
                case LoadFormat.Dotm:
                case LoadFormat.FlatOpc:
                case LoadFormat.WordML:
                    isWordFile = true;
                    break;
                default:
                    isWordFile = false;
                    break;
            }

            return isWordFile;
        }
        /// <summary>
        /// Vault-backed variant. It asks the vault for metadata-sync values only when the document
        /// has prefixed names. Its finally block restores the thread culture and releases both COM
        /// objects it obtained, even when DoUpdate throws.
        /// </summary>
        public static bool UpdatePropertiesInWordDocument(Vault vault, ObjVer objver, Document doc, ImmutableNode settings)
        {
            var currentCulture = Thread.CurrentThread.CurrentCulture;

            NamedValues availableProperties = null;
            bool updated = false;
            VaultObjectPropertyOperations objPropertyOps = null;

            try
            {
                Options options = new Options();
                options.ReadFromSettings(settings.GetNode("Word"));

                // The thread culture is switched as well as the field pre-processing culture, so
                // Convert and string formatting inside DoUpdate also use the configured culture.
                doc.FieldOptions.PreProcessCulture = options.PreconversionCulture;
                Thread.CurrentThread.CurrentCulture = options.PreconversionCulture;

                List<string> propertyNames = CollectMFilesPropertiesInWordDocument(doc);

                if (propertyNames.Count > 0)
                {
                    objPropertyOps = vault.ObjectPropertyOperations;
                    availableProperties = objPropertyOps.GetPropertiesForMetadataSync(objver, MFMetadataSyncFormat.MFMetadataSyncFormatPlain);

                    updated = DoUpdate(doc, propertyNames, availableProperties, options);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = currentCulture;
                if (availableProperties != null)
                {
                    Marshal.ReleaseComObject(availableProperties);
                }
                if (objPropertyOps != null)
                {
                    Marshal.ReleaseComObject(objPropertyOps);
                }
            }

            return updated;
        }
        /// <summary>
        /// Same steps as the vault overload, but the values come from the supplied properties
        /// object and the thread culture is left switched; UpdateDocumentMetadata restores it after
        /// saving.
        /// </summary>
        public static bool UpdatePropertiesInWordDocument(EmbeddedMetadataProperties properties, Document doc, ImmutableNode settings)
        {
            NamedValues propertyNamedValues = null;
            bool updated = false;
            try
            {
                Options options = new Options();
                options.ReadFromSettings(settings.GetNode("Word"));

                doc.FieldOptions.PreProcessCulture = options.PreconversionCulture;
                Thread.CurrentThread.CurrentCulture = options.PreconversionCulture;

                List<string> propertyNames = CollectMFilesPropertiesInWordDocument(doc);

                if (propertyNames.Count > 0)
                {
                    propertyNamedValues = properties.GetPropertiesForEmbeddedMetadataUpdate(MFMetadataSyncFormat.MFMetadataSyncFormatPlain);

                    updated = DoUpdate(doc, propertyNames, propertyNamedValues, options);
                }
            }
            finally
            {
                if (propertyNamedValues != null)
                {
                    Marshal.ReleaseComObject(propertyNamedValues);
                }
            }

            return updated;
        }

        /// <summary>
        /// Walks each collected name and converts its available value. It writes the value to the
        /// matching custom property, or to the variable when no such property exists. Returns true
        /// when at least one stored value actually changed.
        /// </summary>
        private static bool DoUpdate(Document doc, List<string> propertyNames, NamedValues availableProperties, Options options)
        {
            bool updated = false;
            foreach (string propertyName in propertyNames)
            {
                object objectValueToSet;

                object propertyValue;

                // A name with no value in the set is written as an empty string, which blanks the
                // property or variable.
                if (availableProperties.Contains(propertyName))
                {

                    propertyValue = availableProperties[propertyName];
                    Type type = propertyValue.GetType();

                    // Decimals become doubles, so 2.5m is stored as the double 2.5 and can then be
                    // preconverted below.
                    if (type == typeof(decimal))
                    {
                        objectValueToSet = Convert.ChangeType(propertyValue, typeof(double));
                    }
                    else if (type == typeof(DateTime))
                    {

                        // Adds HourAdjustment and marks the result as local; for example, 00:00
                        // with the default 12 becomes 12:00 local.
                        DateTime dateValue = (DateTime)propertyValue;
                        dateValue = dateValue.AddHours(options.HourAdjustment);
                        objectValueToSet = DateTime.SpecifyKind(dateValue, DateTimeKind.Local);

                        // formatted and converted feed only the log message below and do not
                        // affect the stored value.
                        string formatted = string.Format("{0:dd.MM.yyyy H:mm:ss}", objectValueToSet);
                        string converted = Convert.ToString(objectValueToSet, options.PreconversionCulture);

                        // Log debug information; a failed log write does not stop the update.
                        try
                        {
                            Word.WriteEventLog(
                                "Metadata sync DateTime Debug Info:\n" +
                                string.Format("- Original value: {0:o} (ISO 8601)\n", objectValueToSet) +
                                "- Format used: \"dd.MM.yyyy H:mm:ss\"\n" +
                                "- Formatted result: " + formatted + "\n" +
                                "- Culture used for conversion: " + (options.PreconversionCulture?.Name ?? "null") + "\n" +
                                "- Converted to string: " + converted + "\n" +
                                string.Format("- Hour Adjustment: {0}", options.HourAdjustment),

                                EventLogEntryType.Information);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        objectValueToSet = propertyValue;
                    }
                }
                else
                {
                    objectValueToSet = "";
                }

                // With PreconvertNumbers on, doubles are turned into text in the configured
                // culture; for example, 2.5 under de-DE becomes "2,5".
                if (options.PreconvertNumbers && objectValueToSet is double)
                {
                    objectValueToSet = Convert.ToString(objectValueToSet, options.PreconversionCulture);
                }

                DocumentProperty foundProperty = doc.CustomDocumentProperties[propertyName];
                // Custom properties take precedence. The value is assigned, and updated set, only
                // when it differs, so an unchanged document is not resaved.
                if (foundProperty != null && foundProperty.Value.Equals(objectValueToSet) == false)
                {
                    foundProperty.Value = objectValueToSet;
                    updated = true;
                }
                else if (foundProperty == null)
                {
                    // Variables are compared and stored as text, so any value, including a
                    // DateTime, is written through ToString under the current thread culture.
                    object foundVariable = doc.Variables[propertyName];

                    if (foundVariable != null && foundVariable.Equals(objectValueToSet.ToString()) == false)
                    {
                        doc.Variables[propertyName] = objectValueToSet.ToString();
                        updated = true;
                    }
                }
            }

            return updated;
        }

        /// <summary>
        /// The prefix match ignores case, so mfiles_Title counts. Custom properties are listed
        /// before variables, and a name present as both appears twice.
        /// </summary>
        private static List<string> CollectMFilesPropertiesInWordDocument(Document doc)
        {
            List<string> propertyNames = new List<string>();
            foreach (DocumentProperty prop in doc.CustomDocumentProperties)
            {
                if (prop.Name.StartsWith(Word.MFilesReferencePrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    propertyNames.Add(prop.Name);
                }
            }

            foreach (KeyValuePair<string, string> variable in doc.Variables)
            {
                string variableName = variable.Key.ToString();
                if (variableName.StartsWith(Word.MFilesReferencePrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    propertyNames.Add(variableName);
                }
            }

            return propertyNames;
        }
    }
}
