/*
 * Snapshot of one batch, returned in GetBatchStatusResponse, whose two dictionaries count the
 * batch's jobs per JobState and per JobVaultState.
 */
using CyviRel.AinoMetadataClient.Model.Job;
using System;
using System.Collections.Generic;

namespace CyviRel.AinoMetadataClient.Model.Batch
{
    public class BatchStatus
    {
        public string BatchId { get; set; }
        public int BatchSize { get; set; }
        public Dictionary<JobState, int> JobStates { get; set; }
        public Dictionary<JobVaultState, int> JobVaultStates { get; set; }
        public DateTime LastUpdated { get; set; }
    }
}
