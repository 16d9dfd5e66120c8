using System;
using System.Runtime.Serialization;
using CyviRel.Extensibility.IntelligenceServices;

namespace CyviRel.Extensibility.Framework.IntelligenceServices
{
	/// <summary>
	/// A configured instance of an intelligence service: what it declares to the host, and the service's own
	/// configuration.
	/// </summary>
	[DataContract]
	public class IntelligenceServiceConfiguration<TConfiguration>
		where TConfiguration : class, new()
	{
		[DataMember(Name = "declaration")]
		public IntelligenceServiceDeclaration Declaration { get; set; } = new IntelligenceServiceDeclaration();

		[DataMember(Name = "customConfiguration")]
		public TConfiguration CustomConfiguration { get; set; } = new TConfiguration();
	}
}
