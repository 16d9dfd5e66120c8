using System;
using Microsoft.Win32;

namespace PRIVITOR.Utils
{
    /// <summary>Access to the registry keys of the site's settings (Mono keeps the registry in files).</summary>
    public static class RegistryHelper
    {
        public static readonly RegistryHive HKEY_LOCAL_MACHINE = RegistryHive.LocalMachine;

        public enum enumRegistryAccessFlags
        {
            eregaccessSystemNative,
            Reg64Bit,
        }

        public enum RegSAM
        {
            Read,
            AllAccess,
        }

        /// <summary>The key, or null where it does not exist.</summary>
        public static RegKey OpenKey(RegistryHive root, enumRegistryAccessFlags flags, string path, RegSAM access)
        {
            var key = Root(root, flags).OpenSubKey(path, access == RegSAM.AllAccess);
            return key == null ? null : new RegKey(key);
        }

        public static RegKey CreateKey(RegistryHive root, enumRegistryAccessFlags flags, string path, RegSAM access) =>
            new RegKey(Root(root, flags).CreateSubKey(path));

        /// <summary>The value, or null where the key or the value does not exist.</summary>
        public static RegValue ReadRegValue(RegistryHive root, enumRegistryAccessFlags flags, string path, string name)
        {
            using (var key = OpenKey(root, flags, path, RegSAM.Read))
            {
                object value = key?.GetValue(name);
                return value == null ? null : new RegValue(value);
            }
        }

        private static RegistryKey Root(RegistryHive root, enumRegistryAccessFlags flags) =>
            RegistryKey.OpenBaseKey(root, flags == enumRegistryAccessFlags.Reg64Bit ? RegistryView.Registry64 : RegistryView.Default);
    }

    public class RegKey : IDisposable
    {
        private readonly RegistryKey key;

        public RegKey(RegistryKey key)
        {
            this.key = key;
        }

        /// <summary>The key's path under its hive (the hive's name left out), as the keys opened from the hive take it.</summary>
        public string KeyName => key.Name.Substring(key.Name.IndexOf('\\') + 1);

        /// <summary>The value, or null where the key has none of the name.</summary>
        public object GetValue(string name) => key.GetValue(name);

        public object GetValue(string name, object defaultValue) => key.GetValue(name, defaultValue);

        public void SetValue(string name, object value) => key.SetValue(name, value);

        public string[] GetSubKeyNames() => key.GetSubKeyNames();

        public RegKey OpenSubKey(string name, RegistryHelper.RegSAM access = RegistryHelper.RegSAM.Read)
        {
            var sub = key.OpenSubKey(name, access == RegistryHelper.RegSAM.AllAccess);
            return sub == null ? null : new RegKey(sub);
        }

        // Mono's registry closes every open key of a path when one of them is closed (Windows only the handle): the key
        // is flushed instead, so that the keys others hold open (Options keeps its keys) still read.
        public void Close() => key.Flush();

        public void Dispose() => key.Flush();
    }

    public class RegValue
    {
        private readonly object value;

        public RegValue(object value)
        {
            this.value = value;
        }

        public object GetValue() => value;
    }
}
