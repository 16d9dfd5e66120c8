/*
 * Serializable configuration section that holds one engine definition under the Engine member.
 */
using CyviRel.VAF.Configuration;
using System.Runtime.Serialization;
using CyviRelAPI;

namespace VAF.ClearScriptV8.Conf
{
	[DataContract]
	public class Advanced
	{
		[DataMember]
		public EngineDefinition Engine { get; set; }
	}
}
