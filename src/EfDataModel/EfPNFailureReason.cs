/*
 * Failure reasons with explicit values. None is 0 and Unknown is 5.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    public enum EfPNFailureReason
    {
        None = 0,
        Retry = 1,
        SubscriptionChanged = 2,
        SubscriptionExpired = 3,
        SubscriptionInvalid = 4,
        Unknown = 5,
    }
}
