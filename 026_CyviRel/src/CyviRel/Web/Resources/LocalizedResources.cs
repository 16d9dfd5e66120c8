using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.Hosting;
using Newtonsoft.Json;

namespace CyviRel.Web.Resources
{
    /// <summary>
    /// The translated texts of a culture, read from App_Data/I18n/&lt;culture&gt;.json (a JSON object of key and
    /// text), else from the file of its parent culture; a culture with no file has none.
    /// </summary>
    public class LocalizedResources
    {
        private static readonly ConcurrentDictionary<string, LocalizedResources> cultures = new ConcurrentDictionary<string, LocalizedResources>();

        public Dictionary<string, string> TranslatedResources { get; private set; } = new Dictionary<string, string>();

        /// <summary>The text of the key; a key with no text is its own text.</summary>
        public string GetString(string key) => TranslatedResources.TryGetValue(key, out var text) ? text : key;

        public static LocalizedResources For(CultureInfo culture) => cultures.GetOrAdd(culture.Name, _ => Load(culture));

        private static LocalizedResources Load(CultureInfo culture)
        {
            var resources = new LocalizedResources();
            string folder = Path.Combine(HostingEnvironment.ApplicationPhysicalPath ?? ".", "App_Data", "I18n");
            for (var c = culture; ; c = c.Parent)
            {
                string file = Path.Combine(folder, (c.Name.Length == 0 ? "default" : c.Name) + ".json");
                if (File.Exists(file))
                {
                    resources.TranslatedResources = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file));
                    break;
                }
                if (c.Name.Length == 0)
                    break;
            }
            return resources;
        }
    }
}
