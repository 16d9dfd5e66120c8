using CyviRel.Common;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using System;
using System.Reflection;

namespace ElraNor
{
    /// <summary>
    /// Attribute that can be used to IVaultSettings and its members.
    /// The member and its children will only get serialized to json file if given registry key matches expected value.
    /// </summary>
    public class RegistryAttribute : Attribute, ISchemaMemberControlAttribute
    {
        /// <summary>
        /// Gets the tracking system registry key (without the version).
        /// </summary>
        public string RegistryKey { get; private set; }

        /// <summary>
        /// Gets the value name.
        /// </summary>
        public string RegistryValueName { get; private set; }

        /// <summary>
        /// Gets the desired value as a string.
        /// As different object's (int, string, bool etc.) string representation differs, value should be set accordingly.
        /// </summary>
        public string ExpectedValue { get; private set; }

        /// <summary>
        /// Determines whether member will be skipped if registry key doesn't exist.
        /// </summary>
        public bool SkipIfKeyNotExist { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegistryAttribute"/> class.
        /// </summary>
        public RegistryAttribute(string registryKey, string registryValueName, string expectedValue)
        {
            RegistryKey = registryKey;
            RegistryValueName = registryValueName;
            ExpectedValue = expectedValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegistryAttribute"/> class.
        /// </summary>
        public RegistryAttribute(string registryKey, string registryValueName, string expectedValue, bool skipIfKeyNotExist)
        {
            RegistryKey = registryKey;
            RegistryValueName = registryValueName;
            ExpectedValue = expectedValue;
            SkipIfKeyNotExist = skipIfKeyNotExist;
        }

        /// <inheritdoc cref="ISchemaMemberControlAttribute.CanGenerateMember"/>
        public bool CanGenerateMember(MemberInfo member, IConfigurationRequestContext configurationRequestContext)
        {
            var canGenerateMember = false;
            // The key path is fixed under HKEY_LOCAL_MACHINE; RegistryKey only supplies the last
            // part.
            string registryKey = $@"Software\Motive\M-Files\26.1.15632.6\{RegistryKey}";
            var regValueString = RegistryHelper.ReadRegValue(RegistryHelper.HKEY_LOCAL_MACHINE, 0, registryKey, RegistryValueName);
            // Comparison is an exact, case-sensitive string match on ToString(), so ExpectedValue
            // must match the form the value prints as, e.g. "1" for a DWORD of 1.
            if (regValueString != null && regValueString.GetValue() != null)
            {
                if (regValueString.GetValue().ToString() == ExpectedValue)
                    canGenerateMember = true;
            }
            else
            {
                // A missing key or value shows the member only when SkipIfKeyNotExist is set;
                // otherwise it is hidden.
                if (SkipIfKeyNotExist)
                    return true;
            }

            return canGenerateMember;
        }
    }
}
