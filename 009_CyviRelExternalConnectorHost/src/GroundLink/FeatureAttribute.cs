using System;
using System.Reflection;
using CyviRel.Common;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using Settings = CyviRel.Common.FlaggedFeatures.Server;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
    /// <summary>
    /// Configuration attribute that is used to determine is a property or class member of the configuration
    /// should be included in the UI or other representations of the configuration.
    /// </summary>
    public class FeatureAttribute
        : Attribute
        , ISchemaMemberControlAttribute
    {
        /// <summary>
        /// Creates an attribute instance for a member.
        /// </summary>
        /// <param name="feature">Name of the feature (property) to test from the FlaggedFeatures.Server settings.</param>
        public FeatureAttribute(string feature)
        {
            this.Feature = feature;
        }

        /// <summary>
        /// The name of the feature to evaluate.
        /// </summary>
        public string Feature { get; private set; }

        /// <summary>
        /// Returns True if a member should be generated for the schema for a structural type, false otherwise.
        /// </summary>
        /// <param name="member">Reflection information for the member.</param>
        /// <param name="configurationRequestContext">The configuration request context.</param>
        /// <returns>True to generate the member or False otherwise.</returns>
        public bool CanGenerateMember(MemberInfo member, IConfigurationRequestContext configurationRequestContext)
        {
            // Reads a public static bool property with that feature name from the server feature
            // flags. A missing property or one that is not bool hides the member.
            bool value = false;
            var property = typeof(Settings).GetProperty(this.Feature, BindingFlags.Public | BindingFlags.Static);
            if (property != null && property.PropertyType == typeof(bool))
            {
                value = (bool)property.GetValue(null, null);
            }

            return value;
        }
    }
}
