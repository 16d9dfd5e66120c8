// Stand-in for the vault server's COM API (see README): the states of application tasks in the vault's task queues.
namespace CyviRelAPI
{
	public enum MFTaskState
	{
		MFTaskStateWaiting = 1,
		MFTaskStateInProgress = 2,
		MFTaskStateCompleted = 3,
		MFTaskStateFailed = 4,
		MFTaskStateCanceled = 5,
	}
}
