using CyviRel.VAF.AppTasks;
using System.Runtime.Serialization;

namespace CyviRel.AinoMetadataBulk.Helpers.Directives
{
	/// <summary>
	/// Directive for the <see cref="MFiles.AinoMetadataBulk.Helpers.VaultOperationsExecutingTaskProcessor"/> to
	/// get the instance model and then process the results of the batch.
	/// </summary>
	[DataContract]
	public class GetBatchResultsDirective : TaskDirective
	{
		/// <summary>
		/// Defines the observable type of this task.
		/// </summary>
		new public const string TaskType = "TaskType.TaskTypeGetBatchResults";

		/// <summary>
		/// Unique instance ID that the instance model has.
		/// </summary>
		[DataMember]
		public string InstanceId { get; set; }

		/// <summary>
		/// Batch id of the batch that is being processed.
		/// </summary>
		[DataMember]
		public string BatchId { get; set; }
	}
}
