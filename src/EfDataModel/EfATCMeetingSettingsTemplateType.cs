/*
 * Template scope with no explicit values, so Server is 0 and User is 1.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    public enum EfATCMeetingSettingsTemplateType
    {
        Server,
        User,
    }
}
