using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration.AdminConfigurations;

namespace CyviRel.ExternalConnectorHost.GroundLink.Configuration
{
	/// <summary>A service that is a configuration node of the admin tool itself; the admin tool reaches it by extension methods.</summary>
	public interface IServiceConfigurationDomainNode : IService, IExtensionMethodTarget, IConfigurationDomainNode
	{
		string ServiceId { get; }
	}

	/// <summary>A configuration node of one instance of a service.</summary>
	public interface IServiceInstanceConfigurationDomainNode : IConfigurationDomainNode
	{
		string ServiceId { get; }
		string InstanceId { get; }
	}
}
