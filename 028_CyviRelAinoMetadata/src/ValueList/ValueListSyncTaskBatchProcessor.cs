using CyviRel.VAF.MultiserverMode;

namespace CyviRel.AinoMetadata.ValueList
{
    /// <summary>
    /// A task processor for data transmissions. Supports parallelization.
    /// </summary>
    public class ValueListSyncTaskBatchProcessor
        : AppTaskBatchProcessor
    {
        /// <summary>
        /// Identifier for the queue this task batch processor manages.
        /// </summary>
        public static readonly string QueueId
            = AinoMetadataApplication.ConcurrentTaskQueueId;

        /// <summary>
        /// Task type used to find earlier jobs of this kind and cancel them at startup.
        /// </summary>
        public static readonly string TaskType
            = "TaskType.AinoMetadataValueListSync";

        public ValueListSyncTaskBatchProcessor(CyviRelAPI.Vault vault, CyviRel.VAF.Common.ApplicationTaskQueue.TaskQueueManager taskQueueManager, System.Action<TaskProcessorJob> handler, System.Threading.CancellationToken cancellationToken)
            : base(vault, taskQueueManager, handler, cancellationToken)
        {
        }
    }
}
