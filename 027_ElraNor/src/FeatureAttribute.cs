using CyviRel.Common;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using System;
using System.Reflection;

namespace ElraNor
{
    /// <summary>
    /// Attribute that can be used to IVaultSettings and its members.
    /// The member and its children will only get serialized to json file if FlaggedFeatures.Server property matches InvertGeneration value.
    /// </summary>
    public class FeatureAttribute : Attribute, ISchemaMemberControlAttribute
    {
        /// <summary>
        /// Gets the name of the flagged server feature.
        /// </summary>
        public string Feature { get; private set; }

        /// <summary>
        /// Determines if generation should be inverted.
        /// </summary>
        public bool InvertGeneration { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureAttribute"/> class.
        /// </summary>
        public FeatureAttribute(string feature)
        {
            Feature = feature;
            InvertGeneration = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureAttribute"/> class.
        /// </summary>
        public FeatureAttribute(string feature, bool invertGeneration)
        {
            Feature = feature;
            InvertGeneration = invertGeneration;
        }

        /// <inheritdoc cref="ISchemaMemberControlAttribute.CanGenerateMember"/>
        public bool CanGenerateMember(MemberInfo member, IConfigurationRequestContext configurationRequestContext)
        {
            var canGenerateMember = false;
            // Feature names a public static property on FlaggedFeatures.Server; a wrong name or a
            // non-bool property counts as false.
            var flaggedFeature = typeof(FlaggedFeatures.Server).GetProperty(Feature, BindingFlags.Static | BindingFlags.Public);
            if (flaggedFeature != null && flaggedFeature.PropertyType == typeof(Boolean))
            {
                canGenerateMember = (bool)flaggedFeature.GetValue(null, null);
            }

            // With inversion, an unknown or non-bool feature name makes the member visible, since
            // false turns into true.
            if (InvertGeneration)
                return !canGenerateMember;
            return canGenerateMember;
        }
    }
}
