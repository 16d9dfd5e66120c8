/*
 * Finds and rewrites metadata references in spreadsheet workbooks loaded with Aspose.Cells, where
 * each reference is a workbook-level name whose text carries a fixed prefix. Each public entry
 * point loads the workbook from the source path and collects the prefixed names. It then either
 * reports them or, for updates, sets each name's formula text to the property value supplied by
 * the vault API. When at least one name changed, formulas are recalculated with a stack size taken
 * from the Excel settings node, and the workbook is written to the destination path. Otherwise
 * nothing is saved.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Aspose.Cells;
using CyviRel.Common.Settings;

namespace CyviRel.FileMetadataSync.FileFormats
{
    /// <summary>
    /// Handles spreadsheet files through Aspose.Cells. Metadata references are workbook names whose
    /// text starts with CyviRelReferencePrefix.
    /// </summary>
    public class Excel : IFileUpdater
    {
        private const string CyviRelReferencePrefix = "CyviRel_";
        /// <summary>
        /// Runs once, before the type is first used. If loading the license file throws here, the
        /// type fails to initialize and every later use of Excel throws as well.
        /// </summary>
        static Excel()
        {
            var license = new Aspose.Cells.License();
            license.SetLicense("Aspose.Total.lic");
        }

        public Excel() { }

        /// <summary>
        /// Loads and parses the whole workbook just to count references. A file that cannot be
        /// opened makes the Workbook constructor throw, and that exception reaches the caller
        /// unchanged.
        /// </summary>
        public bool ContainsCyviRelProperties(string srcFile)
        {
            var workbook = new Workbook(srcFile);

            var foundReferences = CollectCyviRelPropertiesInExcelWorkbook(workbook);

            if(foundReferences.Count > 0) { return true; }

            return false;
        }

        public CyviRelAPI.Strings GetCyviRelProperties(string srcFile)
        {
            var workbook = new Workbook(srcFile);

            var foundReferences = CollectCyviRelPropertiesInExcelWorkbook(workbook);

            CyviRelAPI.Strings returnResult = new CyviRelAPI.StringsClass();
            foreach (var reference in foundReferences)
            {
                // Each entry is the full name text, prefix included: a name CyviRel_Title yields
                // "CyviRel_Title".
                returnResult.Add(-1, reference);
            }

            return returnResult;
        }

        public bool UpdateDocumentMetadata(CyviRelAPI.EmbeddedMetadataProperties properties, string srcFile, string dstFile, ImmutableNode settings)
        {
            var workbook = new Workbook(srcFile);

            // Returns false without saving when no prefixed name exists or every name already
            // holds its current value, so dstFile is only written when something changed.
            var updated = UpdatePropertiesInExcelWorkbook(properties, workbook);

            if (updated)
            {
                PropagateChangesAndSaveWorkbook(workbook, dstFile, settings);
            }

            return updated;
        }

        private void PropagateChangesAndSaveWorkbook(Workbook workbook, string dstFile, ImmutableNode settings)
        {
            long calculationStackSize = 30;
            calculationStackSize = settings.GetNode("Excel").GetValue<long>("CalculationStackSize", calculationStackSize);

            CalculationOptions calcOptions = new CalculationOptions();
            // The setting is read as a long, with 30 as the default when it is absent. Values
            // outside 1..int.MaxValue (0, negatives, or 3000000000) are ignored, leaving Aspose's
            // own stack size in place instead of passing an overflowed int.
            if (calculationStackSize > 0 && calculationStackSize <= int.MaxValue)
            {
                calcOptions.CalcStackSize = (int)calculationStackSize;
            }

            // Recalculating before saving makes the results stored for formulas that use the
            // updated names reflect the new name values rather than the old definitions.
            workbook.CalculateFormula(calcOptions);
            // if we leave this to true, we'll get a (harmless) message about recalculation every time the file is opened
            workbook.Settings.FormulaSettings.CalculateOnOpen = false;

            workbook.Save(dstFile);
        }

        #region IFileUpdater implementation

        IEnumerable<string> IFileUpdater.GetSupportedExtensions()
        {
            // Extensions are lower case with a leading dot, the form the dispatcher's extension
            // lookup produces, so "Report.XLSX" still maps here.
            return new string[] { ".xls", ".xlt", ".xlsx", ".xlsm", ".xlsb", ".xltx", ".xltm" };
        }

        #endregion

        /// <summary>
        /// The vault is queried only when the workbook has at least one prefixed name, so workbooks
        /// without references return false without any vault call.
        /// </summary>
        public static bool UpdatePropertiesInExcelWorkbook(CyviRelAPI.Vault vault, CyviRelAPI.ObjVer objver, Workbook workbook)
        {
            CyviRelAPI.NamedValues availableProperties = null;
            bool returnValue = false;
            CyviRelAPI.VaultObjectPropertyOperations vaultPropertyOps = null;
            try
            {
                var propertyNames = CollectCyviRelPropertiesInExcelWorkbook(workbook);
                if (propertyNames.Count > 0)
                {
                    vaultPropertyOps = vault.ObjectPropertyOperations;
                    availableProperties = vaultPropertyOps.GetPropertiesForMetadataSync(objver, CyviRelAPI.MFMetadataSyncFormat.MFMSFExcel);
                    returnValue = DoUpdate(workbook, propertyNames, availableProperties);
                }

                return returnValue;
            }
            finally
            {
                // This may look weird but this is to guarantee that these objects don't
                // live too long. COM objects should be released ASAP.
                if (availableProperties != null)
                {
                    Marshal.ReleaseComObject(availableProperties);
                }
                if (vaultPropertyOps != null)
                {
                    Marshal.ReleaseComObject(vaultPropertyOps);
                }
            }

        }

        /// <summary>
        /// Same flow as the vault overload, but values come from an already prepared
        /// EmbeddedMetadataProperties object that the caller keeps owning. Only the NamedValues
        /// fetched here are released.
        /// </summary>
        public static bool UpdatePropertiesInExcelWorkbook(CyviRelAPI.EmbeddedMetadataProperties properties, Workbook workbook)
        {
            CyviRelAPI.NamedValues availableProperties = null;
            bool returnValue = false;
            try
            {
                var propertyNames = CollectCyviRelPropertiesInExcelWorkbook(workbook);
                if (propertyNames.Count > 0)
                {
                    availableProperties = properties.GetPropertiesForEmbeddedMetadataUpdate(CyviRelAPI.MFMetadataSyncFormat.MFMSFExcel);
                    returnValue = DoUpdate(workbook, propertyNames, availableProperties);
                }

                return returnValue;
            }
            finally
            {
                // This may look weird but this is to guarantee that these objects don't
                // live too long. COM objects should be released ASAP.
                if (availableProperties != null)
                {
                    Marshal.ReleaseComObject(availableProperties);
                }
            }
        }

        /// <summary>
        /// Returns true when at least one name's RefersTo was changed. A prefixed name with no
        /// matching property gets the error formula =#NAME?, which replaces whatever it held. For
        /// example, CyviRel_Title missing from availableProperties turns a RefersTo of ="Draft"
        /// into =#NAME?.
        /// </summary>
        private static bool DoUpdate(Workbook workbook, List<string> propertyNames, CyviRelAPI.NamedValues availableProperties)
        {
            bool returnValue = false;
            foreach (string propertyName in propertyNames)
            {
                // Names are looked up again by text because the collector returns strings. A
                // duplicate text is processed twice, and the second pass finds the value already
                // equal and changes nothing.
                var excelNamedRange = workbook.Worksheets.Names[propertyName];
                if (excelNamedRange != null)
                {

                    var newValue = "=#NAME?";
                    if (availableProperties.Contains(propertyName))
                    {
                        newValue = availableProperties[propertyName].ToString();
                    }

                    // Comparing first keeps unchanged names from marking the workbook as modified,
                    // which lets the caller skip recalculation and saving.
                    if (newValue != excelNamedRange.RefersTo)
                    {
                        excelNamedRange.RefersTo = newValue;
                        returnValue = true;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns true for the eleven Excel format types listed and false for every other
        /// FileFormatType.
        /// </summary>
        public static bool IsMicrosoftExcelFormat(FileFormatType format)
        {
            bool returnValue = false;

            switch (format)
            {
                case FileFormatType.Excel97To2003:
                case FileFormatType.Xlsx:
                case FileFormatType.Xlsm:
                case FileFormatType.Xltx:
                case FileFormatType.Xltm:
                case FileFormatType.SpreadsheetML:
                case FileFormatType.Xlsb:
                case FileFormatType.Excel2:
                case FileFormatType.Excel3:
                case FileFormatType.Excel4:
                case FileFormatType.Excel95:
                    returnValue = true;
                    break;
                default:
                    returnValue = false;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// The prefix match ignores case, so "cyvirel_Title" and "CYVIREL_Title" are both
        /// collected. Duplicate texts are kept as found.
        /// </summary>
        private static List<string> CollectCyviRelPropertiesInExcelWorkbook(Workbook workbook)
        {
            var returnValue = new List<string>();

            foreach (Name excelProperty in workbook.Worksheets.Names)
            {
                if (excelProperty.Text.StartsWith(CyviRelReferencePrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    returnValue.Add(excelProperty.Text);
                }
            }

            return returnValue;
        }
    }
}
