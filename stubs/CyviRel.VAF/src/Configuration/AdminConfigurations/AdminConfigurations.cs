// Stand-in for the vault application framework (see README): what the admin tool hands to an application's
// commands (the request context and the client operations the command answers through) and the commands.
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRelAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.VAF.Configuration.AdminConfigurations
{
	/// <summary>The admin tool's request; the vault server implements it.</summary>
	public interface IConfigurationRequestContext
	{
		Vault Vault { get; }
		/// <summary>The user the request is made for.</summary>
		int CurrentUserID { get; }
	}

	/// <summary>What a command asks the admin tool to do once it has run, in order.</summary>
	public class ClientOperations
	{
		public List<Directive> Directives { get; } = new List<Directive>();

		public void ShowMessage(string message) => Directives.Add(new ShowMessage { Message = message });

		public ClientOperations()
		{
		}

		public ClientOperations(ExtensionMethodAdminConfigurationManager manager, IConfigurationRequestContext context, DomainNodeLocation nodeLocation)
		{
			Manager = manager;
			Context = context;
			DefaultNodeLocation = nodeLocation;
		}

		public ExtensionMethodAdminConfigurationManager Manager { get; }
		public IConfigurationRequestContext Context { get; }
		/// <summary>The node the request was made on.</summary>
		public DomainNodeLocation DefaultNodeLocation { get; }

		/// <summary>Has the admin tool list the node's commands again; the node's own where none are given.</summary>
		public void UpdateCommands(IEnumerable<CustomDomainCommand> commands = null) => Directives.Add(new UpdateCommands
		{
			Commands = (commands ?? DefaultNodeLocation?.Node.GetCommands(Context) ?? new CustomDomainCommand[0])
				.Select(c => (IConfigurationDomainCommand)new CyviRel.VAF.Configuration.Domain.ConfigurationDomainCommand { ID = c.ID, DisplayName = c.DisplayName }).ToList(),
		});

		/// <summary>Has the admin tool show the node's dashboard again: the given one, or the node's own.</summary>
		public void UpdateDashboard(string dashboard = null, DomainNodeLocation location = null,
			CyviRel.VAF.Configuration.Domain.Dashboards.DashboardUpdateMode mode = CyviRel.VAF.Configuration.Domain.Dashboards.DashboardUpdateMode.Replace) =>
			Directives.Add(new UpdateDashboard { Dashboard = dashboard, Location = location ?? DefaultNodeLocation, Mode = mode });

		/// <summary>Has the admin tool run the dashboard's update command.</summary>
		public void RefreshDashboard() => Directives.Add(new RefreshDashboard { Location = DefaultNodeLocation });

		/// <summary>Has the admin tool read the node's tree again.</summary>
		public void UpdateDomain(DomainNodeLocation location) => Directives.Add(new UpdateDomain { Location = location ?? DefaultNodeLocation });

		public void RemoveNode(DomainNodeLocation location = null) => Directives.Add(new RemoveNode { Location = location ?? DefaultNodeLocation });

		/// <summary>Has the admin tool read the node's status again.</summary>
		public void UpdateStatus(DomainNodeLocation location = null) => Directives.Add(new UpdateStatus { Location = location ?? DefaultNodeLocation });

		public ClientOperations(IConfigurationRequestContext context, DomainNodeLocation nodeLocation) : this(null, context, nodeLocation)
		{
		}

		public CyviRel.VAF.Configuration.Domain.ConfigurationDomainCommandResponse GetResponse()
		{
			var response = new CyviRel.VAF.Configuration.Domain.ConfigurationDomainCommandResponse();
			response.Directives.AddRange(Directives);
			return response;
		}
	}

	public class CustomDomainCommand
	{
		public string ID { get; set; }
		public string DisplayName { get; set; }
		public Action<IConfigurationRequestContext, ClientOperations> Execute { get; set; }
		public List<ICommandLocation> Locations { get; set; }
		/// <summary>Asked before the command runs where the editor has unsaved changes.</summary>
		public string ChangesPendingConfirmMessage { get; set; }
		/// <summary>Asked before the command runs.</summary>
		public string ConfirmMessage { get; set; }
	}
}
