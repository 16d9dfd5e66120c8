namespace CyviRel.Extensibility
{
	/// <summary>Error texts the connector SDK and its hosts show.</summary>
	public static class ErrorStrings
	{
		public static string AccessDeniedSystemAdminNeeded => "Access denied: a system administrator is needed.";
	}
}
