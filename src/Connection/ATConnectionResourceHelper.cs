using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// The texts of the connection layer, as resource strings that render in the reader's language.
    /// </summary>
    internal static class ATConnectionResourceHelper
    {
        /// <summary>
        /// "Only local clients are allowed": the server refuses a client from another machine.
        /// </summary>
        public static ATResourceString Create_Connection_OnlyLocalClientsAllowedObj()
        {
            return ResX.Ids_Connection_OnlyLocalClientsAllowedObj;
        }
    }
}
