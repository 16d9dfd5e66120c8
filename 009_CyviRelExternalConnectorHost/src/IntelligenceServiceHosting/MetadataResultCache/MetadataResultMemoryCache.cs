/*
 * Caches MetadataResult objects in a named System.Runtime.Caching MemoryCache under string keys
 * built from a user id, a provider id and an object version. Every lookup, store and single
 * removal first turns its arguments into a key through SerializeKey, so an entry written by Set is
 * found only by calls with the same three values. Each stored entry gets an absolute expiration
 * computed from ExpirationMillis when Set runs, so changing that property affects only entries
 * stored afterwards. Provider-wide removal scans the keys for the provider prefix that
 * SerializeKey writes first.
 */
using CyviRel.Extensibility.IntelligenceServices;
using System;
using System.Runtime.Caching;
using ObjVer = CyviRel.Common.Types.ObjVer;
using System.Linq;
using System.Collections.Specialized;

namespace CyviRel.ExternalConnectorHost.IntelligenceServiceHosting.MetadataResultCache
{
    public class MetadataResultMemoryCache : IMetadataResultCache, IDisposable
    {
        private MemoryCache memoryCache;

        public long Count => memoryCache.GetCount();

        /// <summary>
        /// A value of zero for either memory setting lets MemoryCache apply its own default limit.
        /// </summary>
        public MetadataResultMemoryCache() : this(0, 0) { }

        /// <summary>
        /// 24 * 60 * 60 * 1000 = 86,400,000 ms, which is one day; setting it to zero stores later
        /// entries with no absolute expiration.
        /// </summary>
        public ulong ExpirationMillis { get; set; } = 24 * 60 * 60 * 1000;

        public MetadataResultMemoryCache(int cacheMemoryLimit, int physicalMemoryLimit)
        {
            var cachePolicy = new NameValueCollection()
            {
                {"CacheMemoryLimitMegabytes", cacheMemoryLimit.ToString() },
                {"PhysicalMemoryLimitPercentage", physicalMemoryLimit.ToString() }
            };

            memoryCache = new MemoryCache("MetadataResultMemoryCache", cachePolicy);
        }

        public bool Contains(int userId, string providerId, ObjVer objVer)
        {
            var key = SerializeKey(userId, providerId, objVer);

            return memoryCache.Contains(key);
        }

        public MetadataResult Get(int userId, string providerId, ObjVer objVer)
        {
            var key = SerializeKey(userId, providerId, objVer);

            // The cast yields null both when the key is absent or expired and when the stored
            // object is not a MetadataResult.
            return memoryCache.Get(key) as MetadataResult;
        }

        public void Set(int userId, string providerId, ObjVer objVer, MetadataResult metadataResult)
        {
            var key = SerializeKey(userId, providerId, objVer);
            var cachePolicy = GetCacheItemPolicy();

            // Add keeps an existing entry with the same key and returns false, which is discarded
            // here, so Set does not replace a cached result until that entry expires or is
            // removed.
            memoryCache.Add(key, metadataResult, cachePolicy);
        }

        /// <summary>
        /// Remove a single <see cref="MetadataResult"/> entry.
        /// </summary>
        public MetadataResult Remove(int userId, string providerId, ObjVer objVer)
        {
            var key = SerializeKey(userId, providerId, objVer);

            return memoryCache.Remove(key) as MetadataResult;
        }

        public void RemoveAll(string providerId)
        {
            // The keys are copied into a list before any removal, so the cache is not changed
            // while it is being enumerated.
            var entryKeys = memoryCache.Select((kvp) => { return kvp.Key; }).ToList();

            foreach (var key in entryKeys)
            {
                // Matching relies on SerializeKey putting the provider id at the start of every
                // key.
                if (key.StartsWith(providerId))
                {
                    memoryCache.Remove(key);
                }
            }
        }

        /// <summary>
        /// Remove all entries from the cache.
        /// </summary>
        public void RemoveAll()
        {
            memoryCache.Trim(100);
        }

        /// <summary>
        ///  Get a <see cref="CacheItemPolicy"/> instance based on <see cref="ExpirationMillis"/>.
        /// </summary>
        private CacheItemPolicy GetCacheItemPolicy()
        {
            var policy = new CacheItemPolicy();

            if (ExpirationMillis > 0)
            {
                policy.AbsoluteExpiration = DateTime.Now.AddMilliseconds(ExpirationMillis);
            }

            return policy;
        }

        /// <summary>
        /// Serialize the combination of <paramref name="userId"/>,
        /// <paramref name="providerId"/> and <paramref name="objVer"/> into
        /// a string and use that as the cache entry key.
        /// </summary>
        private string SerializeKey(int userId, string providerId, ObjVer objVer)
        {
            // Example: providerId "p", userId 5, ID 12 and version 3 give "p--5--12--3--MANAGED";
            // when a connection id is present, the item id replaces ID and version.
            if (string.IsNullOrEmpty(objVer.RepositoryConnectionId))
            {
                return $"{providerId}--{userId}--{objVer.ID}--{objVer.Version.Version}--MANAGED";
            }

            return $"{providerId}--{userId}--{objVer.RepositoryConnectionId}--{objVer.RepositoryItemId}--UNMANAGED";
        }

        #region Dispose

        private bool disposedValue = false;

        #endregion Dispose

        #region IDisposable

        private void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    memoryCache.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable
    }
}
