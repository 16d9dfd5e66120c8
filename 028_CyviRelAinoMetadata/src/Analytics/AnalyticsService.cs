/*
 * Builds analytics events for this application in one fixed category and sends them through an
 * analytics service created from the application context. CreateEvent returns a builder that the
 * caller fills with properties and metrics before sending. When an operation context is given, it
 * first adds the current user's ID, login domain and name, and the license version string.
 * Failures while reading user details are only traced, so a builder is still returned. The builder
 * also receives LogAnalyticsException as its error callback, which traces the failing method name
 * and the exception.
 */
using CyviRel.AIVaultAppFramework.Analytics;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration.Logging;
using System;

namespace CyviRel.AinoMetadata.Analytics
{
    public class AnalyticsService
    {
        public static readonly string AnalyticsCategory = AIAnalyticsCategories.AinoMetadata;

        private readonly ILogger logger;

        private readonly IApplicationContext applicationContext;

        private readonly IAnalyticsService analyticsService;

        public AnalyticsService(IApplicationContext applicationContext)
        {
            this.applicationContext = applicationContext;
            // Each instance creates its own underlying analytics service, bound to the given
            // application context.
            this.analyticsService = new ExternalConnectorHostAnalyticsService(this.applicationContext);
            this.logger = LogManager.GetLogger<AnalyticsService>();
        }

        /// <summary>
        /// Create new AnalyticsEventBuilder that is ready to send event after adding needed properties and metrics.
        /// </summary>
        /// <param name="eventName">Event name</param>
        /// <param name="operationContext">Operation context used to add user information to the analytics event. Can be null.</param>
        /// <returns>AnalyticsEventBuilder</returns>
        public AnalyticsEventBuilder CreateEvent(string eventName, IOperationContext operationContext = null)
        {
            // The category is always AnalyticsCategory, and LogAnalyticsException is handed over
            // so the builder can report its own failures to this class's logger.
            var eventBuilder = AnalyticsEventBuilder.CreateBuilder(this.analyticsService, eventName, AnalyticsCategory, this.LogAnalyticsException);

            if (operationContext != null)
            {
                // User details are best effort: any exception from the vault calls below is
                // caught, and the builder keeps the properties added before the failure, e.g.
                // UserId alone if the login account lookup throws.
                try
                {
                    int userId = operationContext.TransactionVault.CurrentLoggedInUserID;
                    eventBuilder.WithProperty(AIAnalyticsProperties.UserId, userId.ToString("D"));

                    // The login account comes from the permanent vault, looked up by the user ID
                    // read from the transaction vault.
                    var loginAccount = this.applicationContext.PermanentVault.UserOperations.GetLoginAccountOfUser(userId);
                    CyviRelAPI.MFLicenseType licenseType = default;
                    string version = null;
                    // Both values are filled through ref arguments; only version is put on the
                    // event, under the license type property.
                    operationContext.TransactionVault.SessionInfo.LicenseType(ref licenseType, ref version);

                    eventBuilder.WithProperty(AIAnalyticsProperties.LoginAccountUserDomain, loginAccount.DomainName)
                        .WithProperty(AIAnalyticsProperties.LoginAccountUserName, loginAccount.UserName)
                        .WithProperty(AIAnalyticsProperties.LoginAccountLicenseType, version);
                }
                catch (Exception e)
                {
                    // Traced only, so missing user data never stops the partly filled builder from
                    // being returned.
                    this.logger.Trace(e, $"An error occurred while fetching user information for analytics event {eventName}. Exception: {e.Message}");
                }
            }

            return eventBuilder;
        }

        private void LogAnalyticsException(string failedMethod, Exception e)
        {
            this.logger.Trace(e, $"{failedMethod} method failed when trying to send analytics. Exception: {e.Message}");
        }
    }
}
