/*
 * Where an appointment came from. System is 0, then User 1 up to Office365 4.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    public enum EfATCMeetingAppointmentOrigin
    {
        System = 0,
        User,
        Outlook,
        Notes,
        Office365,
    }
}
