/*
 * Server-wide registry of connected clients, with switches for local and remote connections and
 * for server start and shutdown. It looks up client controls by the current call, by session id or
 * by user guid. It also handles user-level work: language reports, identity token resolution,
 * inactivity checks and client version updates.
 */
using System.Security.Principal;
using System.ServiceModel;
using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.Connection
{
    [ATContract(typeof(IConnectedClientsService), null)]
    public interface IConnectedClientsService
    {
        bool AllowLocalConnections { get; set; }
        bool AllowRemoteConnections { get; set; }
        bool ServerStarted { get; set; }
        bool ServerShutDown { get; set; }

        IATConnectionClientControl GetCurrentClientControl();

        IATConnectionClientControl GetClientControl(string a_sessionId);

        /// <summary>
        /// Returns an array because one user guid can map to several client controls.
        /// </summary>
        IATConnectionClientControl[] GetAllClientControlsFromUser(ATGuid a_userGuid);

        void ReportNewUserLanguage(ATGuid a_userGuid, string a_language);

        ATGuid TryResolveIdentityToken(string a_token);

        bool IsUserInactive(ATGuid a_userGuid);

        void UpdateClientVersion(ATGuid a_userGuid, ATClientType a_clientType, string a_clientVersion);
    }
}
