using Microsoft.Win32;
using CyviRel.AuthenticationProviders;
using PRIVITOR.Utils;
using MivaLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using CyviRelAPI;

namespace CyviRel.Web.Service.Context
{
    /// <summary>
    /// A collection of login plugins.
    /// </summary>
    public class PluginCollection
    {
        /// <summary>
        /// Acquires a plugin collection for the current request.
        /// Any actions performed on this instance will update the cached version of this plugin collection.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>The plugin collection.</returns>
        public static PluginCollection Acquire( LogicContext context )
        {
            return Acquire( context.HttpContext, context.Options );
        }

        /// <summary>
        /// Acquires a plugin collection for the current request.
        /// Any actions performed on this instance will update the cached version of this plugin collection.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="vaultGUID">The vault GUID.</param>
        /// <returns>The plugin collection.</returns>
        public static PluginCollection Acquire(LogicContext context, string vaultGUID )
        {
            return Acquire(context.HttpContext, context.Options, vaultGUID);
        }

        /// <summary>
        /// Acquires a plugin collection for the given HTTP request.
        /// Any actions performed on this instance will update the cached version of this plugin collection.
        /// </summary>
        /// <param name="context">The HTTP context.</param>
        /// <param name="options">The options.</param>
        /// <returns>The plugin collection.</returns>
        public static PluginCollection Acquire(HttpContext context, Options options )
        {
            return Acquire(context, options, "");
        }

        /// <summary>
        /// Acquires a plugin collection for the given HTTP request.
        /// Any actions performed on this instance will update the cached version of this plugin collection.
        /// </summary>
        /// <param name="context">The HTTP context.</param>
        /// <param name="options">The options.</param>
        /// <param name="vaultGUID">The vault GUID.</param>
        /// <returns>The plugin collection.</returns>
        public static PluginCollection Acquire(HttpContext context, Options options, string vaultGUID )
        {
            var request = context.Request;
            var scheme = Helper.GetCurrentScheme(request);
            var authority = Helper.GetCurrentAuthority(request);
            string baseEndpoint = scheme + "://" + authority + request.ApplicationPath.TrimEnd( '/' ) + "/authentication/";
            var username = ""; 
            var domain = "";
            var hostname = authority;
            var accountType = MFLoginAccountType.MFLoginAccountTypeWindows;
            var targetPluginName = "";
            var protocolSequence = options.ProtocolSequence;
            var networkAddress = options.Server;
            var endpoint = options.Endpoint;
            // It is cached always.
            return Acquire(context, baseEndpoint, username, domain, vaultGUID, hostname, accountType, targetPluginName, protocolSequence, networkAddress, endpoint);
        }

        /// <summary>
        /// Collections are shared through the ASP.NET cache for five minutes, keyed by every
        /// parameter sent to the server. Two requests with the same values get the same instance,
        /// including the plugins it has lazily loaded.
        /// </summary>
        private static PluginCollection Acquire( HttpContext context, string baseEndpoint, string username, string domain, string vaultGUID, 
            string hostname, MFLoginAccountType accountType, string targetPluginName, string protocolSequence, string networkAddress, string endpoint )
        {
            var cacheString = string.Format("PluginCollection:un={0}&d={1}&vg={2}&hn={3}&at={4}&tpn={5}&ps={6}&na={7}&e={8}", username, domain, vaultGUID, hostname, accountType, targetPluginName, protocolSequence, networkAddress, endpoint);

            // The check and the insert are not atomic. Concurrent first requests can each build a
            // collection, and the last one inserted wins.
            var result = (PluginCollection)context.Cache.Get( cacheString );
            if (result == null)
            {
                result = new PluginCollection(baseEndpoint, username, domain, vaultGUID, hostname, accountType, targetPluginName, protocolSequence, networkAddress, endpoint);
                context.Cache.Insert( // Always cache for 5 minutes. This is required to get the web authentication to work.
                    cacheString,
                    result,
                    null,
                    DateTime.UtcNow.AddMinutes( 5 ),
                    System.Web.Caching.Cache.NoSlidingExpiration );
            }
            return result;
        }

