/*
 * An empty data contract class that GraphAppRequirements derives from.
 */
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Graph
{
    [DataContract]
    public class IAppRequirements
    {
        public IAppRequirements()
        {
        }
    }
}
