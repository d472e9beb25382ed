/*
 * Makes every instance context created for this WCF endpoint's dispatcher run the client address
 * check in ATCheckClientAddressInstanceContextInitializer. Only the dispatch side is customized;
 * the binding, client and validation hooks do nothing.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// ATCheckClientAddressEndpointBehavior
    /// </summary>
    public class ATCheckClientAddressEndpointBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint a_endpoint, BindingParameterCollection a_bindingParameters)
        {
            // no custom behavior passes required
        }

        public void ApplyClientBehavior(ServiceEndpoint a_endpoint, ClientRuntime a_clientRuntime)
        {
            // Intentionally left blank.
        }

        public void ApplyDispatchBehavior(ServiceEndpoint a_endpoint, EndpointDispatcher a_endpointDispatcher)
        {
            // WCF runs this initializer each time the endpoint creates a new instance context for
            // an incoming message.
            a_endpointDispatcher.DispatchRuntime.InstanceContextInitializers.Add(new ATCheckClientAddressInstanceContextInitializer());
        }

        public void Validate(ServiceEndpoint a_endpoint)
        {
            // Intentionally left blank.
        }
    }
}
