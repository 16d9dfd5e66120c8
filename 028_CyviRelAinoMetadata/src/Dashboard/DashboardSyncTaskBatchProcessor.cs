/*
 * Queues dashboard sync work. CreateDashboardSyncTask serializes the given extraction results to
 * JSON, encodes the text as UTF-8 and passes the bytes as the payload to the inherited
 * CreateApplicationTaskSafe, on the queue named by QueueId and tagged with TaskType. The
 * constructor only forwards the vault, queue manager, job handler and cancellation token to the
 * base class.
 */
using CyviRel.AinoMetadata.Dashboard.Models;
using CyviRel.VAF.MultiserverMode;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;

namespace CyviRel.AinoMetadata.Dashboard
{
    /// <summary>
    /// A task processor for dashboard sync. Supports parallelization.
    /// </summary>
    public class DashboardSyncTaskBatchProcessor
        : AppTaskBatchProcessor
        , IDashboardSyncTaskFactory
    {
        /// <summary>
        /// Identifier for the queue this task batch processor manages.
        /// </summary>
        public static readonly string QueueId
            = AinoMetadataApplication.SequentialTaskQueueId;

        /// <summary>
        /// Type tag stored on every task this class creates, so those tasks can be told apart from
        /// other tasks on the same queue.
        /// </summary>
        public static readonly string TaskType
            = "TaskType.AinoMetadataDashboardSync";

        public DashboardSyncTaskBatchProcessor(CyviRelAPI.Vault vault, CyviRel.VAF.Common.ApplicationTaskQueue.TaskQueueManager taskQueueManager, System.Action<TaskProcessorJob> handler, System.Threading.CancellationToken cancellationToken)
            : base(vault, taskQueueManager, handler, cancellationToken)
        {
        }

        public string CreateDashboardSyncTask(IEnumerable<ExtractMetadataResult> data)
        {
            // The payload is the JSON of data as UTF-8 bytes: an empty collection gives the text
            // [] (two bytes), and null data gives the text null. The returned string is whatever
            // the base call returns for the new task.
            return CreateApplicationTaskSafe
                ( true
                , QueueId
                , TaskType
                , Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data))
                , default
                , 1, null);
        }
    }
}
