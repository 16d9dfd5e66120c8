/*
 * Keeps job counters, a modification count and a list of batch ids for one namespace in the
 * vault's named value storage, with a local stack that mirrors the ids. Counters are read from
 * storage on every access. Increments read, add and write under a per-instance lock with retries.
 * AddBatch rewrites the whole id list, and Clear removes all four keys and empties the local
 * stack. The constructor loads the stored ids, so a new instance resumes from what was saved.
 */
using CyviRel.AIVaultAppFramework;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;
using Newtonsoft.Json;
using Polly;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components.State
{
    /// <summary>
    /// Represents the state of one execution of Metadata batch job
    /// </summary>
    public class MetadataBatchesState
    {
        [XmlIgnore]
        private Vault Vault { get; }

        [XmlIgnore]
        private string Namespace { get; }

        /// <summary>
        /// Prefix for all four keys, for example "AinoMetadataBatchesForScenario" + "JobsTotal".
        /// </summary>
        protected string CollectionName { get; } = "AinoMetadataBatchesForScenario";
        public ConcurrentStack<string> BatchesLocal { get; set; } = new ConcurrentStack<string>();
        /// <summary>
        /// The lock is per instance. It orders only calls made on this same object, not writes from
        /// other instances to the same keys.
        /// </summary>
        private readonly object lockObject = new object();

        public MetadataBatchesState(Vault vault, string nameSpace)
        {
            Vault = vault;
            // The suffix keeps these keys apart from the owner's own settings; for example "X"
            // becomes "X.AinoMetadataBatches".
            Namespace = nameSpace + ".AinoMetadataBatches";
            // Vault and Namespace must be set before this call, because loading builds its key
            // from them.
            LoadBatchesFromServer();
        }

        /// <summary>
        /// Nothing is cached, so each read is a storage round trip and reflects writes made
        /// elsewhere.
        /// </summary>
        public uint JobsTotal => NvsSettingsHelper.Get<uint>(Vault, Namespace, CollectionName + "JobsTotal");
        public uint JobsActual => NvsSettingsHelper.Get<uint>(Vault, Namespace, CollectionName + "JobsActual");
        public int Modifications
        {
            get => NvsSettingsHelper.Get<int>(Vault, Namespace, CollectionName + "Modifications");
            // The setter writes straight through to storage.
            set => NvsSettingsHelper.Set(Vault, Namespace, CollectionName + "Modifications", value, true);
        }

        public void IncrementJobTotal(uint count, ILogger logger)
        {
            void onRetry(Exception exception, int retryCount, Context context)
            {
                var msg = $"Incrementing {nameof(JobsTotal)} failed on attempt {retryCount}. ";
                logger?.Warn(exception, $"{msg}");
            }

            // Retry(5) allows up to six attempts in total. Each failure before the last is logged
            // through onRetry, and the last exception reaches the caller.
            Policy.Handle<Exception>().Retry(5, onRetry).Execute(() => // to handle multithreading conflicts
            {
                lock (lockObject)
                {
                    // The read and the add happen inside the lock, so another increment on this
                    // state can't change the total between them; the retry only covers failed
                    // writes. A long is used so a uint sum cannot wrap, e.g. 4294967295 + 1 stays
                    // 4294967296.
                    long totalJobs = JobsTotal + count;
                    // A false result from Set is turned into an exception so the retry policy
                    // treats it like any other failure.
                    if (!NvsSettingsHelper.Set(Vault, Namespace, CollectionName + "JobsTotal", totalJobs, true))
                    {
                        throw new Exception($"Failed to set {nameof(JobsTotal)} in NVS.");
                    }
                }
            });
        }
        /// <summary>
        /// Uses the same read-add-write pattern, retry count and lock as IncrementJobTotal, applied
        /// to the JobsActual key.
        /// </summary>
        public void IncrementJobActual(uint count, ILogger logger)
        {
            void onRetry(Exception exception, int retryCount, Context context)
            {
                var msg = $"Incrementing {nameof(JobsActual)} failed on attempt {retryCount}. ";
                logger?.Warn(exception, $"{msg}");
            }

            Policy.Handle<Exception>().Retry(5, onRetry).Execute(() => // to handle multithreading conflicts
            {
                lock (lockObject)
                {
                    long jobsActual = JobsActual + count;
                    if (!NvsSettingsHelper.Set(Vault, Namespace, CollectionName + "JobsActual", jobsActual, true))
                    {
                        throw new Exception($"Failed to set {nameof(JobsActual)} in NVS.");
                    }
                }
            });
        }

        public void AddBatch(string key)
        {
            // Null and duplicate keys are ignored.
            if (key is null)
                return;

            if (BatchesLocal.Contains(key))
                return;

            // Contains scans the whole stack, so each add costs time linear in the number of ids.
            BatchesLocal.Push(key);

            // The full stack is stored as a JSON array in top-first order, so the stored list
            // always mirrors the local one.
            lock (lockObject)
            {
                // Set the collection with batchIds to the vault
                NvsSettingsHelper.Set(Vault, Namespace, CollectionName + "BatchIds", JsonConvert.SerializeObject(BatchesLocal), true);
            }
        }

        /// <summary>
        /// Clear all NVS entries relevant to this namespace 
        /// </summary>
        public void Clear(ILogger logger = null)
        {
            // The local stack is emptied before the removal is attempted, so it stays empty even
            // if every retry fails.
            BatchesLocal = new ConcurrentStack<string>();
            void onRetry(Exception exception, int retryCount, Context context)
            {
                var msg = $"Clearing MetadataBatchState failed on attempt {retryCount}. ";
                logger?.Warn(exception, $"{msg}");
            }

            Policy.Handle<Exception>().Retry(5, onRetry).Execute(() => // to handle multithreading conflicts
            {
                lock (lockObject)
                {
                    var namedValues = new Strings();
                    namedValues.Add(-1, CollectionName + "JobsTotal");
                    namedValues.Add(-1, CollectionName + "JobsActual");
                    namedValues.Add(-1, CollectionName + "Modifications");
                    namedValues.Add(-1, CollectionName + "BatchIds");

                    // All four keys are removed as shared named values under Namespace +
                    // ".SharedSettings".
                    Vault.NamedValueStorageOperations.RemoveNamedValues(MFNamedValueType.MFSharedNamedValue,
                        Namespace + ".SharedSettings",
                        namedValues);
                }
            });
        }
        /// <summary>
        /// Loads the batch ids from the vault
        /// </summary>
        private void LoadBatchesFromServer()
        {
            var serializedCollection = NvsSettingsHelper.Get<string>(Vault, Namespace, CollectionName + "BatchIds");

            // Empty or whitespace data leaves the stack empty. A stored JSON null deserializes to
            // null and also yields an empty stack.
            if (!string.IsNullOrWhiteSpace(serializedCollection))
            {
                var batchList = JsonConvert.DeserializeObject<List<string>>(serializedCollection) ?? new List<string>();
                // The ConcurrentStack constructor pushes items in list order, so the last id in
                // the stored list ends up on top.
                BatchesLocal = new ConcurrentStack<string>(batchList);
            }
        }
    }
}
