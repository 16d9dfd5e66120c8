// Stand-in for the vault application framework (see README): the outcome of an application task's processing.
using System;

namespace CyviRel.VAF.AppTasks
{
	public enum TaskProcessingJobResult
	{
		Complete,
		UnspecifiedError,
		/// <summary>The task can't succeed: it is not retried.</summary>
		Fatal,
	}

	/// <summary>A task's processing failed with the given result.</summary>
	public class AppTaskException : Exception
	{
		public AppTaskException(TaskProcessingJobResult result, string message, Exception innerException = null)
			: base(message, innerException)
		{
			this.Result = result;
		}

		public TaskProcessingJobResult Result { get; }
	}
}
