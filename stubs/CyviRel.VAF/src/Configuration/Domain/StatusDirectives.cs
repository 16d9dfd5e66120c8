// Stand-in for the vault application framework (see README): the directive that updates a node's status summary.
namespace CyviRel.VAF.Configuration.Domain.ClientDirective
{
	public class UpdateStatusSummary : NodeDirective
	{
		public DomainStatusSummary StatusSummary { get; set; }
	}
}
