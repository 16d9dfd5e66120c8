using System;
using System.Linq;
using System.Runtime.InteropServices;
using CyviRel.VAF.Configuration.Nvs;
using CyviRelAPI;
using System.Collections.Concurrent;

namespace ElraNor
{
    /// <summary>
    /// Handles the NVS in MF5 configurations.
    /// 
    /// To use this, call <see cref="Clear"/>
    /// before doing querying any set of values
    /// and this class will retain already-loaded
    /// namespaces until you do <see cref="Clear"/>
    /// again, so e.g. <see cref="LoadString(NvsKey)"/>
    /// followed by <see cref="GetNamedValues(MFiles.VAF.Configuration.Nvs.NvsLocation)"/>
    /// with the same namespace should be able to pull
    /// from the cache.
    /// </summary>
    public class NamedValueStorage : IDisposable
    {
        private bool disposed = false;
        private VaultNamedValueStorageOperations VaultNvs { get; set; }
        private ConcurrentDictionary<Tuple<MFNamedValueType, string>, NamedValues> cacheNamedValues;

        /// <summary>
        /// Create a handler with the given vault.
        /// </summary>
        public NamedValueStorage(Vault vault)
        {
            if (vault == null) { throw new ArgumentNullException(nameof(vault)); }
            this.VaultNvs = vault.NamedValueStorageOperations;
            this.cacheNamedValues = new ConcurrentDictionary<Tuple<MFNamedValueType, string>, NamedValues>();
        }

        /// <summary>
        /// Clear the NamedValues cache.
        /// </summary>
        public void Clear()
        {
            this.cacheNamedValues.Clear();
        }
        /// <summary>
        /// Get the named values for the specified namespace, using this class's
        /// NamedValueStorageOperations.
        /// </summary>
        public NamedValues GetNamedValues(NvsLocation location)
        {
            return GetNamedValues(location.Type, location.Namespace);
        }
        /// <summary>
        /// Get the named values for the specified namespace, using this class's
        /// NamedValueStorageOperations.
        /// </summary>
        public NamedValues GetNamedValues(MFNamedValueType type, string nameSpace)
        {
            // The cache key pairs the value type with the namespace, so the same namespace name
            // under different types is loaded and cached separately.
            Tuple<MFNamedValueType, string> key = new Tuple<MFNamedValueType, string>(type, nameSpace);
            // Check and store are separate steps, so two threads missing at once may both call the
            // vault; the later result overwrites the earlier one.
            if (!this.cacheNamedValues.ContainsKey(key))
            {
                this.cacheNamedValues[key] = this.VaultNvs.GetNamedValues(type, nameSpace);
            }
            return this.cacheNamedValues[key];
        }
        /// <summary>
        /// Set the named values for this class's namespace,
        /// using this class's NamedValueStorageOperations.
        /// </summary>
        public void SetNamedValues(MFNamedValueType type, string nameSpace, NamedValues values)
        {
            // Every write drops the whole cache first, so later reads fetch fresh values from the
            // vault instead of a stale copy.
            this.Clear();
            this.VaultNvs.SetNamedValues(type, nameSpace, values);
        }
        /// <summary>
        /// Removes named values from this class's namespace,
        /// using this class's NamedValueStorageOperations.
        /// </summary>
        public void RemoveNamedValues(MFNamedValueType type, string nameSpace, Strings valueNames)
        {
            this.Clear();
            this.VaultNvs.RemoveNamedValues(type, nameSpace, valueNames);
        }
        /// <summary>
        /// Load the string at the given namespace and name and return it.
        /// </summary>
        public string LoadString(NvsKey key)
        {
            var namedValues = this.GetNamedValues(key.Location);
            // Returns null both when the name is absent and when the stored value is not a string.
            return namedValues.Contains(key.Name) ? namedValues[key.Name] as string : null;
        }
        /// <summary>
        /// Save the value at the given namespace and name.
        /// </summary>
        public void Save(NvsKey key, object value)
        {
            // Only this one name goes into the NamedValues handed to SetNamedValues; other names
            // in the namespace are not included in it.
            var namedValues = new NamedValues();
            namedValues[key.Name] = value;
            this.SetNamedValues(key.Type, key.Namespace, namedValues);
        }

        /// <summary>
        /// Save each value into its respective namespace.
        /// </summary>
        public void SetAll(NvsValues values)
        {
            // One vault write per location, and each write clears the cache again.
            foreach (var valuesInNamespace in values.GetNamedValuesByLocation())
            {
                this.SetNamedValues(valuesInNamespace.Key.Type, valuesInNamespace.Key.Namespace, valuesInNamespace.Value);
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Cleanup.
                    this.VaultNvs = null;
                    // Cached NamedValues are COM objects, so they are released explicitly rather
                    // than left to the finalizer.
                    if (this.cacheNamedValues != null)
                    {
                        foreach (var nvs in this.cacheNamedValues.Values)
                        {
                            if (Marshal.IsComObject(nvs))
                                Marshal.ReleaseComObject(nvs);
                        }
                        this.cacheNamedValues.Clear();
                    }
                    this.cacheNamedValues = null;
                }
                // The disposed flag makes repeated Dispose calls no-ops, so nothing is released
                // twice.
                this.disposed = true;
            }
        }
    }
}
