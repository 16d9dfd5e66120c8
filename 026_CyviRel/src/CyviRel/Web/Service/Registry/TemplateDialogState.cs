/*
 * Keeps the template dialog's per-object-type state (recently used templates and the default
 * template for each class) in the user's NVS JSON under UserSettings.TemplateDialog.OT{n}, and
 * lists blank template files from the web application's templates folder. Each getter reads NVS
 * first and, only when the value is absent there, reads the vault user's registry key once and
 * passes what it found to Helper.SetUserSettings so later reads come from NVS. Recent templates
 * are stored as comma-joined serialized items. Defaults are stored as comma-joined
 * "classId:templateId" pairs in NVS but as newline-separated lines in the registry, and
 * ParseDefaultTemplates handles both forms.
 */
using CyviRel.Web.Service.Structs;
using MivaLia;
using PRIVITOR.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Hosting;


namespace CyviRel.Web.Service.Registry
{
    /// <summary>
    /// Every NVS and registry access goes through the LogicContext handed to the base class, so an
    /// instance is tied to that context's vault user.
    /// </summary>
    public class TemplateDialogState
        : RegistryAccessBase
    {
        #region Constants

        /// <summary>
        /// Registry key for recent templates within TemplateDialog.
        /// </summary>
        private const string RecentTemplates = "RecentTemplates";

        /// <summary>
        /// Registry key for default templates within TemplateDialog.
        /// </summary>
        private const string DefaultTemplates = "DefaultTemplates";

        #endregion

        #region Constructor

        public TemplateDialogState(LogicContext context)
            : base(context)
        { }

        #endregion

        #region Recent

        /// <summary>
        /// Returns the recent templates for one object type in stored order, e.g. objectType 5
        /// reads UserSettings.TemplateDialog.OT5.RecentTemplates.
        /// </summary>
        public List<ObjectTemplateSelectorItem> GetRecentTemplates(int objectType)
        {
            // Read value from NVS.
            string templateSettings = GetUserSettingsForTemplates(LogicContext, RecentTemplates, $"OT{objectType}");

            string[] templates;
            // Only a missing NVS value (null) falls back to the registry; an empty string stored
            // in NVS yields an empty list without touching the registry.
            if (templateSettings != null)
            {
                // Obtain the recent templates.
                templates = templateSettings.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                // If NVS doesn't have a value obtain it from the registry.
                using (var regRecent = OpenVaultUserKey("TemplateDialog", $"OT{objectType}", RecentTemplates))
                {
                    // The registry holds one serialized template per line; CR is stripped so CRLF
                    // and LF both split cleanly, and a missing value becomes an empty array that
                    // is still passed on to NVS.
                    templates = (regRecent.GetValue("Templates") ?? String.Empty).ToString()
                        // Remove CR, since we don't want it.
                        .Replace("\r", string.Empty)
                        // Split the lines.
                        .Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);

                    // Write the value in NVS.
                    Helper.SetUserSettings(LogicContext, null, string.Join(",", templates), RecentTemplates, $"OT{objectType}");
                }
            }

            // Entries that ObjectTemplateSelectorItem.TryParse rejects come back as null and are
            // dropped, so one bad entry does not fail the whole list.
            return templates.Select(ObjectTemplateSelectorItem.TryParse).Where(t => t != null).ToList();
        }

        /// <summary>
        /// Returns a map from class ID to the default template ID for that class within the object
        /// type.
        /// </summary>
        public Dictionary<int, int> GetDefaultTemplates(int objectType)
        {
            // Read value from NVS.
            string templateSettings = GetUserSettingsForTemplates(LogicContext, DefaultTemplates, $"OT{objectType}");
            if (templateSettings != null)
            {
                return ParseDefaultTemplates(templateSettings, ',');
            }
            else
            {
                using (var regDefaults = OpenVaultUserKey("TemplateDialog", $"OT{objectType}", DefaultTemplates))
                {
                    // In the registry the defaults sit under a value named after the object type,
                    // e.g. "OT5", inside the DefaultTemplates subkey.
                    var result = (regDefaults.GetValue($"OT{objectType}") ?? String.Empty).ToString();
                    var defaults = ParseDefaultTemplates(result, '\n');
                    // The raw lines are copied to NVS separately from the parsed result, so
                    // malformed lines are migrated as they are: "3:10\r\n4:x" returns {3→10} but
                    // passes "3:10,4:x" to NVS.
                    var templates = result.Replace("\r", string.Empty)
                        // Split the lines.
                        .Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    // Write the value in NVS.
                    Helper.SetUserSettings(LogicContext, null, string.Join(",", templates), DefaultTemplates, $"OT{objectType}");

                    return defaults;
                }
            }

        }

