/*
 * Downloads a WOPI discovery XML document, picks the actions of one network zone, and builds a map
 * from "extension-ACTION" keys to action URLs with their angle-bracket placeholder section
 * removed. Edit actions are read first and decide which extensions also get a view entry, while
 * the wopitest view and getinfo actions are added without that condition. Each URL passes through
 * stripDefaultsAndAssignRequiredPlaceholder, which cuts off the placeholders and then appends or
 * trims a query separator.
 */
using System.Xml.Linq;

namespace DaltaDex.BL.Services
{
    public class DiscoveryUrlService
    {
        private static readonly ILogger log = Logging.CreateLogger(nameof(DiscoveryUrlService));

        /// <summary>
        /// The declared return type is object, but each return statement hands back the same
        /// Dictionary&lt;string, string&gt;; a non-success HTTP status returns it empty.
        /// </summary>
        public static object ResolveDiscoveryURL(string discoveryURL, bool isInternalURL = false)
        {
            // Key is each supported extension and action [like docx-EDIT]
            // Value is 'urlsrc' for that action without its placeholders;
            // If internal url is needed use the 'internal-http' zone if available, otherwise use external-http
            Dictionary<string, string> supportedActionsAndUrlSource = new Dictionary<string, string>();
            log.LogInformation("ResolveDiscoveryURL Method executed");
            using (HttpClient client = new HttpClient())
            {
                // Blocks on .Result, so the calling thread waits for the download, and a network
                // failure surfaces wrapped in AggregateException.
                HttpResponseMessage response = client.GetAsync(discoveryURL).Result;
                if (response.IsSuccessStatusCode)
                {
                    HttpContent content = response.Content;
                    var stringContent = content.ReadAsStringAsync().Result;
                    XDocument discoveryModel = XDocument.Parse(stringContent);

                    if (discoveryModel == null)
                    {
                        return supportedActionsAndUrlSource;
                    }

                    var allActions = Enumerable.Empty<XElement>();
                    var netZoneElements = discoveryModel.Descendants("net-zone");
                    // By default the actions come from every zone. This stays in effect when the
                    // document has zero or one net-zone element, whatever isInternalURL is.
                    allActions = netZoneElements.Descendants("action");

                    if (netZoneElements.AsQueryable().Count() > 1)
                    {
                        var zoneName = isInternalURL ? "internal-http" : "external-http";
                        // When several zones exist, the last zone whose name contains the wanted
                        // text (ignoring case) wins; if none match, the actions from all zones
                        // remain.
                        foreach (var item in netZoneElements.AsEnumerable())
                        {
                            if (item.Attribute("name").Value.Contains(zoneName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                allActions = item.Descendants("action");
                            }
                        }
                    }

                    if (allActions != null)
                    {
                        var exEditActionItemList = allActions
                                                        .Where(actionItem => actionItem.Attribute("name") != null && actionItem.Attribute("name").Value.Equals("edit") && actionItem.Attribute("ext") != null && actionItem.Attribute("urlsrc") != null)
                                                        .Select(actionItem => new { ActionName = actionItem.Attribute("name").Value, Ext = actionItem.Attribute("ext").Value, UrlSrc = actionItem.Attribute("urlsrc").Value });

                        var exViewActionItemList = allActions
                                                        .Where(actionItem => actionItem.Attribute("name") != null && actionItem.Attribute("name").Value.Equals("view") && actionItem.Attribute("ext") != null && actionItem.Attribute("urlsrc") != null)
                                                        .Select(actionItem => new { ActionName = actionItem.Attribute("name").Value, Ext = actionItem.Attribute("ext").Value, UrlSrc = actionItem.Attribute("urlsrc").Value });

                        var WOPITestExViewAndGetInfoActions = allActions.Where(actionItem =>
                                                            actionItem.Attribute("ext") != null && actionItem.Attribute("ext").Value.Equals("wopitest")
                                                            && actionItem.Attribute("name") != null
                                                            && (actionItem.Attribute("name").Value.Equals("view") || actionItem.Attribute("name").Value.Equals("getinfo"))
                                                            && (actionItem.Attribute("urlsrc") != null)).Select(actionItem => new { ActionName = actionItem.Attribute("name").Value, Ext = actionItem.Attribute("ext").Value, UrlSrc = actionItem.Attribute("urlsrc").Value });

                        // Edit entries go in first, and only the first URL per extension is kept;
                        // for example, two docx edit actions produce one "docx-EDIT" key holding
                        // the first urlsrc.
                        foreach (var exEditActionItem in exEditActionItemList)
                        {
                            string key = $"{exEditActionItem.Ext}-{exEditActionItem.ActionName.ToUpperInvariant()}";
                            string urlSource = stripDefaultsAndAssignRequiredPlaceholder(exEditActionItem.UrlSrc);
                            if (!supportedActionsAndUrlSource.ContainsKey(key))
                            {
                                supportedActionsAndUrlSource.Add(key, urlSource);
                            }
                        }

                        foreach (var exViewActionItem in exViewActionItemList)
                        {
                            string viewKey = $"{exViewActionItem.Ext}-{exViewActionItem.ActionName.ToUpperInvariant()}";
                            // A view URL is kept only for an extension that already has an edit
                            // entry, so view-only extensions are left out of the map.
                            if (supportedActionsAndUrlSource.ContainsKey(exViewActionItem.Ext + "-EDIT") && !supportedActionsAndUrlSource.ContainsKey(viewKey))
                            {
                                string viewUrlSource = stripDefaultsAndAssignRequiredPlaceholder(exViewActionItem.UrlSrc);
                                supportedActionsAndUrlSource.Add(viewKey, viewUrlSource);
                            }
                        }

                        // The wopitest view and getinfo actions are added without the edit
                        // requirement, and the first occurrence of each key wins.
                        foreach (var wopiTestExViewAndGetInfoActions in WOPITestExViewAndGetInfoActions)
                        {
                            string name = wopiTestExViewAndGetInfoActions.ActionName.ToUpperInvariant();
                            string testKey = $"{wopiTestExViewAndGetInfoActions.Ext}-{name}";

                            if (!supportedActionsAndUrlSource.ContainsKey(testKey))
                            {
                                string testUrlSource = stripDefaultsAndAssignRequiredPlaceholder(wopiTestExViewAndGetInfoActions.UrlSrc);
                                supportedActionsAndUrlSource.Add(testKey, testUrlSource);
                            }
                        }
                    }
                }
            }

            return supportedActionsAndUrlSource;
        }

