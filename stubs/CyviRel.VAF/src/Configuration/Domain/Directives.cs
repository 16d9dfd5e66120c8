// Stand-in for the vault application framework (see README): the admin tool's client directives, command
// responses and the extension-method sources a directive points the admin tool at.
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRel.VAF.Configuration.AdminConfigurations;
using System.Collections.Generic;

namespace CyviRel.VAF.Configuration.Domain.ClientDirective
{
	/// <summary>Shows a dashboard (HTML) in a modal dialog.</summary>
	public class ShowModalDashboard : Directive
	{
		public string Content { get; set; }
	}

	/// <summary>Loads the configuration into the editor.</summary>
	public class LoadConfiguration : Directive
	{
		public string Configuration { get; set; }
		public bool IsDirty { get; set; }
	}

	/// <summary>Asks the administrator for a file and sends it to the target.</summary>
	public class PromptUploadFile : Directive
	{
		public bool Base64Encode { get; set; }
		public string Extension { get; set; }
		public string Filters { get; set; }
		public SourceDefinition Target { get; set; }
	}

	/// <summary>A directive about one node of the admin tool's tree.</summary>
	public abstract class NodeDirective : Directive
	{
		public DomainNodeLocation Location { get; set; }
	}

	public class UpdateDashboard : NodeDirective
	{
		public string Dashboard { get; set; }
		public CyviRel.VAF.Configuration.Domain.Dashboards.DashboardUpdateMode Mode { get; set; }
	}

	public class RefreshDashboard : NodeDirective
	{
	}

	public class UpdateDomain : NodeDirective
	{
		/// <summary>The node's new name, where it changes.</summary>
		public string DisplayName { get; set; }
	}

	public class RemoveNode : NodeDirective
	{
	}

	public class UpdateStatus : NodeDirective
	{
	}

	/// <summary>Has the admin tool fetch the node's commands again.</summary>
	public class UpdateCommands : Directive
	{
		public List<IConfigurationDomainCommand> Commands { get; set; }
	}
}

namespace CyviRel.VAF.Configuration.Domain
{
	/// <summary>The command is offered in the configuration editor's menu.</summary>
	public class ConfigurationMenuCommandLocation : ICommandLocation
	{
		public ConfigurationMenuCommandLocation()
		{
		}

		public ConfigurationMenuCommandLocation(int order, string icon, bool includeSeparatorsAround, bool defaultCommand)
		{
			Order = order;
			Icon = icon;
			IncludeSeparatorsAround = includeSeparatorsAround;
			DefaultCommand = defaultCommand;
		}

		public int Order { get; }
		public string Icon { get; }
		public bool IncludeSeparatorsAround { get; }
		public bool DefaultCommand { get; }
	}

	/// <summary>A command as the admin tool lists it.</summary>
	public class CustomDomainCommandInfo
	{
		public string ID { get; set; }
		public string DisplayName { get; set; }
	}

	/// <summary>What a command sends back to the admin tool.</summary>
	public class ConfigurationDomainCommandResponse
	{
		public List<IClientDirective> Directives { get; set; } = new List<IClientDirective>();
	}

	/// <summary>A call of a vault extension method: its parameters, and where the client's named values go in them.</summary>
	public class VaultExtensionMethodCall
	{
		public string Method { get; set; }
		public object[] Params { get; set; }
		public Dictionary<string, int> Map { get; set; }
	}

	public class VaultExtensionMethodSource
	{
		public VaultExtensionMethodCall Read { get; set; }
		public VaultExtensionMethodCall Write { get; set; }
	}

	public class SourceDefinition
	{
		public VaultExtensionMethodSource Source { get; }

		public SourceDefinition(VaultExtensionMethodSource source)
		{
			Source = source;
		}
	}

	public class DomainStatusSummary
	{
		public string Label { get; set; }
		public DomainStatus Status { get; set; }
		public string Description { get; set; }
	}
}
