// Stand-in for the AI vault-app framework's log entry (see README): the members its callers use only.
using System;

namespace CyviRel.AIVaultAppFramework.Models
{
	/// <summary>
	/// One logged message, as the log panel of 021 lists it.
	/// </summary>
	public class LogEntry
	{
		public DateTime Timestamp { get; set; }
		public LogLevel Level { get; set; }
		public string Message { get; set; }
	}
}
