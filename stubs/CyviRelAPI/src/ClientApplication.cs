// Stand-in for the vault desktop client's COM API (see README): the client application, which tells its version,
// the drive letter of its virtual drive and the vault connections its settings list. (Its string resources are the
// product's, CyviRelAPI.Extensions.MFResourceManager.)
using System.Collections.Generic;

namespace CyviRelAPI
{
	public class MFilesClientApplication
	{
		/// <summary>The client's settings: the letter of its drive (the client's default, M) and its vault connections, in order.</summary>
		public static string DriveLetter { get; set; } = "M";
		public static List<VaultConnection> Connections { get; } = new List<VaultConnection>();

		/// <summary>The version of the client: this stand-in's assembly version.</summary>
		public MFilesVersion GetClientVersion() => new MFilesVersionClass(typeof(MFilesClientApplication).Assembly.GetName().Version);

		public string GetDriveLetter() => DriveLetter;

		public VaultConnections GetVaultConnections()
		{
			var connections = new VaultConnections();
			foreach (var connection in Connections)
				connections.Add(-1, connection);
			return connections;
		}
	}

	public class VaultConnection
	{
		public string Name { get; set; }
	}

	public class VaultConnections : VaultCollection<VaultConnection>
	{
	}
}
