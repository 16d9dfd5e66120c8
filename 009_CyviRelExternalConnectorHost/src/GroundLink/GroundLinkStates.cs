using System;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
	/// <summary>
	/// A ground application's connection to one vault server, in the order it goes through them; the states up to
	/// <see cref="BeforeInitialized"/> count as initializing.
	/// </summary>
	public enum ServerConnectionState
	{
		Disconnected = 0,
		Connected = 1,
		Registering = 2,
		Registered = 3,
		Initializing = 4,
		BeforeInitialized = Initializing,
		Initialized = 5,
		InitializationFailed = 6,
	}

	/// <summary>A ground application's state as its dashboard shows it.</summary>
	[Flags]
	public enum GroundLinkStatusFlags
	{
		None = 0,
		Created = 1,
		Connected = 2,
		Incompatible = 4,
	}
}

