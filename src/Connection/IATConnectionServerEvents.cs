/*
 * Two notifications, one for server start and one for server shutdown.
 */
namespace CALBEREL.Atlas.Connection
{
    public interface IATConnectionServerEvents
    {
        void RaiseServerStarted();

        void RaiseServerShutDown();
    }
}
