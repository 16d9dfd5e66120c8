using System;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
	/// <summary>
	/// Categories of GroundLink trace events. Default events are traced whatever categories are chosen.
	/// </summary>
	[Flags]
	public enum GroundLinkTraceCategory
	{
		Default = 0,
		Grpc = 1,
		GrpcCore = 2,
		GrpcMessageSize = 4,
		RemoteCall = 8
	}

	/// <summary>
	/// Levels of GroundLink trace events; the values are those of <see cref="System.Diagnostics.TraceEventType"/>.
	/// </summary>
	public enum GroundLinkTraceLevel
	{
		Error = 2,
		Warning = 4,
		Info = 8,
		Verbose = 16
	}
}
