using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// What a client tells the server about itself when it connects.
    /// </summary>
    [DataContract]
    public class ATClientInfo
    {
    }
}
