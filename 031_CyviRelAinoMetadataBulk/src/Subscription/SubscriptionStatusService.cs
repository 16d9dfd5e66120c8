using System;
using System.Linq;
using System.Runtime.Remoting;
using System.Threading;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components;
using CyviRel.AinoMetadataClient.Model.RateLimiting;
using CyviRel.Extensibility.Applications;
using CyviRel.ServerBackends.RateLimiter.Client;
using CyviRelAPI;
using CyviRel.VAF.Configuration.Logging;
using Statistics = CyviRel.ServerBackends.RateLimiter.Client.Statistics;

namespace CyviRel.AinoMetadataBulk.Subscription
{
    /// <summary>
    /// Implements VAF service to track subscription status and rate limits.
    /// </summary>
    public class SubscriptionStatusService : MarshalByRefObject, IService, IDisposable
    {
        private readonly ILogger logger;

        private readonly Vault vault;

        protected Timer subscriptionStatusCheck;

        protected bool disposed;

        protected readonly object lockObject = new object();

        protected readonly int checkIntervalMs = 30000;

        private readonly CancellationTokenSource cts = new CancellationTokenSource();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="vault">The M-Files vault.</param>
        public SubscriptionStatusService(Vault vault)
        {
            // The state is replaced here, so the one created by the property initializer is never
            // used.
            logger = LogManager.GetLogger<SubscriptionStatusService>();
            this.vault = vault;
            State = new SubscriptionState();
        }

        #region Implementation of IService

        /// <summary>
        /// Gets the unique identifier for the service.
        /// </summary>
        public static readonly Guid ServiceGuid = new Guid("967C862B-D716-440E-A2D0-A739045B27E1");

        /// <summary>
        /// The name of the service.
        /// </summary>
        public string Name { get { return "Aino Metadata Agent at Scale Subscription Status Service"; } }

        /// <summary>
        /// The unique identifier of the service.
        /// </summary>
        public Guid Guid => ServiceGuid;

        #endregion Implementation of IService

        /// <summary>
        /// Gets or sets the user's use mock configuration for development purposes.
        /// </summary>
        internal bool UseMock { get; set; }

        /// <summary>
        /// Gets the current state of the subscription.
        /// </summary>
        internal SubscriptionState State { get; private set; } = new SubscriptionState();

        internal MetadataQueueService queueService;

        /// <summary>
        /// Starts the subscription status service with the specified configuration.
        /// </summary>
        /// <param name="useMock">Indicates whether to use a mock client for testing purposes.</param>
        internal void StartSafe(bool useMock = false)
        {
            UseMock = useMock;

            // The queue service must exist before the timer's first callback, which runs at once
            // because the due time is zero.
            GetQueueService();

            // First run at zero delay, then every checkIntervalMs (30 seconds); callbacks can
            // overlap if one call runs longer than that.
            subscriptionStatusCheck = new Timer(
                (state) =>
                {
                    UpdateIfNeeded(cts);
                },
                null,
                0,
                checkIntervalMs);
        }

        /// <summary>
        /// Gets the queue service instance, initializing it if necessary.
        /// </summary>
        /// <returns>The queue service instance.</returns>
        internal MetadataQueueService GetQueueService()
        {
            if (queueService == null)
            {
                // Created lazily and only once; the 600 and the mock flag are fixed when it is
                // first built.
                queueService = new MetadataQueueService(vault, 600, logger, UseMock);
            }

            return queueService;
        }

        /// <summary>
        /// Sets the rate limit statistics for the subscription state.
        /// </summary>
        /// <param name="rateLimitStats">The rate limit statistics to set.</param>
        public void SetSubscriptionStateRateLimitStats(Statistics rateLimitStats)
        {
            // Only this setter takes the lock; the timer callback writes State without it.
            lock (lockObject)
            {
                State.RateLimitStats = rateLimitStats;
            }
        }

        /// <summary>
        /// Updates the subscription state if needed.
        /// </summary>
        /// <param name="cts">Cancellation token source.</param>
        private void UpdateIfNeeded(CancellationTokenSource cts)
        {
            long ticks = DateTime.Now.Ticks;

            // On the first call LastUpdatedTicks is zero, so ticksPassed is zero instead of the
            // full age of DateTime.Now.
            long ticksPassed = ticks - (State.LastUpdatedTicks > 0 ? State.LastUpdatedTicks : ticks);

            State.TicksSinceLastInquiryUpdate += ticksPassed;
            State.LastUpdatedTicks = ticks;

            // True only when nothing had been counted before this check, for example -1 + 0 on the
            // first call, or 0 + one interval after a successful update.
            State.FirstCall = State.TicksSinceLastInquiryUpdate < ticksPassed;

            if (!cts.Token.IsCancellationRequested)
            {
                // Blocks the timer thread until the async rate-limit call finishes.
                var response = GetQueueService().IsRateLimitedAsync(cts, logger).GetAwaiter().GetResult();

                if (response != null)
                {
                    State.RateLimitStats = response.Status;
                } else
                {
                    // With no response, RateLimitReached and the counter keep their old values, so
                    // the elapsed time keeps adding up.
                    return;
                }

                logger?.Info($"Current Inquiry Count: {response.Status.CurrentInquiryCount}");

                // A max of zero also counts as reached, since any current count is at least zero.
                if (response.Status.CurrentInquiryCount >= response.Status.MaxInquiryCount)
                {
                    logger?.Info($"Rate limit reached.");
                    State.RateLimitReached = true;
                }
                else
                {
                    State.RateLimitReached = false;
                }

                // Resetting here means the next check sees exactly one interval passed.
                State.TicksSinceLastInquiryUpdate = 0;
            }
        }

        /// <summary>
        /// Releases the resources used by the service.
        /// </summary>
        /// <param name="disposing">True when called from <see cref="Dispose()"/>.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Only the timer is released; the cancellation source is left as it is.
                    subscriptionStatusCheck?.Dispose();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Releases the resources used by the service.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
