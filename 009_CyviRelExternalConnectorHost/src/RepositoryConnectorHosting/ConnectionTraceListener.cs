using System.Diagnostics;
using System.IO;
using System.Linq;
using CyviRel.Extensibility.Applications;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>
	/// Writes the trace of one connection (the messages <see cref="TraceHelper"/> ends with the connection's id) to
	/// "id.log" in the application's log folder. It is named after the connection.
	/// </summary>
	internal class ConnectionTraceListener : TextWriterTraceListener
	{
		private readonly string connectionId;

		public ConnectionTraceListener(string connectionId, IApplicationContext applicationContext)
			: base(System.IO.Path.Combine(applicationContext?.LogPath ?? System.IO.Path.GetTempPath(), connectionId + ".log"), connectionId)
		{
			this.connectionId = connectionId;
		}

		public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
		{
			if (args != null && args.LastOrDefault() as string == this.connectionId)
				base.TraceEvent(eventCache, source, eventType, id, format, args);
		}

		public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
		{
		}
	}
}
