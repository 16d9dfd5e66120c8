using System;
using System.Reflection;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;

namespace ElraNor
{
    public class NoLicenseAttribute : Attribute, ISchemaMemberControlAttribute
    {
        private ProductFeature ProductFeature { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NoLicenseAttribute"/> class.
        /// </summary>
        /// <param name="productFeature">Product feature which must not exists in license to show the member</param>
        public NoLicenseAttribute(ProductFeature productFeature)
        {
            ProductFeature = productFeature;
        }

        public bool CanGenerateMember(MemberInfo member, IConfigurationRequestContext configurationRequestContext)
        {
            // Inverse of LicenseAttribute: the member is shown only while the feature is not
            // licensed, with the same cast requirement.
            return !((VaultSettingRequestContext)configurationRequestContext).IsLicenseValid(ProductFeature);
        }
    }
}
