/*
 * Lists the processing states of a job and its vault-side states; with the default settings each
 * is written as a camelCase name, so InProgress becomes "inProgress".
 */
namespace CyviRel.AinoMetadataClient.Model.Job
{
    public enum JobState
    {
      Pending,
      Queued,
      InProgress,
      Completed,
      TransientlyFailed,
      Failed,
      Cancelled
    }

    public enum JobVaultState
    {             
        Pending,        
        Fetched,
        Success,   
        ObjectChangedFailure,
        UnknownFailure,
        NotDeliverable
    }
}