        public Dictionary<string, PluginInfo> pluginsByName = new Dictionary<string, PluginInfo>();
        public Dictionary<string, PluginInstance> interfacesByName = new Dictionary<string, PluginInstance>();

        /// <summary>
        /// Initializes this collection.
        /// </summary>
        /// <param name="baseEndpoint">Path for the plugins.</param>
        /// <param name="username">Username.</param>
        /// <param name="domain">Domain.</param>
        /// <param name="vaultGUID">Vault GUID.</param>
        /// <param name="hostname">Hostname.</param>
        /// <param name="accountType">Account type.</param>
        /// <param name="targetPluginName">Target plugin name.</param>
        /// <param name="protocolSequence">Protocol sequence.</param>
        /// <param name="networkAddress">Network address.</param>
        /// <param name="endpoint">Endpoint address.</param>
        public PluginCollection( string baseEndpoint, string username, string domain, string vaultGUID, 
            string hostname, MFLoginAccountType accountType, string targetPluginName, string protocolSequence, string networkAddress, string endpoint )
        {
            // Queries the server for authentication plugins once per collection, so changes on the
            // server appear only after the cache entry expires.
            var plugins = new CyviRelServerApplicationClass().GetAuthenticationPluginInformation(username, domain, vaultGUID, hostname, accountType, targetPluginName, protocolSequence, networkAddress, endpoint);
            var hasDefault = false;
            foreach (PluginInfo plugin in plugins)
            {
                // Throws at the second plugin flagged as default. Plugins already recorded by then
                // are discarded with the failed constructor.
                if (hasDefault && plugin.IsDefault)
                    throw new ApplicationException("More than one default plugin has been set. Contact your system administrator.");

                // Plugins configured with UseClientSidePlugin = "false" are left out of the name
                // map, so they cannot be looked up or loaded. They still take part in the default
                // check and the endpoint override.
                if (PluginLoginRequired(plugin.Configuration))
                {
                    pluginsByName[plugin.Name] = plugin;
                }

                string domainName = ModifyDomainNameByConfiguration(plugin.Configuration);
                // A non-empty, absolute SSOInitiateURIForClassicWeb replaces the base endpoint.
                // When several plugins set it, the last one in server order wins.
                if (!string.IsNullOrEmpty(domainName) && domainName != hostname && Uri.IsWellFormedUriString(domainName, UriKind.Absolute))
                {
                    baseEndpoint = domainName;
                }

                if (plugin.IsDefault)
                    hasDefault = true;
            }

            this.BaseEndpoint = baseEndpoint;
        }

        /// <summary>
        /// Determines if we have the plugin with the given name.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainsKey( string key )
        {
            return pluginsByName.ContainsKey( key );
        }

        /// <summary>
        /// Gets the names of plugins in this collection.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> Keys
        {
            get
            {
                return pluginsByName.Keys;
            }
        }

        /// <summary>
        /// Returns false only for names not in the map. Loading an assembly that is present can
        /// still throw.
        /// </summary>
        public bool TryGetValue( string key, out PluginInstance value )
        {
            if (!ContainsKey(key))
            {
                value = null;
                return false;
            }
            else
            {
                value = this[key];
                return true;
            }
        }

        public IEnumerable<PluginInstance> Values
        {
            get
            {
                return pluginsByName.Keys.Select(k => this[k]);
            }
        }

        /// <summary>
        /// Gets the plugin with the given name.
        /// </summary>
        /// <param name="key">The plugin name.</param>
        /// <returns>The plugin.</returns>
        public PluginInstance this[string key]
        {
            // Plugins are loaded on first access and then reused from interfacesByName. The
            // dictionary is locked on access, since the collection is shared through the cache.
            get
            {
                lock (interfacesByName)
                {
                    if (!interfacesByName.ContainsKey(key))
                    {
                        interfacesByName[key] = LoadPlugin( pluginsByName[key] );
                    }
                    return interfacesByName[key];
                }
            }
        }

        public int Count
        {
            get
            {
                return pluginsByName.Count;
            }
        }

        /// <summary>
        /// The base endpoint.
        /// </summary>
        public string BaseEndpoint
        {
            get;
            protected set;
        }

