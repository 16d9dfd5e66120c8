/*
 * Gives one job's vault state, as reported back to the service.
 */
namespace CyviRel.AinoMetadataClient.Model.Job
{
    public class JobVaultStatus
    {
        public string JobId { get; set; }
        public JobVaultState VaultState { get; set; }
    }
}