        /// <summary>
        /// Lists every entry in templates\{objectType} except the .icon.png and .translation.txt
        /// sidecar files, each as a BlankFile item whose title comes from TranslateTemplateName.
        /// </summary>
        public List<ObjectTemplateSelectorItem> GetBlankTemplates(int objectType)
        {
            // Create a result container.
            var result = new List<ObjectTemplateSelectorItem>();

            // Build a path for the templates.
            var relativeTemplatePath = Path.Combine("templates", objectType.ToString(CultureInfo.InvariantCulture));
            var fullTemplatePath = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, relativeTemplatePath);

            // If the path exists, go through all files.
            if (Directory.Exists(fullTemplatePath))
            {
                foreach (
                    var file in Directory.GetFileSystemEntries(fullTemplatePath)
                        .Where(f => !f.EndsWith(".icon.png", StringComparison.InvariantCultureIgnoreCase))
                        .Where(f => !f.EndsWith(".translation.txt", StringComparison.InvariantCultureIgnoreCase)))
                {
                    var template = new ObjectTemplateSelectorItem
                    {
                        Type = ObjectTemplateSelectorItemType.BlankFile,
                        FileName = Path.GetFileName(file),
                        FileExtension = Path.GetExtension(file),
                        Title = TranslateTemplateName(file)
                    };

                    result.Add(template);

                    // Try to add an icon if it exists.
                    if (File.Exists(Path.ChangeExtension(file, ".icon.png")))
                    {
                        // The icon's existence is checked on the physical path, but the stored
                        // FileIcon is relative to the application root, e.g. Memo.docx in type 0
                        // gives templates\0\Memo.icon.png.
                        template.FileIcon = Path.ChangeExtension(Path.Combine(relativeTemplatePath, Path.GetFileName(file)), ".icon.png");
                    }
                }
            }

