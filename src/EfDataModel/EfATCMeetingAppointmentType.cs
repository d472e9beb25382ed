/*
 * Kind of appointment: AdHoc 0, Appointment 1, AppointmentSeries 2.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    public enum EfATCMeetingAppointmentType
    {
        AdHoc = 0,
        Appointment,
        AppointmentSeries,
    }
}
