/*
 * Resource kinds. Unknown is 0, the default.
 */
namespace CALBEREL.Atlas.HealthManagement
{
    public enum ATHealthResourceKind
    {
        Unknown,
        HardDisc,
        DataBase
    }
}
