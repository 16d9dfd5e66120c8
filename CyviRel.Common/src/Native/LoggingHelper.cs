/*
 * Declares the server's logging verbosity levels, from Error to DebugVerbose.
 */
namespace CyviRel.Native
{
	/// <summary>The server's logging levels.</summary>
	public static class LoggingHelper
	{
		public enum VerbosityLevel
		{
			Error,
			Warning,
			Information,
			DebugMedium,
			DebugVerbose,
		}
	}
}
