/*
 * Send outcome: Unknown 0, Success 1, Failed 2; values 3 to 7 name what blocked the send; Expired
 * 8.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    public enum EfPNSendingStatus
    {
        Unknown = 0,
        Success = 1,
        Failed = 2,
        BlockedBySchedule = 3,
        BlockedByDND = 4,
        BlockedByActiveDesktopClient = 5,
        BlockedByNoSubscription = 6,
        BlockedByMessageType = 7,
        Expired = 8,
    }
}
