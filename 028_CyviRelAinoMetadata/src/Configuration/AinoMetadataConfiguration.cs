using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.DynamicList;
using CyviRel.VAF.Configuration.Logging.NLog.Configuration;

namespace CyviRel.AinoMetadata.Configuration
{
    /// <summary>
    /// Serialized as the vault application's JSON configuration; each DataMember name is the stored
    /// key, so renaming one makes saved settings stop loading into that member.
    /// </summary>
    [DataContract]
    [JsonConfEditor]
    public class AinoMetadataConfiguration
    {
        /// <summary>
        /// Loads the default configuration from the embedded resources.
        /// </summary>
        internal static string GetDefaultConfiguration()
        {
            // Any failure, including a missing or unreadable resource, is rethrown as a plain
            // Exception whose message carries the service display name and the full inner
            // exception text.
            try
            {
                byte[] configBytes = Properties.Resources.default_config;
                // The embedded resource is read as UTF-8 bytes; a byte order mark at the start
                // would stay in the returned string.
                return Encoding.UTF8.GetString(configBytes);
            }
            catch (Exception e)
            {
                throw new Exception(AinoMetadataService.ServiceDisplayName + ": Could not load the default configuration. " + e.ToString());
            }
        }

        /// <summary>
        /// A configuration mode member for setting the API endpoint.
        /// </summary>
        [DataMember(Name = "endpoint")]
        [JsonConfEditor(Label = "M-Files Aino URI", HelpText = "The URI for the M-Files Aino Cloud Service.", IsRequired = false, Hidden = true)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public string Endpoint { get; set; }

        /// <summary>
        /// A configuration mode member for setting the API key.
        /// </summary>
        [DataMember(Name = "apiKey")]
        [JsonConfEditor(Label = "API Key", IsRequired = false, HelpText = "The API key for the M-Files Aino Cloud Service.", Hidden = true)]
        [Security(IsPassword = true, ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public string ApiKey { get; set; }

        /// <summary>
        /// A configuration mode member for selecting the content processing mode (auto, text, or images).
        /// </summary>
        [DataMember(Name = "processingMode")]
        [JsonConfEditor(Label = "Processing Mode", IsRequired = false, Hidden = true, DefaultValue = ProcessingMode.Default)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public ProcessingMode ContentProcessingMode { get; set; } = ProcessingMode.Default;

        /// <summary>
        /// A configuration mode member for classification property.
        /// This property is used along with class restrictions within the property configurations, to enable the APP to identify different document types.
        /// </summary>
        [DataMember(Name = "classProperty")]
        [MFPropertyDef(
            AllowEmpty = false,
            Datatypes = new CyviRelAPI.GalreNixType[] { CyviRelAPI.GalreNixType.MFDatatypeLookup },
            ObjectType = CyviRelAPI.MFBuiltInObjectType.MFBuiltInObjectTypeDocument
            )]
        [JsonConfEditor(
            Label = "Classification Property",
            TypeEditor = "MFPropertyDefReference",
            IsRequired = true, Hidden = false,
            HelpText = @"Select the property to use to configure ""Class Restrictions"". The value selected here must match the classification property that is set in the M-Files Smart Classifier.")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public MFIdentifier ClassificationProperty { get; set; }

        /// <summary>
        /// A configuration mode member for factual threshold.
        /// </summary>
        [DataMember(Name = "factThreshold")]
        [JsonConfFloatEditor(Label = "Fact Threshold", HelpText = "Threshold between 0 and 1.0, suggestions with confidence score higher than this threshold will be considered facts.", DefaultValue = 0.8, Hidden = true, Min = 0, Max = 1, IsRequired = false)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public double FactThreshold { get; set; } = 0.8;
        
        /// <summary>
        /// A configuration mode member for maximum instruction length in the metadata suggestion instructions.
        /// </summary>
        [DataMember(Name = "maxInstructionLengthInChars")]
        [JsonConfFloatEditor(Label = "Property Instruction Max Length", HelpText = "The maximum length of the text in the instructions field.", DefaultValue = 1000, Hidden=true, Min = 200, Max = 1600, IsRequired = false)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public int MaxInstructionLengthInChars { get; set; } = 1000;

        /// <summary>
        /// A configuration mode member for HTTP timeout towards the cloud service.
        /// </summary>
        [DataMember(Name = "httpTimeout")]
        [JsonConfIntegerEditor(Label = "HTTP Timeout", HelpText = "HTTP Timeout for calls to the cloud service.", DefaultValue = 600 /* seconds */, Hidden = true, Min = 0, IsRequired = false)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public uint HttpTimeout { get; set; } = 600;

        /// <summary>
        /// A configuration mode member for the user group the configuration should be limited to. The data in the "Property Configurations"
        /// will be visible only to the selected user group.
        /// </summary>
        [DataMember(Name = "userGroup")]
        [JsonConfEditor(Label = "Testing User Group", IsRequired = false,
            HelpText = @"The user group selected here sees the metadata suggestions that are available only to the ""Test Users"" (selected in ""User Availability"").

You can use this option to test the configuration with smaller group before general availability to all users.")]
        [MFUserGroupAttribute(Required = false, AllowEmpty = true)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public MFIdentifier UserGroupData { get; set; } = new MFIdentifier();

        /// <summary>
        /// A configuration mode member for list of property configurations.
        /// </summary>
        [DataMember(Name = "propertyConfigurations", IsRequired = false)]
        [JsonConfEditor(
          Label = "Property Configurations",
          ChildName = "Property Configuration",
          IsRequired = false
        )]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public List<PropertyConfiguration> AdditionalPropertyConfigurations { get; set; } = new List<PropertyConfiguration>();

        /// <summary>
        /// A configuration mode member for the logging configuration.
        /// </summary>
        [DataMember(Name = "logConfig")]
        [JsonConfEditor(Label = "Logging", HelpText = "The configuration to use for logging.", IsRequired = false)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator, ViewBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public NLogLoggingConfiguration LoggingConfiguration { get; set; } = new NLogLoggingConfiguration();

        /// <summary>
        /// A configuration mode member for the maximum size in bytes of images per document in Images mode.
        /// </summary>
        [DataMember(Name = "imagesModeMaxSizeInBytes")]
        [JsonConfIntegerEditor(Label = "Images Mode Max Size (Bytes)", IsRequired = false, Hidden = true, DefaultValue = 10485760, Max = 52428800)]
        [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator)]
        public int ImagesModeMaxSizeInBytes { get; set; } = 10 * 1024 * 1024;

        /// <summary>
        /// Stored by member name or ordinal depending on the serializer, so reordering or renaming
        /// members can change how existing configurations load.
        /// </summary>
        public enum ProcessingMode
        {
            /// <summary>
            /// Also the initializer of ContentProcessingMode, so a configuration without
            /// "processingMode" ends up in this mode.
            /// </summary>
            Default,
            Text,
            Images
        }
    }
}
