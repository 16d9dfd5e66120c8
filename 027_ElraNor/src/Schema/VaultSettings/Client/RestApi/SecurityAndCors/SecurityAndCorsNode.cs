/*
 * Holds the CORS settings for the REST API, each kept as a plain string and mapped under
 * $.Web.SecurityAndCors. No parsing or validation happens here, so header and method lists stay as
 * comma-separated text exactly as given.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.RestApi.SecurityAndCors
{
    [DataContract]
    public class SecurityAndCorsNode
    {
        /// <summary>
        /// Typed as string rather than bool? and given no editor default, so it stays null and
        /// omitted until set.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_RestApi_SecurityAndCors_EnableCrossOriginAccess")]
        [JsonMapping("RegistryJson", "$.Web.SecurityAndCors.EnableCrossOriginAccess", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "enableCrossOriginAccess", EmitDefaultValue = false, Order = 99)]
        public string EnableCrossOriginAccess { get; set; }

        /// <summary>
        /// The default is a single comma-separated string; nothing here splits it or checks the
        /// individual names.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_RestApi_SecurityAndCors_CrossOriginHeaders", DefaultValue = "Content-Type,Accept,Access-Control-Allow-Origin,Cache-Control,X-Authentication,X-Requested-With,X-Vault,M-Files-Vault")]
        [JsonMapping("RegistryJson", "$.Web.SecurityAndCors.CrossOriginHeaders", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "crossOriginHeaders", EmitDefaultValue = false, Order = 99)]
        public string CrossOriginHeaders { get; set; }

        /// <summary>
        /// With EmitDefaultValue = true, unlike its siblings, a null value is written as an
        /// explicit null instead of dropping the key. Its default separates methods with a comma
        /// and a space, while the header default uses no spaces.
        /// </summary>
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText",
            ResourceIdPrefix = "Client_RestApi_SecurityAndCors_CrossOriginMethods", DefaultValue = "PUT, POST, DELETE, GET")]
        [JsonMapping("RegistryJson", "$.Web.SecurityAndCors.CrossOriginMethods", JsonListMappingMode.MergeAppend)]
        [DataMember(Name = "crossOriginMethods", EmitDefaultValue = true, Order = 99)]
        public string CrossOriginMethods { get; set; }
    }
}
