// Stand-in for the vault application framework (see README): where commands appear in the admin tool, and
// the directives a command sends back to it.
using CyviRel.VAF.Configuration.Interfaces.Domain;

namespace CyviRel.VAF.Configuration.Interfaces.Domain
{
	public interface ICommandLocation
	{
	}
}

namespace CyviRel.VAF.Configuration.Domain
{
	/// <summary>The command is offered in the application's menu.</summary>
	public class DomainMenuCommandLocation : ICommandLocation
	{
		public DomainMenuCommandLocation(int order = 0, string separatorGroupLabel = null, bool includeSeparatorsAround = false, bool defaultCommand = false)
		{
			Order = order;
			SeparatorGroupLabel = separatorGroupLabel;
			IncludeSeparatorsAround = includeSeparatorsAround;
			DefaultCommand = defaultCommand;
		}

		public int Order { get; }
		public string SeparatorGroupLabel { get; }
		public bool IncludeSeparatorsAround { get; }
		public bool DefaultCommand { get; }
	}
}

namespace CyviRel.VAF.Configuration.Domain.ClientDirective
{
	public abstract class Directive : IClientDirective
	{
		/// <summary>The directive's kind, as the admin tool reads it.</summary>
		public string Type => GetType().Name;
	}

	/// <summary>Shows a message to the administrator.</summary>
	public class ShowMessage : Directive
	{
		public string Message { get; set; }
	}
}
