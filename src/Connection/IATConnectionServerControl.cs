/*
 * Tracks clients on a server: each client control is added and later removed together with a
 * wrapper of its TCallback contract, which must be a reference type.
 */
using System.ServiceModel;
using System.ServiceModel.Configuration;

namespace CALBEREL.Atlas.Connection
{
    public interface IATConnectionServerControl<TCallback> where TCallback : class
    {
        void AddClient(IATConnectionClientControl a_client, ATCallbackContractWrapper<TCallback> a_callback);

        void RemoveClient(IATConnectionClientControl a_client, ATCallbackContractWrapper<TCallback> a_callback);
    }
}
