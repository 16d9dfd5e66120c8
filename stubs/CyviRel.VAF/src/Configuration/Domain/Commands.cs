// Stand-in for the vault application framework (see README): domain commands that call a vault extension
// method of an application's service instance, where they are offered, and the commands the framework itself
// answers for a node.
using CyviRel.VAF.Configuration.Interfaces.Domain;
using System.Collections.Generic;

namespace CyviRel.VAF.Configuration.Interfaces.Domain
{
	/// <summary>A command of a configuration node, as the admin tool lists it.</summary>
	public interface IConfigurationDomainCommand
	{
		string ID { get; }
		string DisplayName { get; }
		/// <summary>The extension method the admin tool calls to run the command; null where the node runs it.</summary>
		CyviRel.VAF.Configuration.Domain.MethodSourceDefinition ExtensionMethod { get; }
	}

	/// <summary>A directive sent back to the admin tool.</summary>
	public interface IClientDirective
	{
	}
}

namespace CyviRel.VAF.Configuration.Domain
{
	/// <summary>The commands the framework runs on a node itself (named as the admin tool sends them).</summary>
	public enum BuiltInDomainCommand
	{
		/// <summary>Reads the node's configuration.</summary>
		TEXT,
		/// <summary>Saves the node's configuration (input "text").</summary>
		TEXTSAVE,
		/// <summary>Answers the definitions of a node's sub-domains.</summary>
		GenerateSubDomainDefinitions,
	}

	public class ConfigurationDomainCommand : IConfigurationDomainCommand
	{
		public string ID { get; set; }
		public string DisplayName { get; set; }
		public string HelpText { get; set; }
		public string ConfirmMessage { get; set; }
		public MethodSourceDefinition ExtensionMethod { get; set; }
		public List<ICommandLocation> Locations { get; set; }
		/// <summary>The admin tool waits for the command before anything else is done.</summary>
		public bool Blocking { get; set; }
	}

	/// <summary>A call of a vault extension method of an application's service instance, with named inputs.</summary>
	public class ExtendedVaultExtensionMethodCall : VaultExtensionMethodCall
	{
		public string ApplicationGuid { get; set; }
		public string Service { get; set; }
		public string Instance { get; set; }
		public Dictionary<string, object> Input { get; set; }
	}

	public class ExtendedVaultExtensionMethodSource : VaultExtensionMethodSource
	{
	}

	/// <summary>The extension method that runs a command.</summary>
	public class MethodSourceDefinition : SourceDefinition
	{
		public MethodSourceDefinition(VaultExtensionMethodSource source) : base(source)
		{
		}
	}

	public enum CommandButtonStyle
	{
		Text = 0,
	}

	/// <summary>The command is offered as a button of the configuration editor's button bar.</summary>
	public class ButtonBarCommandLocation : ICommandLocation
	{
		/// <summary>First on the bar, as text.</summary>
		public ButtonBarCommandLocation() : this(0, CommandButtonStyle.Text)
		{
		}

		public ButtonBarCommandLocation(int order, CommandButtonStyle style)
		{
			Order = order;
			Style = style;
		}

		public int Order { get; }
		public CommandButtonStyle Style { get; }
	}
}
