/*
 * Carries one subscription's rate-limiter usage and limits as plain settable values, built either
 * from all eight figures at once or, through GetDefault, as an empty record.
 */
using System;

namespace CyviRel.ServerBackends.RateLimiter.Client
{
    /// <summary>
    /// The rate limiter's usage statistics of one subscription.
    /// </summary>
    public class Statistics
    {
        public string SubscriptionId { get; set; }
        public long CurrentInquiryCount { get; set; }
        public long MaxInquiryCount { get; set; }
        public DateTime BillingPeriodStartDate { get; set; }
        public DateTime LastInquiryDate { get; set; }
        public DateTime NextBillingPeriodStartDate { get; set; }
        public TimeSpan Window { get; set; }
        public long MaxInquiriesPerWindow { get; set; }

        /// <summary>
        /// Each argument goes to the property of the same name and nothing is checked, so a null
        /// ID, negative counts or a billing start after the next one are kept as given; every
        /// property can still be set afterwards.
        /// </summary>
        public Statistics(string subscriptionId, long currentInquiryCount, long maxInquiryCount, DateTime billingPeriodStartDate,
            DateTime lastInquiryDate, DateTime nextBillingPeriodStartDate, TimeSpan window, long maxInquiriesPerWindow)
        {
            SubscriptionId = subscriptionId;
            CurrentInquiryCount = currentInquiryCount;
            MaxInquiryCount = maxInquiryCount;
            BillingPeriodStartDate = billingPeriodStartDate;
            LastInquiryDate = lastInquiryDate;
            NextBillingPeriodStartDate = nextBillingPeriodStartDate;
            Window = window;
            MaxInquiriesPerWindow = maxInquiriesPerWindow;
        }

        /// <summary>
        /// Statistics of a subscription that nothing is known of: no quota, no billing period.
        /// </summary>
        public static Statistics GetDefault()
        {
            // Every count and limit is 0, the window is TimeSpan.Zero and all three dates are
            // DateTime.MinValue, so CurrentInquiryCount equals MaxInquiryCount (both 0); each call
            // builds a new object, so changing one result leaves later ones untouched.
            return new Statistics(null, 0, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, TimeSpan.Zero, 0);
        }
    }
}
