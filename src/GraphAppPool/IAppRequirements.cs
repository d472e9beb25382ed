/*
 * Empty serializable base class that Graph app requirement types derive from.
 */
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.GraphAppPool
{
    [DataContract]
    public class IAppRequirements
    {
        public IAppRequirements()
        { }
    }
}
