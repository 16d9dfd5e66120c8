// Stand-in for the vault server's COM API (see README): the enums of the server's background task queues and the
// states of application tasks in them.
namespace CyviRelAPI
{
	public enum MFTaskQueueProcessingBehavior
	{
		MFProcessingBehaviorConcurrent = 1,
		MFProcessingBehaviorSequential = 2
	}

	public enum MFTaskState
	{
		MFTaskStateWaiting = 1,
		MFTaskStateInProgress = 2,
		MFTaskStateCompleted = 3,
		MFTaskStateFailed = 4,
		MFTaskStateCanceled = 5,
	}
}
