/*
 * Enforced user logging states: per-category activation and deactivation, then a log request,
 * receipt, transfer error or abort. None is 0.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    public enum EfEnforcedLoggingUserState
    {
        None,
        LogCategoryCommonActivated,
        LogCategoryCommonDeactivated,
        LogCategoryClientServerConnectionActivated,
        LogCategoryClientServerConnectionDeactivated,
        LogsRequested,
        LogsReceived,
        LogsTransferError,
        LogsRequestAborted
    }
}
