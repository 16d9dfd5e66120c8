/*
 * Newtonsoft-serializable description of an authentication plugin and its OAuth settings.
 * MFAuthenticationPluginInfo names the plugin, its assembly and bridge class and its flags. It
 * nests one MFOAuthConfiguration and a free-form string dictionary. JsonProperty attributes fix
 * each JSON key independently of the C# property name.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DaltaDex.BL.Models
{
    public class MFAuthenticationPluginInfo
    {
        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("IsDefault")]
        public bool IsDefault { get; set; }

        [JsonProperty("AssemblyName")]
        public string AssemblyName { get; set; }

        [JsonProperty("BridgeClassName")]
        public string BridgeClassName { get; set; }

        [JsonProperty("IsScopeIndependent")]
        public bool IsScopeIndependent { get; set; }

        [JsonProperty("Protocol")]
        public string Protocol { get; set; }

        [JsonProperty("Configuration")]
        public MFOAuthConfiguration Configuration { get; set; }

        [JsonProperty("ConfigurationSource")]
        public Dictionary<string, string> ConfigurationSource { get; set; }
    }

    public class MFOAuthConfiguration
    {
        [JsonProperty("AuthorizationEndpoint")]
        public string AuthorizationEndpoint { get; set; }


        /// <summary>
        /// The attribute keeps the JSON key spelled 'ClientID' on output while the property follows
        /// C# casing. RedirectURI below works the same way.
        /// </summary>
        [JsonProperty("ClientID")]
        public string ClientId { get; set; }


        [JsonProperty("ClientSecret")]
        public string ClientSecret { get; set; }


        [JsonProperty("DisplayName")]
        public string DisplayName { get; set; }


        [JsonProperty("MFServerVersion")]
        public string MFServerVersion { get; set; }


        [JsonProperty("Protocol")]
        public string Protocol { get; set; }


        [JsonProperty("RedirectURI")]
        public string RedirectUri { get; set; }


        [JsonProperty("Scope")]
        public string Scope { get; set; }


        [JsonProperty("TokenEndpoint")]
        public string TokenEndpoint { get; set; }

        [JsonProperty("Resource")]
        public string Resource { get; set; }


        /// <summary>
        /// This flag and UsePkceWithAuthorizationCode are strings, not bools, so their JSON values
        /// arrive as text and any meaning is given by the code that reads them.
        /// </summary>
        [JsonProperty("UseIdTokenAsAccessToken")]
        public string UseIdTokenAsAccessToken { get; set; }


        [JsonProperty("SiteRealm")]
        public string SiteRealm { get; set; }


        [JsonProperty("UsePkceWithAuthorizationCode")]
        public string UsePkceWithAuthorizationCode { get; set; }
    }
}
