/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace CALBEREL.Atlas.Security
{
    public class ATSecAccessCheck
    {
        public ATSecAccessCheck()
        {
        }
    }
}
