// Stand-in for the vault application framework (see README): adding content to a status dashboard.
namespace CyviRel.VAF.Configuration.Domain.Dashboards
{
	public static class StatusDashboardContentExtensionMethods
	{
		public static void AddContent(this StatusDashboard dashboard, IDashboardContent content) => dashboard.Contents.Add(content);
	}
}
