using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// Hands the known types that a contract declares with ServiceKnownType to the serializers of
    /// its operations, on the service's endpoint and on the client's. .NET's WCF does so by itself;
    /// Mono's gives them only to asynchronous operations, so that there an interface- or
    /// object-typed value fails with "Type ... is not expected".
    /// </summary>
    public class ATKnownTypesEndpointBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint a_endpoint, BindingParameterCollection a_bindingParameters)
        {
            // Runs before the operations' formatters are made, which take the serializer behavior
            // they find. An operation that has one already (as on .NET) keeps it.
            foreach (OperationDescription operation in a_endpoint.Contract.Operations)
            {
                if (operation.Behaviors.Find<DataContractSerializerOperationBehavior>() == null)
                    operation.Behaviors.Add(new ATKnownTypesSerializerOperationBehavior(operation));
            }
        }

        public void ApplyClientBehavior(ServiceEndpoint a_endpoint, ClientRuntime a_clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint a_endpoint, EndpointDispatcher a_endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint a_endpoint)
        {
        }
    }
}
