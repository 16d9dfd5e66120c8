using System;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain
{
	/// <summary>Finds the domain an application runs in.</summary>
	public interface IRemoteDomainMap
	{
		RemoteDomain GetRemoteDomainByApplicationGuid(Guid applicationGuid);
	}
}
