// Stand-in for the AI vault-app framework's analytics sender (see README): events go through the connector host's
// analytics relay (the server access of the application, where it relays analytics).
using CyviRel.Extensibility.Applications;

namespace CyviRel.AIVaultAppFramework.Analytics
{
	public class ExternalConnectorHostAnalyticsService : IAnalyticsService
	{
		private readonly IApplicationContext applicationContext;

		public ExternalConnectorHostAnalyticsService(IApplicationContext applicationContext)
		{
			this.applicationContext = applicationContext;
		}

		public void SendEvent(string eventName, string category, string jsonEvent)
		{
			if (!(this.applicationContext.ServerAccess is IAnalyticsRelayOperations relay))
				throw new System.NotSupportedException("The server access relays no analytics.");
			relay.SendAnalyticsMessage(eventName, category, jsonEvent);
		}
	}
}
