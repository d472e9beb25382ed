/*
 * Meeting origin: Unknown 0, Appointment 1, User 2.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    public enum EfATCMeetingOrigin
    {
        Unknown = 0,
        Appointment,
        User,
    }
}
