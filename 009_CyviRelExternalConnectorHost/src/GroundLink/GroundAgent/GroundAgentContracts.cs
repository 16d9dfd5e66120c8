using System;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
	/// <summary>A ground agent's connection to the cloud, as its dashboard shows it.</summary>
	public interface IClientStatusProvider
	{
		bool IsRunning { get; }
		bool IsConnected { get; }
		DateTime TimeOfDisconnect { get; }
		DateTime TimeOfConnectTry { get; }
		string LastError { get; }
	}

	/// <summary>A ground agent's connections to several vault servers.</summary>
	public interface IMultiServerClientStatusProvider
	{
		ServerConnectionStatus[] GetServerConnectionStatuses();
		DateTime? NextScheduledReconnect { get; }
		DateTime? NextScheduledHealthCheck { get; }
		bool Connecting { get; }
	}

	/// <summary>The connection commands of a ground agent's dashboard.</summary>
	public interface IProxyConnectionOperations
	{
		void DisconnectAll();
		void PingAll();
		void ConnectAll();
		void Disconnect(string serverId);
		void Ping(string serverId);
		TimeSpan[] LatencyCheck(string serverId, int maxPingAttempts, TimeSpan maxCheckTime);
	}
}
