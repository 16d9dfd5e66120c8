/*
 * Gives one job's processing state and vault state, plus its last update time.
 */
using System;

namespace CyviRel.AinoMetadataClient.Model.Job
{
    public class JobStatus
    {
        public string BatchId { get; set; }
        public string JobId { get; set; }
        public JobState State { get; set; }
        public JobVaultState VaultState { get; set; }
        public DateTime LastUpdated { get; set; }
    }
}
