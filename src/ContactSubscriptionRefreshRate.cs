/*
 * Refresh rates for ContactSubscriptionClass.Subscribe, with ucSubscriptionFreshnessNone as zero.
 */
namespace UCCollaborationLib
{
    public enum ContactSubscriptionRefreshRate
    {
        ucSubscriptionFreshnessHigh = 2,
        ucSubscriptionFreshnessLow = 1,
        ucSubscriptionFreshnessNone = 0
    }
}
