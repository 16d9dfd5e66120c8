// Stand-in for the vault application framework (see README): a dashboard's link to a domain command.
namespace CyviRel.VAF.Configuration.Domain.Dashboards
{
	public static partial class DashboardHelper
	{
		public static DashboardDomainCommand CreateDomainCommand(string title, string commandId) =>
			new DashboardDomainCommand { Title = title, DomainCommandID = commandId };
	}
}
