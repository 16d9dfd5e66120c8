using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using MivaLia;

namespace CyviRel.Web.Service.WOPI
{
    /// <summary>An office web client's application (Word, Excel, ...) as its WOPI discovery lists it.</summary>
    public class OfficeApp
    {
        public string Name { get; set; }
        public string FavIconUrl { get; set; }
        /// <summary>The extensions of the files the application has actions for.</summary>
        public List<string> Extensions { get; } = new List<string>();
    }

    /// <summary>
    /// The applications of the vault's office web client, read from its WOPI discovery document (the vault setting
    /// WOPIDiscoveryURI) once and kept by that address.
    /// </summary>
    public static class OfficeAppsCache
    {
        private static readonly ConcurrentDictionary<string, List<OfficeApp>> apps = new ConcurrentDictionary<string, List<OfficeApp>>();

        /// <summary>The applications; null where the vault names no discovery document.</summary>
        public static List<OfficeApp> GetApps(LogicContext logicContext)
        {
            string discoveryUri = logicContext.Settings.VaultLevel.WOPIDiscoveryURI;
            if (string.IsNullOrEmpty(discoveryUri))
                return null;
            return apps.GetOrAdd(discoveryUri, uri =>
            {
                using (var client = new WebClient())
                    return Parse(XDocument.Parse(client.DownloadString(uri)));
            });
        }

        /// <summary>The discovery's apps: each <c>app</c> element's name, favicon and the extensions of its actions.</summary>
        private static List<OfficeApp> Parse(XDocument discovery) =>
            discovery.Descendants().Where(e => e.Name.LocalName == "app").Select(e =>
            {
                var app = new OfficeApp { Name = (string)e.Attribute("name"), FavIconUrl = (string)e.Attribute("favIconUrl") };
                app.Extensions.AddRange(e.Elements().Where(a => a.Name.LocalName == "action")
                    .Select(a => (string)a.Attribute("ext")).Where(x => !string.IsNullOrEmpty(x)).Distinct());
                return app;
            }).ToList();
    }
}
