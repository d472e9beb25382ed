/*
 * Rejects an incoming WCF request while its instance context is being set up, if the client's
 * address is local or remote and the server configuration disallows that kind. Initialize skips
 * all work when both kinds are allowed. Otherwise it reads the address from the current
 * operation's RemoteEndpointMessageProperty, classifies it through ATIPServices and throws a
 * FaultException when that kind is not allowed.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace CALBEREL.Atlas.Connection
{
    internal class ATCheckClientAddressInstanceContextInitializer : IInstanceContextInitializer
    {
        public void Initialize(InstanceContext a_instanceContext, Message a_message)
        {
            // With both kinds allowed no address can be rejected, so the lookup is skipped.
            if (ATServerAllowConnectionsConfig.AllowLocalConnections && ATServerAllowConnectionsConfig.AllowRemoteConnections)
            {
                return;
            }

            // An address that cannot be read lets the request through; only a readable address of
            // a disallowed kind raises the fault.
            if (TryGetClientAddressFromContext(out var address) && !IsAllowed(address))
            {
                throw new FaultException(
                    ATConnectionResourceHelper.Create_Connection_OnlyLocalClientsAllowedObj().GetAsFaultReasons(),
                    new FaultCode("ServerIsStarting", ATWcfFaultExceptionHelper.CreateHResultSubCode(1540)));
            }
        }

        /// <summary>
        /// Reads from OperationContext.Current, not from the message; any exception yields false
        /// with an empty address.
        /// </summary>
        private bool TryGetClientAddressFromContext(out string a_address)
        {
            var result = false;
            a_address = string.Empty;
            try
            {
                var context = OperationContext.Current;
                var messageProperties = context.IncomingMessageProperties;
                var endpointProperty =
                    messageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;
                if (endpointProperty != null)
                {
                    a_address = endpointProperty.Address;
                    result = true;
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        private bool IsAllowed(string a_address)
        {
            bool result;
            try
            {
                var isLocal = Net.ATIPServices.IsLocalIPOrHost(a_address, false, true);
                result = isLocal ? ATServerAllowConnectionsConfig.AllowLocalConnections : ATServerAllowConnectionsConfig.AllowRemoteConnections;
            }
            catch (Exception)
            {
                // If classifying the address throws, it is treated as remote.
                result = ATServerAllowConnectionsConfig.AllowRemoteConnections;
            }
            return result;
        }
    }
}
