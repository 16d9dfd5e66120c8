/*
 * Holds the two options a sender checks before deflating outgoing message data: whether
 * compression is allowed, and the smallest data length that gets compressed. Clone copies both
 * values into a new instance.
 */
using CyviRel.VAF.Configuration;
using System;
using System.Runtime.Serialization;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{

	[Serializable]
	[DataContract]
	public class CompressionSettings
	{
		[DataMember]
		[JsonConfEditor(
			Label = "$$GroundLink_CompressionEnabled__Label",
			HelpText = "$$GroundLink_CompressionEnabled__HelpText",
			DefaultValue = false)]
		public bool AllowCompression
		{
			get;
			set;
		}

		/// <summary>
		/// This value is compared with &gt;= against the uncompressed stream length, so a stream of
		/// exactly 50000 bytes is compressed.
		/// </summary>
		[DataMember]
		[JsonConfIntegerEditor(
			Label = "$$GroundLink_CompressionMinSize__Label",
			HelpText = "$$GroundLink_CompressionMinSize__HelpText",
			Min = 1,
			DefaultValue = 50000)]
		public int MinimumMessageSizeToCompress
		{
			get;
			set;
		} = 50000;

		public CompressionSettings Clone()
		{
			return new CompressionSettings
			{
				AllowCompression = this.AllowCompression,
				MinimumMessageSizeToCompress = this.MinimumMessageSizeToCompress

			};
		}

	}
}
