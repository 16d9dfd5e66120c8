/*
 * Stores and reads a user's authentication data for one extension through the server vault data
 * access, keyed by the user's id and type and the extension name given at construction.
 * UpdateAuthenticationData writes each property as a text value and sets
 * AuthenticationDataUpdated. RetrieveAuthenticationData reads from the cache and rebuilds the
 * properties from text values only. As a MarshalByRefObject, it is reached from another
 * application domain through a proxy to this instance.
 */
using System;
using System.Collections.Generic;
using CyviRel.Common.Types;
using CyviRel.Extensibility.Authentication;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting {
    internal class RespositoryAuthenticationDataStore : MarshalByRefObject, IAuthenticationDataStore
    {
        public RespositoryAuthenticationDataStore(string system, IServerVaultDataAccess dataAccess, EffectiveUser effectiveUser) 
        {
            ExtensionName = system;
            ServerAccess = dataAccess;  
            ExtensionUser = effectiveUser; 
            AuthenticationDataUpdated = false;
        }

        private string ExtensionName { get; }
        private EffectiveUser ExtensionUser { get; }
        private IServerVaultDataAccess ServerAccess { get; }

        /// <summary>
        /// False at construction and set after the vault write returns, so a throwing write leaves
        /// it unchanged; the public setter lets a holder reset it.
        /// </summary>
        public bool AuthenticationDataUpdated { get; set; }

        public void UpdateAuthenticationData(AuthenticationData data, string loginAccount)
        {
            var authDataResponse = new ExtensionAuthenticationResponse()
            {
                ConfigurationName = data.AuthenticationProvider
            };
            foreach (var property in data.Data)
            {
                authDataResponse.Output.Add( new NamedValue(property.Key, TypedValue.Text(property.Value)) );
            }
            ServerAccess.AddOrUpdateExtensionAuthentication(ExtensionUser.UserId, ExtensionUser.UserType, ExtensionName, loginAccount, authDataResponse);
            AuthenticationDataUpdated = true;
        }

        public AuthenticationData RetrieveAuthenticationData(AuthenticationInfoCollection plugins)
        {
            // A null plugin collection becomes an empty one, and the out value from the cache call
            // is discarded.
            var pluginInfos = plugins?.ConvertToPluginInfos() ?? new PluginInfoCollection();
            var response = ServerAccess.GetExtensionAuthenticationFromCache(ExtensionUser.UserId, ExtensionUser.UserType, ExtensionName, pluginInfos, true, out var _);
            AuthenticationData data = null;
            // When the cache returns null, the method returns null rather than empty data.
            if (response != null) 
            {
                var propertyDictionary = new Dictionary<string, string>();
                foreach (var namedV in response.Output)
                {
                    // Non-text values are skipped, and a repeated name keeps its last value.
                    if (namedV.Value.DataType != DataType.Text)
                    {
                        continue;
                    }

                    propertyDictionary[namedV.Name] = namedV.Value.Value.Text;
                }

                data = new AuthenticationData(response.ConfigurationName, new AuthenticationProperties(propertyDictionary));
            }
            return data;
        }
    }
}
