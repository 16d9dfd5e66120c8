using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CyviRel.Common
{
    /// <summary>
    /// A value read from the registry.
    /// </summary>
    public class RegValue
    {
        private readonly object value;

        public RegValue(object value)
        {
            this.value = value;
        }

        public object GetValue() => value;

        /// <summary>The registry's kind of the value, by its type.</summary>
        public RegistryValueKind ValueKind =>
            value is int ? RegistryValueKind.DWord : value is long ? RegistryValueKind.QWord : value is string ? RegistryValueKind.String :
            value is string[] ? RegistryValueKind.MultiString : value is byte[] ? RegistryValueKind.Binary : RegistryValueKind.Unknown;
    }

    /// <summary>
    /// Reads the server's settings from the registry. Where there is no registry (off Windows, apart from Mono, which
    /// keeps one in files) no value exists, as on a machine without them.
    /// </summary>
    public static class RegistryHelper
    {
        public static readonly UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);

        /// <summary>Which view of the registry is read.</summary>
        [Flags]
        public enum enumRegistryAccessFlags
        {
            Default = 0,
            KEY_READ = 0x20019,
            Force32BitView = 0x0200,
            RegAccessRead = KEY_READ,
            eregaccessSystemNative = 0x0100,
        }

        /// <summary>The value under the key of the root, or null where the key or the value does not exist.</summary>
        public static RegValue ReadRegValue(UIntPtr root, enumRegistryAccessFlags flags, string subKey, string valueName)
        {
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows) && Type.GetType("Mono.Runtime") == null || root != HKEY_LOCAL_MACHINE)
                return null;
            using (var key = Registry.LocalMachine.OpenSubKey(subKey))
            {
                var value = key?.GetValue(valueName);
                return value == null ? null : new RegValue(value);
            }
        }

        /// <summary>The names of the subkeys of the key of the root; none where the key does not exist.</summary>
        public static List<string> EnumSubkeys(UIntPtr root, enumRegistryAccessFlags flags, string subKey)
        {
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows) || root != HKEY_LOCAL_MACHINE)
                return new List<string>();
            using (var key = Registry.LocalMachine.OpenSubKey(subKey))
            {
                return new List<string>(key?.GetSubKeyNames() ?? new string[0]);
            }
        }
    }
}
