using CyviRel.ServerBackends.RateLimiter.Client;
using System;

namespace CyviRel.AinoMetadataBulk.Subscription
{
    /// <summary>
    /// Represents the state of a subscription, including rate limit information and usage statistics.
    /// </summary>
    public class SubscriptionState
    {
        /// <summary>
        /// Tick count of the previous timer check; zero means no check has happened yet.
        /// </summary>
        internal long LastUpdatedTicks { get; set; }

        /// <summary>
        /// Starts at -1 so the first check can tell it has never had an inquiry update.
        /// </summary>
        internal long TicksSinceLastInquiryUpdate { get; set; } = -1;

        /// <summary>
        /// True until the ticks counted since the last inquiry update reach at least one check
        /// interval.
        /// </summary>
        internal bool FirstCall { get; set; } = true;

        /// <summary>
        /// Indicates whether the rate limit has been reached.
        /// </summary>
        internal bool RateLimitReached { get; set; }

        /// <summary>
        /// Gets or sets the current rate limit statistics.
        /// </summary>
        public Statistics RateLimitStats { get; set; }

        /// <summary>
        /// Gets the percentage of the rate limit that has been used.
        /// </summary>
        public decimal PercentUsed => RateLimitStats.MaxInquiryCount != 0 ? (decimal)RateLimitStats.CurrentInquiryCount / RateLimitStats.MaxInquiryCount : decimal.Zero;

        /// <summary>
        /// Checks whether current inquiry count is below max inquiry count, meaning a new inquiry can be made.
        /// </summary>
        public bool InquiriesAvailable => RateLimitStats.CurrentInquiryCount < RateLimitStats.MaxInquiryCount;

        /// <summary>
        /// Indicates whether rate limit statistics are available.
        /// </summary>
        public bool StatsAvailable => RateLimitStats.MaxInquiryCount > 0;

        /// <summary>
        /// Gets the number of days remaining until the next billing period.
        /// </summary>
        public TimeSpan DaysLeft => RateLimitStats.NextBillingPeriodStartDate != DateTime.MinValue ? RateLimitStats.NextBillingPeriodStartDate - DateTime.Now : TimeSpan.Zero;

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionState"/> class.
        /// </summary>
        public SubscriptionState() 
        {
            // Starts from default statistics so the computed properties never read a null object.
            RateLimitStats = Statistics.GetDefault();
        }
    }
}
