/*
 * Finds and rewrites metadata references in presentations loaded with Aspose.Slides. A reference
 * is a text portion whose click hyperlink is a show-link URL containing "property"; the URL text
 * after the first '=' names the property. Updates read Options from the PowerPoint settings node
 * and switch the thread culture to the configured formatting culture while they run. They collect
 * references from master and normal slides, and fetch values from the vault API only when
 * references exist. DoUpdate indexes every text frame by hyperlink URL and rewrites the linked
 * portions, turning multi-line values into one paragraph per line. The presentation is saved in
 * its own source format only when something changed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Aspose.Slides;
using Aspose.Slides.Export;
using CyviRel.Common.Settings;

namespace CyviRel.FileMetadataSync.FileFormats
{
    public class Powerpoint : IFileUpdater
    {
        public const string CyviRelReferencePrefix = "m-files:";

        public const string PropertyPrefix = "//show/";


        /// <summary>
        /// Settings that control how values are formatted; the property initializers supply the
        /// defaults when ReadFromSettings finds no value.
        /// </summary>
        public class Options
        {
            public bool PreconvertNumbers
            {
                get;
                set;
            }


            public void ReadFromSettings(ImmutableNode settings)
            {
                // The culture is replaced only when FormattingLocale is present.
                // CreateSpecificCulture throws for a name it does not recognize, which aborts the
                // update before the thread culture is switched.
                if (settings.HasValue("FormattingLocale"))
                {
                    this.PreconversionCulture = CultureInfo.CreateSpecificCulture(settings.GetValue<string>("FormattingLocale", ""));
                }
                this.PreconvertNumbers = settings.GetValue<bool>("PreconvertNumbers", false);
                this.UpdateOnlyCyviRelFields = settings.GetValue<bool>("UpdateOnlyCyviRelFieldsOnFileMetadataSync", true);
            }

            public bool UpdateOnlyCyviRelFields { get; set; } = true;

            /// <summary>
            /// Captured when Options is constructed, which the update methods do before switching
            /// the thread culture, so by default the caller's own culture is kept.
            /// </summary>
            public CultureInfo PreconversionCulture { get; set; } = Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// Runs once before the type is first used. A failure to load the license here leaves the
        /// type unusable for the rest of the process.
        /// </summary>
        static Powerpoint()
        {
            var license = new Aspose.Slides.License();
            license.SetLicense("Aspose.Total.lic");
        }

        public Powerpoint(){}

        /// <summary>
        /// Stops after the first property reference found, so large files are not scanned fully.
        /// </summary>
        public bool ContainsCyviRelProperties(string srcFile)
        {
            var doc = new Presentation(srcFile);

            var foundReferences = CollectCyviRelPropertiesInDocument(doc, true);

            if(foundReferences.Count > 0) { return true; }

            return false;
        }

        public CyviRelAPI.Strings GetCyviRelProperties(string srcFile)
        {
            var doc = new Presentation(srcFile);

            var foundReferences = CollectCyviRelPropertiesInDocument(doc);

            CyviRelAPI.Strings returnResult = new CyviRelAPI.StringsClass();
            foreach (var reference in foundReferences)
            {
                // Each entry is the property part extracted from the URL, or an empty string when
                // extraction fails.
                returnResult.Add(-1, ExtractPropertyInfoFromUrl(reference));
            }

            return returnResult;
        }

        /// <summary>
        /// Returns the segment between the first and second '=' of the URL: "x?a=b" gives "b", and
        /// "x?a=b=c" still gives "b". A URL without '=' (index out of range) or a null URL makes
        /// the expression throw, and the catch turns that into "".
        /// </summary>
        private static string ExtractPropertyInfoFromUrl(IHyperlink metadataRef)
        {
            try
            {
                return metadataRef.ExternalUrl.ToString().Split('=')[1];
            }
            catch
            {
                return "";
            }
        }

        public bool UpdateDocumentMetadata(CyviRelAPI.EmbeddedMetadataProperties properties, string srcFile, string dstFile, ImmutableNode settings)
        {
            var doc = new Presentation(srcFile);
            // Nothing is written to dstFile when no portion or paragraph changed.
            var updated = UpdatePropertiesInDocument(properties, doc, settings);
            if (updated)
            {
                doc.Save(dstFile, SelectSaveFormat(doc.SourceFormat));
            }

            return updated;
        }

        /// <summary>
        /// Saves in the same format the file was read in. Any other source format throws after the
        /// update already ran in memory, so no destination file is produced.
        /// </summary>
        private SaveFormat SelectSaveFormat(SourceFormat sourceFormat)
        {
            switch (sourceFormat)
            {
                case SourceFormat.Odp:
                    return SaveFormat.Odp;
                case SourceFormat.Pptx:
                    return SaveFormat.Pptx;
                case SourceFormat.Ppt:
                    return SaveFormat.Ppt;
                default:
                    throw new NotImplementedException();
            }
        }

        #region IFileUpdater implementation

        IEnumerable<string> IFileUpdater.GetSupportedExtensions()
        {
            IList<string> allFormats = new List<string>();

            // Extensions come from the enum names accepted by IsMicrosoftPowerpointFormat, giving
            // ".ppt", ".pptx" and ".odp".
            foreach (SourceFormat item in Enum.GetValues(typeof(SourceFormat)))
            {
                if (IsMicrosoftPowerpointFormat(item))
                {
                    allFormats.Add("." + item.ToString().ToLower());
                }
            }

            return allFormats;
        }

        #endregion

        /// <summary>
        /// True only for Ppt, Pptx and Odp, which are also the only formats SelectSaveFormat can
        /// write.
        /// </summary>
        public static bool IsMicrosoftPowerpointFormat(SourceFormat format)
        {
            bool returnValue = false;

            switch (format)
            {
                case SourceFormat.Ppt:
                case SourceFormat.Pptx:
                case SourceFormat.Odp:
                    returnValue = true;
                    break;
                default:
                    returnValue = false;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// The vault is queried only when the presentation holds at least one reference; otherwise
        /// false is returned without a vault call.
        /// </summary>
        public static bool UpdatePropertiesInDocument(CyviRelAPI.Vault vault, CyviRelAPI.ObjVer objver, Presentation doc, ImmutableNode settings)
        {
            // Kept so the finally block can restore it. Values are formatted under the configured
            // culture, and that culture must not stay on the calling thread, even when an
            // exception escapes.
            var initialCulture = Thread.CurrentThread.CurrentCulture;
            CyviRelAPI.NamedValues availableProperties = null;
            bool returnValue = false;
            CyviRelAPI.VaultObjectPropertyOperations vaultPropertyOps = null;
            try
            {
                var options = new Options();
                options.ReadFromSettings(settings.GetNode("PowerPoint"));
                // From here on, ToString and ToShortDateString inside DoUpdate use
                // PreconversionCulture. For example, a double 1.5 becomes "1,5" under a culture
                // with a comma decimal separator.
                Thread.CurrentThread.CurrentCulture = options.PreconversionCulture;
                var cyviRelReferences = CollectCyviRelPropertiesInDocument(doc);
                if (cyviRelReferences.Count > 0)
                {
                    vaultPropertyOps = vault.ObjectPropertyOperations;
                    availableProperties = vaultPropertyOps.GetPropertiesForMetadataSync(objver, CyviRelAPI.MFMetadataSyncFormat.MFMSFPowerpoint);
                    returnValue = DoUpdate(doc, cyviRelReferences, availableProperties, options);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = initialCulture;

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

            return returnValue;
        }

        /// <summary>
        /// Same flow, but values come from a prepared EmbeddedMetadataProperties object that stays
        /// owned by the caller; only the fetched NamedValues are released.
        /// </summary>
        public static bool UpdatePropertiesInDocument(CyviRelAPI.EmbeddedMetadataProperties properties, Presentation doc, ImmutableNode settings)
        {
            var initialCulture = Thread.CurrentThread.CurrentCulture;
            CyviRelAPI.NamedValues availableProperties = null;
            bool returnValue = false;
            try
            {
                var options = new Options();
                options.ReadFromSettings(settings.GetNode("PowerPoint"));
                Thread.CurrentThread.CurrentCulture = options.PreconversionCulture;
                var cyviRelReferences = CollectCyviRelPropertiesInDocument(doc);
                if (cyviRelReferences.Count > 0)
                {
                    availableProperties = properties.GetPropertiesForEmbeddedMetadataUpdate(CyviRelAPI.MFMetadataSyncFormat.MFMSFPowerpoint);
                    returnValue = DoUpdate(doc, cyviRelReferences, availableProperties, options);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = initialCulture;

                // This may look weird but this is to guarantee that these objects don't
                // live too long. COM objects should be released ASAP.
                if (availableProperties != null)
                {
                    Marshal.ReleaseComObject(availableProperties);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns true when any portion text changed or a paragraph was removed or inserted.
        /// Frames come from the URL-keyed cache, so every cached frame showing a reference's URL is
        /// updated, wherever the reference itself was found.
        /// </summary>
        private static bool DoUpdate(Presentation doc, List<IHyperlink> hyperlinks, CyviRelAPI.NamedValues availableProperties, Options options)
        {
            bool hasChanges = false;
            // Built once per update rather than once per reference, so the slides are scanned a
            // single time.
            var textFrameCache = FindAllTextFrames(doc, availableProperties);
            foreach (var hl in hyperlinks)
            {
                // The property name is extracted again for the lookup; a reference whose property
                // is missing from availableProperties is left untouched.
                if (hl.ExternalUrl != null && availableProperties.Contains(ExtractPropertyInfoFromUrl(hl)))
                {
                    var value = availableProperties[ExtractPropertyInfoFromUrl(hl)];
                    object valueString = "";
                    Type vType = value.GetType();
                    // Values are normalized before text conversion. A decimal becomes a double,
                    // which makes it eligible for the PreconvertNumbers step, a DateTime becomes a
                    // short date string, and anything else is used as is.
                    if (vType == typeof(decimal))
                    {
                        valueString = Convert.ChangeType(value, typeof(double));
                    }
                    else if (vType == typeof(DateTime))
                    {
                        var casted = (DateTime)value;
                        // Because of the 12-hour shift before formatting as a date, a value at
                        // midnight keeps its calendar day, while a time after noon moves to the
                        // next day.
                        casted = casted.AddHours(12);
                        valueString = DateTime.SpecifyKind(casted, DateTimeKind.Local).ToShortDateString();
                    }
                    else
                    {
                        valueString = value;
                    }

                    // Only doubles, including every converted decimal, are formatted explicitly
                    // with PreconversionCulture; other values are converted with the thread
                    // culture set by the calling update method.
                    if (options.PreconvertNumbers && valueString is double)
                    {
                        valueString = Convert.ToString(valueString, options.PreconversionCulture);
                    }

                    // One entry per line of the value: two lines separated by Environment.NewLine
                    // give two entries. An empty value gives a single empty entry, so
                    // properties[0] always exists.
                    var properties = (valueString).ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);

                    if (textFrameCache.TryGetValue(hl.ExternalUrl, out var textFrames))
                    {
                        foreach (var tf in textFrames)
                        {
                            // i is advanced by hand because paragraphs are removed and inserted
                            // inside the loop; each pass handles one original paragraph plus the
                            // rows it produces.
                            for (int i = 0; i < tf.Paragraphs.Count;)
                            {
                                var paragraph = (Paragraph)tf.Paragraphs[i];
                                Portion first = null;

                                // Update the first property value
                                foreach (Portion portion in paragraph.Portions)
                                {
                                    // Every portion in the paragraph linked to this URL gets the
                                    // first line. If several match, first ends up as the last of
                                    // them, and it is only used as a flag below.
                                    IHyperlink phl = portion.PortionFormat.HyperlinkClick;
                                    if (phl != null && phl.ExternalUrl != null && phl.ExternalUrl.Equals(hl.ExternalUrl))
                                    {
                                        first = portion;
                                        if (!portion.Text.Equals(properties[0]))
                                        {
                                            portion.Text = properties[0].Length > 0 ? properties[0] : " ";
                                            hasChanges = true;
                                        }
                                    }
                                }
                                // Moves past the current paragraph, so i now points at where
                                // continuation rows would sit.
                                i += 1;

                                // Handle the rest of the properties
                                if (first != null)
                                {
                                    // A continuation row is recognized only by its first portion
                                    // carrying the same URL; a missing paragraph or one without
                                    // portions counts as no match.
                                    IHyperlink nextparahl = i >= tf.Paragraphs.Count || !tf.Paragraphs[i].Portions.Any() ? null : tf.Paragraphs[i].Portions[0].PortionFormat.HyperlinkClick;
                                    if (nextparahl != null && nextparahl.ExternalUrl != null && nextparahl.ExternalUrl.Equals(hl.ExternalUrl))
                                    {
                                        // Handle any rows with the same property that might be there already (only if the first row already had been updated)
                                        while (i < tf.Paragraphs.Count)
                                        {
                                            // Removes old continuation rows before fresh ones are
                                            // inserted. For one URL, paragraphs [A, A, A, B]
                                            // become [A, B], and removal stops at the first
                                            // paragraph that does not start with the URL.
                                            tf.Paragraphs.RemoveAt(i);
                                            hasChanges = true;
                                            nextparahl = i >= tf.Paragraphs.Count || !tf.Paragraphs[i].Portions.Any() ? null : tf.Paragraphs[i].Portions[0].PortionFormat.HyperlinkClick;
                                            if (nextparahl == null || nextparahl.ExternalUrl == null || !nextparahl.ExternalUrl.Equals(hl.ExternalUrl))
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    // Add any new rows with the same property (when there are multiple concurrent values)
                                    for (int j = 1; j < properties.Count(); j++)
                                    {
                                        // Cloning keeps the original paragraph's formatting and
                                        // hyperlink; portions before the linked one are dropped so the
                                        // linked portion comes first, and only its text is replaced.
                                        var parac = new Paragraph(paragraph);
                                        // This ends at the latest at the portion that set first,
                                        // since the cloned paragraph contains a portion linked to
                                        // this URL.
                                        while (!hl.ExternalUrl.Equals(parac.Portions[0].PortionFormat.HyperlinkClick?.ExternalUrl))
                                        {
                                            parac.Portions.RemoveAt(0);
                                        }
                                        parac.Portions[0].Text = properties[j].Length > 0 ? properties[j] : " "; // Using whitespace if the actual value is ""
                                        // Each clone goes right after the previous row and i moves
                                        // past it. A three-line value leaves the paragraph with
                                        // the first line followed by two clones holding the second
                                        // and third, and the outer loop resumes after them.
                                        tf.Paragraphs.Insert(i, parac);
                                        hasChanges = true;
                                        i += 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return hasChanges;
        }

        /// <summary>
        /// A mapping between an HL and its parent shape
        /// 
        /// Possible CPU hit, threadsafety issues, so be careful when using this
        /// I recommend for small regions of code, and only methods that do not
        /// create more concurrency
        /// </summary>
        private static Dictionary<string, HashSet<ITextFrame>> FindAllTextFrames(Presentation doc, CyviRelAPI.NamedValues availableProperties)
        {
            var returnValue = new Dictionary<string, HashSet<ITextFrame>>();

            // Layout slides, masters and normal slides are all scanned, so a frame on a layout or
            // master is updated whenever its URL matches a collected reference.
            foreach (LayoutSlide slide in doc.LayoutSlides)
            {
                LoopShapes(availableProperties, slide, returnValue);
            }

            foreach (MasterSlide slide in doc.Masters)
            {
                LoopShapes(availableProperties, slide, returnValue);
            }

            foreach (Slide slide in doc.Slides)
            {
                LoopShapes(availableProperties, slide, returnValue);
            }

            return returnValue;
        }

        private static void LoopShapes(CyviRelAPI.NamedValues availableProperties, BaseSlide slide, Dictionary<string, HashSet<ITextFrame>> textFrameCache)
        {
            foreach (var shape in slide.Shapes)
            {
                // Only IAutoShape shapes are searched; other shape types yield no text frame here
                // and are skipped.
                var tf = (shape as IAutoShape)?.TextFrame;
                if (tf != null)
                {
                    foreach (var paragraph in tf.Paragraphs)
                    {
                        foreach (var portion in paragraph.Portions)
                        {
                            IHyperlink phl = portion.PortionFormat.HyperlinkClick;
                            // Frames are indexed only for portions whose property has a value, so
                            // DoUpdate never visits frames it could not fill.
                            if (phl != null && phl.ExternalUrl != null && availableProperties.Contains(ExtractPropertyInfoFromUrl(phl)))
                            {
                                // A HashSet per URL keeps a frame with several portions linked to
                                // the same URL from being listed, and updated, more than once.
                                if (!textFrameCache.TryGetValue(phl.ExternalUrl, out var set))
                                {
                                    set = new HashSet<ITextFrame>() { tf };
                                    textFrameCache.Add(phl.ExternalUrl, set);
                                }
                                else
                                {
                                    set.Add(tf);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With stopAtFirst the scan returns as soon as one reference is in the list; otherwise
        /// every matching hyperlink is returned, including repeats of the same URL. Layout slides
        /// are not searched here, so a link that appears only on a layout slide produces no
        /// reference.
        /// </summary>
        private static List<IHyperlink> CollectCyviRelPropertiesInDocument(Presentation doc, bool stopAtFirst = false)
        {
            var returnValue = new List<IHyperlink>();

            foreach (IMasterSlide slide in doc.Masters)
            {
                var hlContainers = slide.HyperlinkQueries.GetAnyHyperlinks();
                foreach (var hlCont in hlContainers)
                {
                    var hyperLink = hlCont.HyperlinkClick.ExternalUrl;
                    if (hyperLink != null)
                    {
                        // The prefix test ignores case, but Contains("property") is an ordinal,
                        // case-sensitive test.
                        if (hyperLink.StartsWith("m-files://show/", StringComparison.InvariantCultureIgnoreCase) && hyperLink.Contains("property"))
                        {
                            returnValue.Add(hlCont.HyperlinkClick);
                        }

                        if (stopAtFirst && returnValue.Count > 0)
                        {
                            return returnValue;
                        }
                    }
                }
            }

            foreach (ISlide slide in doc.Slides)
            {
                var hlContainers = slide.HyperlinkQueries.GetAnyHyperlinks();
                foreach (var hlCont in hlContainers)
                {
                    var hyperLink = hlCont.HyperlinkClick.ExternalUrl;
                    if (hyperLink != null)
                    {
                        if (hyperLink.StartsWith("m-files://show/", StringComparison.InvariantCultureIgnoreCase) && hyperLink.Contains("property"))
                        {
                            returnValue.Add(hlCont.HyperlinkClick);
                        }

                        if (stopAtFirst && returnValue.Count > 0)
                        {
                            return returnValue;
                        }
                    }
                }
            }

            return returnValue;
        }
    }
}
