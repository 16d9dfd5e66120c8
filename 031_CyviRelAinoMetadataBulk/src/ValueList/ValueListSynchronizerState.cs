/*
 * Stores the value list synchronizer's scheduling and progress in the vault through
 * NvsSettingsHelper, one named value per property, under a namespace built from the application
 * GUID and the service GUID. Each getter reads through NvsSettingsHelper and each private setter
 * writes through it, so the values are kept in the vault rather than in fields. Related values
 * change together inside a single static lock. StartTask and UpdateNextTask record scheduling,
 * StartOperation and EndOperation bracket a remote operation, and SetItemsIndexed records progress
 * after each batch.
 */
using System;
using CyviRel.AIVaultAppFramework;
using CyviRel.AIVaultAppFramework.Helpers;
using MFAPI = CyviRelAPI;
using System.Collections.Generic;

namespace CyviRel.AinoMetadataBulk.ValueList
{
    public class ValueListSynchronizerState
    {
        /// <summary>
        /// The "N" format writes each GUID as 32 hex digits without hyphens. Because the field is
        /// static, every instance uses the same namespace.
        /// </summary>
        private static readonly string Namespace = $"{VAF.Common.ApplicationDefinition.Guid:N}.{ValueListSynchronizer.ServiceGuid:N}.State";
        private readonly MFAPI.Vault Vault;

        public ValueListSynchronizerState(MFAPI.Vault vault)
        {
            // Checked here so that no property access later runs against a null vault.
            this.Vault = vault ?? throw new ArgumentNullException("vault");
        }

        public string NextTaskId
        {
            get => NvsSettingsHelper.Get<string>(Vault, Namespace, nameof(NextTaskId));
            private set => NvsSettingsHelper.Set(Vault, Namespace, nameof(NextTaskId), value, true);
        }

        public DateTime NextTaskActivation
        {
            get => NvsSettingsHelper.Get<DateTime>(Vault, Namespace, nameof(NextTaskActivation));
            private set => NvsSettingsHelper.Set(Vault, Namespace, nameof(NextTaskActivation), value, true);
        }

        public ValueListSynchronizerStatus Status
        {
            get => NvsSettingsHelper.Get<ValueListSynchronizerStatus>(Vault, Namespace, nameof(Status));
            private set => NvsSettingsHelper.Set(Vault, Namespace, nameof(Status), value, true);
        }

        public string CurrentTaskId
        {
            get => NvsSettingsHelper.Get<string>(Vault, Namespace, nameof(CurrentTaskId));
            private set => NvsSettingsHelper.Set(Vault, Namespace, nameof(CurrentTaskId), value, true);
        }

        public DateTime CurrentTaskActivation
        {
            get => NvsSettingsHelper.Get<DateTime>(Vault, Namespace, nameof(CurrentTaskActivation));
            private set => NvsSettingsHelper.Set(Vault, Namespace, nameof(CurrentTaskActivation), value, true);
        }

        public Guid OperationId
        {
            get => NvsSettingsHelper.Get<Guid>(Vault, Namespace, nameof(OperationId));
            private set => NvsSettingsHelper.Set(Vault, Namespace, nameof(OperationId), value, true);
        }

        public bool OperationComplete
        {
            // Set to false by StartOperation and to true only by EndOperation. An operation that
            // ends by returning on a 409 keeps it false.
            get => NvsSettingsHelper.Get<bool>(Vault, Namespace, nameof(OperationComplete));
            private set => NvsSettingsHelper.Set(Vault, Namespace, nameof(OperationComplete), value, true);
        }

        public DateTime LastOperationCompleted
        {
            get => NvsSettingsHelper.Get<DateTime>(Vault, Namespace, nameof(LastOperationCompleted));
            private set => NvsSettingsHelper.Set(Vault, Namespace, nameof(LastOperationCompleted), value, true);
        }

        public IDictionary<int, int> ItemsIndexed
        {
            // Replaced as a whole on every write. The dictionary passed in is stored as it is, not
            // merged with earlier counts.
            get => NvsSettingsHelper.Get<IDictionary<int, int>>(Vault, Namespace, nameof(ItemsIndexed));
            private set => NvsSettingsHelper.Set(Vault, Namespace, nameof(ItemsIndexed), value, true);
        }

        /// <summary>
        /// The final value of ItemsIndexed for the most-recently completed operation. This sticks around
        /// until the next operation _completes_.
        /// </summary>
        public IDictionary<int, int> ItemsIndexedComplete
        {
            get => NvsSettingsHelper.Get<IDictionary<int, int>>(Vault, Namespace, nameof(ItemsIndexedComplete));
            private set => NvsSettingsHelper.Set(Vault, Namespace, nameof(ItemsIndexedComplete), value, true);
        }

        /// <summary>
        /// Use this lock object when updating the dictionary so we get a nice atomic update.
        /// </summary>
        private static readonly object updateLock = new object();

        public void StartTask(string taskId)
        {
            lock (updateLock)
            {
                this.CurrentTaskId = taskId;
                this.CurrentTaskActivation = DateTime.UtcNow;
                this.Status = ValueListSynchronizerStatus.Running;

                // Only the in-progress counts are cleared. ItemsIndexedComplete keeps the last
                // completed operation's counts, so they stay readable during a new run.
                this.ItemsIndexed = new Dictionary<int, int>();
            }
        }

        public void UpdateNextTask(string nextTaskId, DateTime nextTaskActivation, bool processingCompleted = false)
        {
            lock (updateLock)
            {
                this.NextTaskId = nextTaskId;
                this.NextTaskActivation = nextTaskActivation;

                // Status becomes Idle only when the caller passes true. The Completed handler
                // passes true, while StartSafe leaves any stored Status unchanged.
                if (processingCompleted)
                {
                    this.Status = ValueListSynchronizerStatus.Idle;
                }
            }
        }

        public void StartOperation(Guid operationId)
        {
            lock (updateLock)
            {
                this.OperationId = operationId;
                // Pairs the new operation ID with an incomplete flag in one locked update, so a
                // reader never sees the new ID marked as complete.
                this.OperationComplete = false;
            }
        }

        public void EndOperation(IDictionary<int, int> itemsIndexed)
        {
            lock (updateLock)
            {
                this.OperationComplete = true;
                this.LastOperationCompleted = DateTime.UtcNow;
                // The same dictionary is written to both values, so right after completion the
                // current and completed counts are equal.
                this.ItemsIndexed = itemsIndexed;
                this.ItemsIndexedComplete = itemsIndexed;
            }
        }

        public void SetItemsIndexed(IDictionary<int, int> itemsIndexed)
        {
            lock (updateLock)
            {
                // Touches only the in-progress counts. The completed counts change only in
                // EndOperation.
                this.ItemsIndexed = itemsIndexed;
            }
        }
    }
}
