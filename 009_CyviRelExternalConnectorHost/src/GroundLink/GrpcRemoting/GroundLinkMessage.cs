using Google.Protobuf;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
	/// <summary>
	/// The wire form of a message relayed through the vault server (<see cref="MFServerRemotingService"/>).
	/// </summary>
	public partial class GroundLinkMessage
	{
		public byte[] Serialize() => this.ToByteArray();

		public static GroundLinkMessage Deserialize(byte[] data) => Parser.ParseFrom(data);
	}
}
