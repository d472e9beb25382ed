/*
 * Holds the single process-wide voicemail distributor, which keeps the callback channels of
 * connected clients and pushes voicemail event strings to them. AddClient and RemoveClient change
 * the callback list under its own lock, then let the base class update the per-user session count
 * and raise its events. Signal takes a snapshot of the list and calls OnSignal either on every
 * client or only on those whose user guid matches. Each callback failure is ignored, so one broken
 * channel does not stop delivery to the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.Events.Wcf;
using CALBEREL.Atlas.Events.Wcf.Contracts;
using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.Events
{
    public class ATEventDistributorVoicemail : ATEventDistributor, IATEventsDistributorVoicemailContract, IATConnectionServerControl<IATEventsDistributorVoicemailCallbackContract>
    {
        #region Members

        /// <summary>
        /// Created once by the static constructor; because the instance constructor is private,
        /// Instance is the only way to reach it.
        /// </summary>
        private static readonly ATEventDistributorVoicemail instance;

        private List<ATCallbackContractWrapper<IATEventsDistributorVoicemailCallbackContract>> callbacks;

        private object callbacksSyncRoot;
        /// <summary>
        /// Set to Voicemail by the constructor and passed as the first argument of every OnSignal
        /// call.
        /// </summary>
        private ATEventTypes eventType;
        #endregion

        #region Constructors

        static ATEventDistributorVoicemail()
        {
            instance = new ATEventDistributorVoicemail();
        }

        private ATEventDistributorVoicemail() : base()
        {
            callbacks = new List<ATCallbackContractWrapper<IATEventsDistributorVoicemailCallbackContract>>();
            callbacksSyncRoot = new object();
            eventType = ATEventTypes.Voicemail;
        }
        #endregion

        #region Properties

        public static ATEventDistributorVoicemail Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
        #region Methods

        #region Public

        #region IATConnectionServerControl<IATEventsDistributorVoicemailCallbackContract> Members

        /// <summary>
        /// The list lock is released before SignalAddClient, so the base class's lock and event
        /// handlers never run while callbacksSyncRoot is held. The user and session id come from
        /// the wrapper's ClientControl.
        /// </summary>
        public void AddClient(IATConnectionClientControl aClient, ATCallbackContractWrapper<IATEventsDistributorVoicemailCallbackContract> aCallback)
        {
            lock (callbacksSyncRoot)
            {
                callbacks.Add(aCallback);
            }

            SignalAddClient(aCallback.ClientControl.User.UserGuid, aCallback.ClientControl.WcfSessionId);
        }

        public void Init()
        {
        }

        /// <summary>
        /// List.Remove matches by the wrapper's Equals and removes at most one entry; the base
        /// session count update and remove event still run when nothing matched.
        /// </summary>
        public void RemoveClient(IATConnectionClientControl aClient, ATCallbackContractWrapper<IATEventsDistributorVoicemailCallbackContract> aCallback)
        {
            lock (callbacksSyncRoot)
            {
                callbacks.Remove(aCallback);
            }

            SignalRemoveClient(aCallback.ClientControl.User.UserGuid, aCallback.ClientControl.WcfSessionId);
        }

        #endregion       

        #region IATEventsDistributorVoicemailContract Members

        /// <summary>
        /// The empty guid acts as the broadcast marker for the overload below.
        /// </summary>
        public void Signal(string eventData)
        {
            Signal(eventData, ATGuid.EmptyGuid());
        }

        /// <summary>
        /// A userGuid equal to ATGuid.EmptyGuid() delivers to every client; any other value
        /// delivers only to clients whose ClientControl user guid equals it, and to none when no
        /// client matches.
        /// </summary>
        public void Signal(string eventData, ATGuid userGuid)
        {
            ATCallbackContractWrapper<IATEventsDistributorVoicemailCallbackContract>[] clients = null;

            lock (callbacksSyncRoot)
            {
                // Callbacks run on this copy outside the lock, so a client added or removed during
                // delivery is only affected by the next Signal.
                clients = callbacks.ToArray();
            }

            if (userGuid.Equals(ATGuid.EmptyGuid()))
            {
                foreach (ATCallbackContractWrapper<IATEventsDistributorVoicemailCallbackContract> client in clients)
                {
                    try
                    {
                        // A failed callback is skipped, so the remaining clients still receive the
                        // event.
                        client.Interface.OnSignal(eventType, eventData);
                    }
                    catch
                    {
                    }
                }
                return;
            }
            else
            {
                // Get receivers with matching userGuid.
                foreach (var matchingClient in clients.Where(c => c.ClientControl.User.UserGuid.Equals(userGuid)))
                {
                    try
                    {
                        matchingClient.Interface.OnSignal(eventType, eventData);
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion

        #endregion

        #endregion
    }
}    
