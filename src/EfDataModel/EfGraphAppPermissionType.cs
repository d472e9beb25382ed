/*
 * Stored Graph permission kind: Undefined 0, Delegated 1, Application 2.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    public enum EfGraphAppPermissionType
    {
        Undefined = 0,

        Delegated,

        Application,
    }
}
