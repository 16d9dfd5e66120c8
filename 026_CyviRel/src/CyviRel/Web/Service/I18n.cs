using System.Globalization;
using System.Linq;
using System.Threading;
using CyviRel.Web.Resources;

namespace CyviRel.Web.Service
{
    /// <summary>The web app's texts in the current UI culture; a text that has no translation is its key.</summary>
    public static class I18n
    {
        /// <summary>The product version the app runs as (web.config's MFVersion).</summary>
        public static string MFVersion { get; set; }

        public static string GetString(string key) => GetTranslations().GetString(key);

        public static LocalizedResources GetTranslations() => LocalizedResources.For(Thread.CurrentThread.CurrentUICulture);

        /// <summary>The strings of the culture (a name such as "fi-FI"); an unknown name throws.</summary>
        public static LocalizedResources GetTranslations(string cultureName) => LocalizedResources.For(System.Globalization.CultureInfo.GetCultureInfo(cultureName));

        /// <summary>Uses the first of the browser's languages (in order of preference) that is a known culture.</summary>
        public static void SetCurrentUICulture(string[] userLanguages)
        {
            foreach (string language in userLanguages ?? new string[0])
            {
                string name = language.Split(';').First().Trim();
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
                    return;
                }
                catch (CultureNotFoundException)
                {
                }
            }
        }
    }
}
