namespace CyviRel.ExternalConnectorHost
{
	/// <summary>
	/// Whether the host runs under its unit tests, which set <see cref="Testing"/>: applications then run in the host's
	/// domain, and the event log and remoting registrations are left alone.
	/// </summary>
	public static class UnitTestStatus
	{
		public static bool Testing { get; set; }

		public static bool NotTesting => !Testing;
	}
}
