/*
 * Sets the client's default JSON behaviour: null properties are omitted, names are camelCased and
 * enums are written as camelCase strings, so JobVaultState.NotDeliverable becomes
 * "notDeliverable".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace CyviRel.AinoMetadataClient.Serialization
{
    public class AinoMetadataJsonSerializerSettings : JsonSerializerSettings
    {
        public AinoMetadataJsonSerializerSettings()
        {
            NullValueHandling = NullValueHandling.Ignore;
            ContractResolver = new CamelCasePropertyNamesContractResolver();
            Converters.Add(new StringEnumConverter(new CamelCaseNamingStrategy()));
        }
    }
}
