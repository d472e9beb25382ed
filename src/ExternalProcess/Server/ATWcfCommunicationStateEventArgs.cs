/*
 * Event data for a WCF CommunicationState change, holding the state before and after, both set
 * once by the constructor and read-only to handlers.
 */
using System;

namespace CALBEREL.Atlas.ExternalProcess.Server
{

    public class ATWcfCommunicationStateEventArgs : EventArgs
    {

        public System.ServiceModel.CommunicationState OldState
        {
            get;
            private set;
        }

        public System.ServiceModel.CommunicationState NewState
        {
            get;
            private set;
        }

        public ATWcfCommunicationStateEventArgs(System.ServiceModel.CommunicationState a_oldState, System.ServiceModel.CommunicationState a_newState)
        {
            OldState = a_oldState;
            NewState = a_newState;
        }
    }
}