            // Return the result.
            return result;
        }

        /// <summary>
        /// Used to retrieve the correct path depending on the object type.
        /// </summary>
        /// <returns>The newly constructed path.</returns>
        public static string GetTemplatePath(int objectType)
        {
            // Builds the same physical folder path that GetBlankTemplates scans.
            var relativePath = Path.Combine("templates", objectType.ToString(CultureInfo.InvariantCulture));
            var result = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, relativePath);
            return result;
        }

        /// <summary>
        /// Looks for a sidecar next to the file, e.g. Memo.docx → Memo.translation.txt; without it,
        /// or when it is empty, the title is the file name without extension.
        /// </summary>
        private static string TranslateTemplateName(string filename)
        {
            var translationFile = Path.ChangeExtension(filename, ".translation.txt");

            // If the file doesn't exist, return the original name.
            if (!File.Exists(translationFile))
                return Path.GetFileNameWithoutExtension(filename);

            // Get lines from the file.
            var lines = File.ReadAllLines(translationFile, Encoding.UTF8);

            // If there are no lines, just return the name.
            if (lines.Length == 0)
                return Path.GetFileNameWithoutExtension(filename);

            // If there is a single line with "@", use an overall translation.
            if (lines.Length == 1 && lines[0].StartsWith("@"))
            {
                // A single line such as "@SomeKey" is treated as a resource key: the text after
                // "@" is looked up through I18n.
                return I18n.GetString(lines[0].Substring(1));
            }

            // Parse the lines into key-value pairs. Lines should be in the following format:
            /*
                en-us=My template
                fi=Oma pohjani
             */
            var re = new Regex("^([^=]*)=(.*)$");
            // Each line splits at its first "=", so the value may itself contain "="; lines
            // without "=" are skipped, keys are lowercased, and a repeated key makes ToDictionary
            // throw.
            var translation = lines.Select(l => re.Match(l)).Where(m => m.Success).ToDictionary(m => m.Groups[1].Value.ToLowerInvariant(), m => m.Groups[2].Value);

            // Use current language. If not found, use the (blind) first.
            var currentLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();

            string title;
            // Only a key equal to the UI culture's two-letter code, such as "fi", matches here;
            // otherwise the first value the dictionary enumerates is used, and with no parsed
            // lines the plain file name is used.
            if (translation.TryGetValue(currentLanguage, out title))
                return title;
            return translation.Count > 0 ? translation.Values.First() : Path.GetFileNameWithoutExtension(filename);
        }

        /// <summary>
        /// Overwrites the stored list with the first six distinct serialized items in the order
        /// given; the existing NVS value is not read or merged.
        /// </summary>
        public void WriteRecentTemplates(int objectType, IEnumerable<ObjectTemplateSelectorItem> templates)
        {
            var s = templates.Select(t => t.Serialize()).Distinct().Take(6);
            Helper.SetUserSettings(LogicContext, null, string.Join(",", s), RecentTemplates, $"OT{objectType}");
        }

        /// <summary>
        /// Sets or replaces the default template of one class by reading the current map, changing
        /// one entry and storing the whole map back to NVS.
        /// </summary>
        public void WriteDefaultTemplate(int objectType, int classId, int templateId)
        {

            string templateSettings = GetUserSettingsForTemplates(LogicContext, DefaultTemplates, $"OT{objectType}");
            if (templateSettings != null)
            {
                var defaultTemplates = ParseDefaultTemplates(templateSettings, ',');
                defaultTemplates[classId] = templateId;

                // Re-serializes into the NVS form, e.g. {3→10} with class 4 set to 12 becomes
                // "3:10,4:12".
                string defaults = string.Join(",", defaultTemplates.Select(kv => kv.Key.ToString() + ":" + kv.Value.ToString()).ToArray());
                Helper.SetUserSettings(LogicContext, null, defaults, DefaultTemplates, $"OT{objectType}");
            }
            else
            {
                using (OpenVaultUserKey("TemplateDialog", $"OT{objectType}", RecentTemplates))
                using (var regDefaults = OpenVaultUserKey("TemplateDialog", $"OT{objectType}", DefaultTemplates))
                {
                    // Read default templates from the registry.
                    var result = (regDefaults.GetValue($"OT{objectType}") ?? String.Empty).ToString();
                    // With nothing in NVS yet, the registry's newline-separated defaults seed the
                    // map, so earlier registry defaults survive the first write to NVS.
                    var defaultTemplates = ParseDefaultTemplates(result, '\n');
                    defaultTemplates[classId] = templateId;

                    // Write to NVS.
                    string defaults = string.Join(",", defaultTemplates.Select(kv => kv.Key.ToString() + ":" + kv.Value.ToString()).ToArray());
                    Helper.SetUserSettings(LogicContext, null, defaults, DefaultTemplates, $"OT{objectType}");
                }
            }
        }

        /// <summary>
        /// A ',' separator splits on commas (NVS form); any other separator splits on newlines
        /// after CR removal (registry form), whatever its actual value.
        /// </summary>
        private Dictionary<int, int> ParseDefaultTemplates(string value, char separator)
        {
            string[] lines;
            if (separator == ',')
            {
                lines = value.Split(new char[] { separator }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                lines = value.Replace("\r", string.Empty)
                            .Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            }

            var defaults = new Dictionary<int, int>();
            foreach (var line in lines)
            {
                try
                {
                    var pair = line.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                    // Pieces that do not give exactly two non-empty parts are skipped, e.g. "3:"
                    // or "3:4:5".
                    if (pair.Length != 2)
                        continue;

                    int classId = int.Parse(pair[0]);
                    int templateId = int.Parse(pair[1]);

                    // A class ID that appears more than once keeps its last template ID.
                    defaults[classId] = templateId;
                }
                catch (FormatException)
                {
                    // A non-numeric part only skips that pair, so the rest of the string is still
                    // parsed.
                    continue;
                }
            }
            return defaults;

        }

        /// <summary>
        /// Sets UserSettings.TemplateDialog[innerPath][path] to value (null becomes ""), creating
        /// the TemplateDialog and inner objects when they are missing, and returns the whole
        /// document as indented JSON.
        /// </summary>
        public static string UpdateTemplateSettings(JObject jsonObj, string path, string innerPath, string value)
        {
            var element = (JObject)jsonObj.SelectToken(String.Join(".", "UserSettings", "TemplateDialog"));
            if ((element == null) || (element.SelectToken(innerPath) == null))
            {
                if (element == null)
                {
                    element = new JObject();
                }
                element[innerPath] = new JObject();
            }
            element[innerPath][path] = value ?? string.Empty;
            // A missing UserSettings object is created before the assignment.
            if (jsonObj["UserSettings"] == null)
                jsonObj["UserSettings"] = new JObject();
            // Reassigning the element attaches a newly created TemplateDialog object to jsonObj;
            // the passed JObject is changed in place as well as serialized.
            jsonObj["UserSettings"]["TemplateDialog"] = element;
            string finalvalue = JsonConvert.SerializeObject(jsonObj, Formatting.Indented);
            return finalvalue;
        }

        private static string GetUserSettingsForTemplates(LogicContext context, string type, string objectType)
        {
            var nvs = Helper.GetUserSettings(context);
            // Reads UserSettings.TemplateDialog.{objectType}.{type}; a missing path gives null,
            // which is what triggers the registry fallback in the callers.
            string stringValue = (string)nvs.SelectToken(String.Join(".", "UserSettings", "TemplateDialog", objectType, type));
            return stringValue;
        }
        #endregion Recent
    }
}
