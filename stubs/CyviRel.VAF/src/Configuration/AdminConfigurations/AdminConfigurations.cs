// Stand-in for the vault application framework (see README): what the admin tool hands to an application's
// commands (the request context and the client operations the command answers through) and the commands.
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRelAPI;
using System;
using System.Collections.Generic;

namespace CyviRel.VAF.Configuration.AdminConfigurations
{
	/// <summary>The admin tool's request; the vault server implements it.</summary>
	public interface IConfigurationRequestContext
	{
		Vault Vault { get; }
	}

	/// <summary>What a command asks the admin tool to do once it has run, in order.</summary>
	public class ClientOperations
	{
		public List<Directive> Directives { get; } = new List<Directive>();

		public void ShowMessage(string message) => Directives.Add(new ShowMessage { Message = message });
	}

	public class CustomDomainCommand
	{
		public string ID { get; set; }
		public string DisplayName { get; set; }
		public Action<IConfigurationRequestContext, ClientOperations> Execute { get; set; }
		public List<ICommandLocation> Locations { get; set; }
	}
}
