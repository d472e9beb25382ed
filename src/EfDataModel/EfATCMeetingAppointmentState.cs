/*
 * Appointment lifecycle values: Unknown 0, then Initialized 1 through Closed 5.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    public enum EfATCMeetingAppointmentState
    {
        Unknown = 0,
        Initialized,
        Activated,
        Cancelled,
        Started,
        Closed,
    }
}