        /// <summary>
        /// Loads the plugin assembly from "&lt;InstallDir&gt;\Bin\anycpu\&lt;AssemblyName&gt;.dll".
        /// InstallDir is read from the registry key for the current API version.
        /// </summary>
        public PluginInstance LoadPlugin( PluginInfo pluginInfo )
        {
            // Read some environmental information that should allow the
            // assembly to be loaded.
            MFilesVersion version = (new CyviRelServerApplicationClass()).GetAPIVersion();
            string textVersion = string.Format( @"Software\Motive\M-Files\{0}", version.Display );

            // Explicitly load the assembly.
            string fileName = Path.Combine((string)RegistryHelper.ReadRegValue(
                RegistryHelper.HKEY_LOCAL_MACHINE,
                RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative,
                textVersion,
                "InstallDir").GetValue(),
                @"Bin\anycpu",
                pluginInfo.AssemblyName + ".dll");
            var assembly = Assembly.LoadFrom(fileName);

            // The assembly must contain exactly one IWebAuthentication type with a public
            // parameterless constructor. Otherwise Single or Invoke throws.
            IWebAuthentication plugin =
                (IWebAuthentication)( from type in assembly.GetTypes()
                                       where typeof( IWebAuthentication ).IsAssignableFrom( type )
                                       select type ).Single().GetConstructor( Type.EmptyTypes ).Invoke( null );

            // The plugin name is URL-encoded and appended directly, so BaseEndpoint must already
            // end with a separator for the result to be a valid path.
            var endpoint = BaseEndpoint + HttpUtility.UrlEncode( pluginInfo.Name );

            return new PluginInstance( pluginInfo, plugin, endpoint );
        }

        public IEnumerator<KeyValuePair<string, PluginInstance>> GetEnumerator()
        {
            return Keys.Select( k => new KeyValuePair<string, PluginInstance>( k, this[k] ) ).GetEnumerator();
        }

        public string ModifyDomainNameByConfiguration( NamedValues pluginConfiguration )
        {
            foreach (string key in pluginConfiguration.Names)
                if (key == "SSOInitiateURIForClassicWeb" && !string.IsNullOrEmpty(pluginConfiguration[key].ToString()))
                {
                    return pluginConfiguration[key].ToString();
                }
            return "";
        }

        public bool PluginLoginRequired(NamedValues pluginConfiguration)
        {
            foreach (string key in pluginConfiguration.Names)
                if (key == "UseClientSidePlugin" && pluginConfiguration[key].ToString().ToLower() == "false")
                {
                    return false;
                }
            return true;
        }


    }

    /// <summary>
    /// A plugin instance.
    /// </summary>
    public class PluginInstance
    {
        /// <summary>
        /// Initialises the class.
        /// </summary>
        /// <param name="pluginInfo"></param>
        /// <param name="plugin"></param>
        /// <param name="endpoint"></param>
        public PluginInstance( PluginInfo pluginInfo, IWebAuthentication plugin, string endpoint )
        {
            PluginInfo = pluginInfo;
            Plugin = plugin;
            Endpoint = endpoint;

            Configuration = new StringDictionary();
            var nv = pluginInfo.Configuration;
            // Names is indexed from 1 here, hence i + 1.
            for ( int i = 0; i < nv.Names.Count; ++i )
            {
                var name = nv.Names[i + 1];
                Configuration[name] = (string)nv[name];
            }
        }

        /// <summary>
        /// Holds the plugin-related information.
        /// </summary>
        public PluginInfo PluginInfo
        {
            get;
            protected set;
        }

        /// <summary>
        /// The actual plugin instance.
        /// </summary>
        public IWebAuthentication Plugin
        {
            get;
            protected set;
        }

        /// <summary>
        /// The endpoint for the plugin. This identifies the plugin when coming from the client.
        /// </summary>
        public string Endpoint
        {
            get;
            protected set;
        }

        /// <summary>
        /// The plugin configuration.
        /// </summary>
        public StringDictionary Configuration
        {
            get;
            protected set;
        }
    }
}
