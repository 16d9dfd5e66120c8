using System;
using System.Collections.Concurrent;
using System.Threading;

namespace PRIVITOR.Utils
{
    /// <summary>
    /// The state of one logged-in session (connection, vault, cached settings), kept in the ASP.NET session or,
    /// for token logins, in the application cache; reading a missing key gives null.
    /// </summary>
    [Serializable]
    public class PRIVITORSession : ConcurrentDictionary<string, object>
    {
        /// <summary>Held while a session is looked up or created.</summary>
        public static readonly object GlobalSessionLock = new object();

        [NonSerialized]
        private ReaderWriterLockSlim sessionLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        /// <summary>Calls of the session read under its read lock and change it under its write lock.</summary>
        public ReaderWriterLockSlim Lock => sessionLock ?? (sessionLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion));

        public new object this[string key]
        {
            get => TryGetValue(key, out var value) ? value : null;
            set => base[key] = value;
        }

        public void Remove(string key) => TryRemove(key, out _);

        /// <summary>Whether the request only reads the session (a token without a session ID).</summary>
        public bool IsReadOnly { get; set; }

        /// <summary>Keeps a value that stays for the session's life.</summary>
        public void StoreConstant(string key, object value) => this[key] = value;

        /// <summary>Keeps a value that was computed from the settings.</summary>
        public void SaveCalculatedValue(string key, object value) => this[key] = value;
    }
}
