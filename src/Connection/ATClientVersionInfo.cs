using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// The kind and version of a connected client program.
    /// </summary>
    [DataContract]
    public class ATClientVersionInfo
    {
    }
}
