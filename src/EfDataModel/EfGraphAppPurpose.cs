/*
 * Stored Graph app purpose: Other 0, then the three sync purposes 1 to 3.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    public enum EfGraphAppPurpose
    {
        Other = 0,

        ClientCalendarSync,

        ServerCalendarSync,

        ServerContactSync,
    }
}
