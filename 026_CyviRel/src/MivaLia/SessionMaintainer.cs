namespace MivaLia
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    /// <summary>
    /// Utility for maintaining cached data in the session.
    /// Cached values are stored under prefixed keys together with the time they were set,
    /// and the keys in use are tracked so that they can be cleared together.
    /// </summary>
    public class SessionMaintainer
    {
        // reference to logic
        private LogicContext logicContext;

        /// <summary>
        /// Constructor. Sets local reference to the logic context. 
        /// </summary>
        /// <param name="logicContext"></param>
        public SessionMaintainer(LogicContext logicContext)
        {
            this.logicContext = logicContext;
        }

        /// <summary>
        /// Value which is cached using this class.
        /// </summary>
        /// <param name="cacheId"></param>
        /// <returns>Cached data. If cached data is older than 15 minutes, then null is returned.</returns>
        public object this[string cacheId]
        {
            get
            {
                // The key gets the "Cache-Path:" prefix so cached entries cannot collide with
                // other session keys, and so ClearItems removes exactly the keys registered here.
                cacheId = GetCacheId(cacheId);

                CachedItems cachedItems = (CachedItems)this.logicContext.Session[cacheId];

                // Check if cached object exists
                if (cachedItems != null)
                {
                    // check if cached object is still active
                    TimeSpan diff = DateTime.Now.Subtract(cachedItems.LastAccessed);

                    // Age is measured from when the value was set, not from the last read, so
                    // reading never extends the fifteen minutes. An expired entry stays in the
                    // session until it is overwritten or cleared.
                    if (diff.TotalMinutes <= 15)
                    {
                        // Cache content is alive
                        return cachedItems.Items;
                    }
                }

                // Cached object has become invalide or not exist
                return null;
            }
            set
            {
                cacheId = GetCacheId(cacheId);

                // The getter below never returns null, so this check never fires.
                if (cacheIds == null)
                    cacheIds = new List<string>();

                // register cache id if does not exist
                if (!cacheIds.Contains(cacheId))
                    cacheIds.Add(cacheId);

                // Set cached object with creation time
                CachedItems cachedItems = new CachedItems();
                // Local time is compared with local time in the getter, so a clock change can
                // shorten or stretch the fifteen-minute window.
                cachedItems.LastAccessed = DateTime.Now;
                cachedItems.Items = value;
                this.logicContext.Session[cacheId] = cachedItems;
            }
        }

        /// <summary>
        /// List of cache ids in use
        /// </summary>
        private List<string> cacheIds
        {
            get
            {
                // Get cache ids from cache, if not exist create new list
                List<string> result = (List<string>)this.logicContext.Session["sessionMaintainer.cacheIds"];

                // A missing list is created and stored back in the session, so later Add and Clear
                // calls change the stored list itself.
                if (result == null)
                    result = cacheIds = new List<string>();

                return result;
            }
            set
            {
                // Set cache ids to cache
                this.logicContext.Session["sessionMaintainer.cacheIds"] = value;
            }
        }

        private string GetCacheId(string cacheId)
        {
            // For example, "rules" is stored under "Cache-Path:rules".
            return String.Format("Cache-Path:{0}", cacheId);
        }

        /// <summary>
        /// Goes trough cache ids which has been updated in this session and clears them from session memory.
        /// </summary>
        public void ClearItems()
        {
            if (cacheIds == null)
                return;

            // This only removes the cached entries. The id list itself stays in the session and is
            // emptied just below.
            foreach (string item in cacheIds)
            {
                this.logicContext.Session.Remove(item);
            }

            cacheIds.Clear();
        }

        /// <summary>
        /// Holds cached data and its update timestamp.
        /// </summary>
        public class CachedItems
        {
            /// <summary>
            /// Data. This can be null or any class or list.
            /// </summary>
            public object Items;

            /// <summary>
            /// Timestamp when data was stored.
            /// </summary>
            public DateTime LastAccessed;
        }
    }
}