        /// <summary>
        /// Traced examples: "A?&lt;ui=UI_LLCC&amp;&gt;" is cut to "A?", and the trailing "?" is
        /// removed to give "A". "A?x=1&amp;&lt;IsLicensedUser=BUSINESS_USER&amp;&gt;" is cut to
        /// "A?x=1&amp;" and becomes "A?x=1&amp;IsLicensedUser=1".
        /// "A&lt;IsLicensedUser=BUSINESS_USER&amp;&gt;" becomes "A?IsLicensedUser=1".
        /// </summary>
        private static string stripDefaultsAndAssignRequiredPlaceholder(string urlSource)
        {
            // Everything from the first "<" onward is dropped, including any fixed text that
            // follows later placeholders.
            int questionMarkindex = urlSource.IndexOf("<");
            string final = questionMarkindex >= 0 ? urlSource.Substring(0, questionMarkindex) : urlSource;
            // The BUSINESS_USER check looks at the whole original string, including the part just
            // cut off.
            if (urlSource.Contains("BUSINESS_USER"))
            {
                final += final.EndsWith("?") || final.EndsWith("&") ? $"IsLicensedUser=1" : $"?IsLicensedUser=1";
            }
            else
            {
                // Only one trailing "?" or "&" is trimmed.
                if (final.EndsWith("?") || final.EndsWith("&"))
                {
                    final = final.Remove(final.Length - 1);
                }
            }
            return final;
        }
    }
}
