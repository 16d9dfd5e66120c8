/*
 * Holds the settings for one connection (protocol sequence, network address, endpoint number and
 * an encryption flag) as a data contract whose members appear in a JSON configuration editor. It
 * can also copy the settings and compare the ones that affect the connection.
 */
using System;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
	[DataContract]
	public class CyviRelConnectionConfiguration
	{
		[DataMember]
		[JsonConfEditor(Label = "$$CyviRelConnection_Protocol__Label",
			HelpText = "$$CyviRelConnection_Protocol__HelpText", IsRequired = true)]
		public string ProtocolSequence { get; set; }

		[DataMember]
		[JsonConfEditor(Label = "$$CyviRelConnection_NetworkAddress__Label",
			HelpText = "$$CyviRelConnection_NetworkAddress__HelpText", IsRequired = true)]
		public string NetworkAddress { get; set; }

		[DataMember]
		[JsonConfEditor(Label = "$$CyviRelConnection_Endpoint__Label",
			HelpText = "$$CyviRelConnection_Endpoint__HelpText", IsRequired = true)]
		public int? Endpoint { get; set; }

		[DataMember]
		[JsonConfEditor(Label = "$$CyviRelConnection_Encrypted__Label",
			HelpText = "$$CyviRelConnection_Encrypted__HelpText",  DefaultValue = false)]
		public bool Encrypted { get; set; }

		/// <summary>
		/// Copies each member into a new instance. Strings are immutable and the other members are
		/// value types, so changes to the copy never reach this instance.
		/// </summary>
		public CyviRelConnectionConfiguration Clone() 
		{
			return new CyviRelConnectionConfiguration()
			{
				ProtocolSequence = ProtocolSequence,
				NetworkAddress = NetworkAddress,
				Endpoint = Endpoint,
				Encrypted = Encrypted
			};
		}

		/// <summary>
		/// A null argument gives false. The protocol sequence compares ordinally and is
		/// case-sensitive, but the network address ignores case, so "HostA" matches "hosta". Two
		/// null endpoints count as equal.
		/// </summary>
		public virtual bool SignificantPropertiesEqual(CyviRelConnectionConfiguration settings)
		{
			return settings != null
				&& settings.ProtocolSequence == ProtocolSequence
				&& String.Equals(settings.NetworkAddress, NetworkAddress, StringComparison.OrdinalIgnoreCase)
				&& settings.Endpoint == Endpoint
				&& settings.Encrypted == Encrypted
			;
		}
	}
}
