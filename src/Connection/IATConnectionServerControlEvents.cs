/*
 * Per-client hooks: OnInit answers with a bool for a new client, and OnDispose gets the disconnect
 * reason.
 */
namespace CALBEREL.Atlas.Connection
{
    public interface IATConnectionServerControlEvents
    {
        bool OnInit(IATConnectionClientControl a_client);

        void OnDispose(IATConnectionClientControl a_client, ATClientDisconnectReason a_reason);
    }
}
