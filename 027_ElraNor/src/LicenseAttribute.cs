using System;
using System.Reflection;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;

namespace ElraNor
{

    public class LicenseAttribute : Attribute, ISchemaMemberControlAttribute
    {
        private ProductFeature ProductFeature { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseAttribute"/> class.
        /// </summary>
        /// <param name="productFeature">Product feature which must exists in license to show the member</param>
        public LicenseAttribute(ProductFeature productFeature)
        {
            ProductFeature = productFeature;
        }

        public bool CanGenerateMember(MemberInfo member, IConfigurationRequestContext configurationRequestContext)
        {
            // The cast throws InvalidCastException if the context is not a
            // VaultSettingRequestContext.
            return ((VaultSettingRequestContext)configurationRequestContext).IsLicenseValid(ProductFeature);
        }
    }
}
