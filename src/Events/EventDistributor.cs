/*
 * Three distributor classes, one each for journal, presence and telephony events, share the same
 * shape. Each is a single instance made by its static constructor and holds its own callback list
 * and lock. AddClient and RemoveClient change the list under the lock and then report the change
 * through the base SignalAddClient and SignalRemoveClient methods outside it. Signal copies the
 * list under the lock, then calls OnSignal outside the lock on every wrapper, or only on the
 * wrappers whose user matches a guid. An exception from one callback is swallowed, so the loop
 * goes on to the remaining clients.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALBEREL.Atlas.Connection;

namespace CALBEREL.Atlas.Events
{
    /// <summary>
    /// Distributes journal events to connected clients, either to every registered callback or to
    /// those whose user matches a given guid. Only one instance exists, reached through
    /// Instance.
    /// </summary>
    public class ATEventDistributorJournal : ATEventDistributor
        ,
        Wcf.Contracts.IATEventsDistributorJournalContract
        , IATConnectionServerControl<Wcf.Contracts.IATEventsDistributorJournalCallbackContract>
    {
        #region members
        /// <summary>
        /// Assigned once by the static constructor. The runtime runs a static constructor a single
        /// time, so every caller of Instance gets the same object.
        /// </summary>
        private static readonly ATEventDistributorJournal instance;
        /// <summary>
        /// List&lt;T&gt; is not thread-safe, so every read or write of this field goes through
        /// callbacksSyncRoot.
        /// </summary>
        private List<ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorJournalCallbackContract>> callbacks;
        private object callbacksSyncRoot;
        /// <summary>
        /// Set in the constructor and never changed. It is sent with every OnSignal call, so a
        /// receiver can tell which distributor sent the event.
        /// </summary>
        private ATEventTypes eventType;
        #endregion

        #region construction
        static ATEventDistributorJournal()
        {
            instance = new ATEventDistributorJournal();
        }
        private ATEventDistributorJournal()
        {
            this.callbacks = new List<ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorJournalCallbackContract>>();
            this.callbacksSyncRoot = new Object();
            this.eventType = ATEventTypes.Journal;
        }
        #endregion

        #region singleton pattern
        public static ATEventDistributorJournal Instance
        {
            get
            {
                return ATEventDistributorJournal.instance;
            }
        }
        #endregion

        #region IATConnectionServerControl<Wcf.Contracts.IATEventsDistributorJournalCallbackContract> Members
        /// <summary>
        /// aClient is not read; the user guid and session id come from aCallback.ClientControl.
        /// List.Add accepts the same wrapper twice, and that wrapper would then get each broadcast
        /// twice.
        /// </summary>
        public void AddClient(IATConnectionClientControl aClient, ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorJournalCallbackContract> aCallback)
        {
            lock (this.callbacksSyncRoot)
            {
                this.callbacks.Add(aCallback);
            }
            // Runs after the lock is released, so base class work cannot block other threads that
            // register, unregister or signal.
            this.SignalAddClient(aCallback.ClientControl.User.UserGuid, aCallback.ClientControl.WcfSessionId);
        }
        /// <summary>
        /// Empty: the list is ready as soon as the instance exists.
        /// </summary>
        public void Init()
        {
        }
        /// <summary>
        /// List.Remove deletes only the first equal entry and returns false when none is found.
        /// SignalRemoveClient runs in either case.
        /// </summary>
        public void RemoveClient(IATConnectionClientControl aClient, ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorJournalCallbackContract> aCallback)
        {
            lock (this.callbacksSyncRoot)
            {
                this.callbacks.Remove(aCallback);
            }
            this.SignalRemoveClient(aCallback.ClientControl.User.UserGuid, aCallback.ClientControl.WcfSessionId);
        }
        #endregion

        #region ATEventDistributor
        /// <summary>
        /// The empty guid selects the broadcast branch of the overload below.
        /// </summary>
        public void Signal(String eventData)
        {
            this.Signal(eventData, ATGuid.EmptyGuid());
        }
        public void Signal(String eventData, ATGuid userGuid)
        {
            // Signal works on a copy taken under the lock. Callbacks can be slow, so they run on
            // the copy without the lock held, and a client added or removed meanwhile does not
            // change this pass.
            ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorJournalCallbackContract>[] wrappers = null;
            lock (this.callbacksSyncRoot)
            {
                wrappers = this.callbacks.ToArray();
            }
            // Empty guid: every registered wrapper is called. Any other guid: only wrappers whose
            // ClientControl user has that guid are called.
            if (userGuid.Equals(ATGuid.EmptyGuid()))
            {
                foreach (ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorJournalCallbackContract> wrapper in wrappers)
                {
                    try
                    {
                        // Each call has its own try, so one failed client does not stop delivery
                        // to the others.
                        wrapper.Interface.OnSignal(this.eventType, eventData);
                    }
                    catch
                    {
                        // The callback is dead or faulty.
                        // No need to dispose - the connection list will do that..
                    }
                }
            }
            else
            {
                // Every session of the user gets the event. If none matches, the event is dropped
                // without notice.
                foreach (ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorJournalCallbackContract> wrapper in wrappers.Where(c => c.ClientControl.User.UserGuid.Equals(userGuid)))
                {

                    try
                    {
                        // Example: a user with two open sessions has two matching wrappers, so
                        // OnSignal runs twice with the same eventData.
                        wrapper.Interface.OnSignal(this.eventType, eventData);
                    }
                    catch
                    {
                        // The callback is dead or faulty.
                        // No need to dispose - the connection list will do that..
                    }
                }
            }
        }
        #endregion

    }

    /// <summary>
    /// Same pattern as the journal distributor, but with its own instance, list and lock and the
    /// Presence event type. A callback registered here gets nothing from the other two
    /// distributors.
    /// </summary>
    public class ATEventDistributorPresence : ATEventDistributor
        ,
        Wcf.Contracts.IATEventsDistributorPresenceContract
        , IATConnectionServerControl<Wcf.Contracts.IATEventsDistributorPresenceCallbackContract>
    {
        #region members
        private static readonly ATEventDistributorPresence instance;
        private List<ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorPresenceCallbackContract>> callbacks;
        private object callbacksSyncRoot;
        private ATEventTypes eventType;
        #endregion

        #region construction
        static ATEventDistributorPresence()
        {
            instance = new ATEventDistributorPresence();
        }
        private ATEventDistributorPresence()
        {
            this.callbacks = new List<ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorPresenceCallbackContract>>();
            this.callbacksSyncRoot = new Object();
            // Presence is the only value sent in OnSignal calls from this class.
            this.eventType = ATEventTypes.Presence;
        }
        #endregion

        #region singleton pattern
        public static ATEventDistributorPresence Instance
        {
            get
            {
                return ATEventDistributorPresence.instance;
            }
        }
        #endregion

        #region IATConnectionServerControl<Wcf.Contracts.IATEventsDistributorPresenceCallbackContract> Members
        public void AddClient(IATConnectionClientControl aClient, ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorPresenceCallbackContract> aCallback)
        {
            lock (this.callbacksSyncRoot)
            {
                this.callbacks.Add(aCallback);
            }
            this.SignalAddClient(aCallback.ClientControl.User.UserGuid, aCallback.ClientControl.WcfSessionId);
        }
        public void Init()
        {
        }
        public void RemoveClient(IATConnectionClientControl aClient, ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorPresenceCallbackContract> aCallback)
        {
            lock (this.callbacksSyncRoot)
            {
                this.callbacks.Remove(aCallback);
            }
            this.SignalRemoveClient(aCallback.ClientControl.User.UserGuid, aCallback.ClientControl.WcfSessionId);
        }
        #endregion

        #region ATEventDistributor
        public void Signal(String eventData)
        {
            this.Signal(eventData, ATGuid.EmptyGuid());
        }
        /// <summary>
        /// Copies the list under the lock, then delivers outside it, the same way as the journal
        /// version.
        /// </summary>
        public void Signal(String eventData, ATGuid userGuid)
        {
            ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorPresenceCallbackContract>[] wrappers = null;
            lock (this.callbacksSyncRoot)
            {
                wrappers = this.callbacks.ToArray();
            }
            if (userGuid.Equals(ATGuid.EmptyGuid()))
            {
                foreach (ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorPresenceCallbackContract> wrapper in wrappers)
                {
                    try
                    {
                        wrapper.Interface.OnSignal(this.eventType, eventData);
                    }
                    catch
                    {
                        // The callback is dead or faulty.
                        // No need to dispose - the connection list will do that..
                    }
                }
            }
            else
            {
                // A user with no registered presence callback matches nothing here, so the event
                // goes nowhere.
                foreach (ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorPresenceCallbackContract> wrapper in wrappers.Where(c => c.ClientControl.User.UserGuid.Equals(userGuid)))
                {

                    try
                    {
                        wrapper.Interface.OnSignal(this.eventType, eventData);
                    }
                    catch
                    {
                        // The callback is dead or faulty.
                        // No need to dispose - the connection list will do that..
                    }
                }
            }
        }
        #endregion

    }

    /// <summary>
    /// Telephony copy of the same pattern, with separate callbacks and callbacksSyncRoot fields.
    /// Locking here never blocks the journal or presence distributors.
    /// </summary>
    public class ATEventDistributorTelephony : ATEventDistributor
        ,
        Wcf.Contracts.IATEventsDistributorTelephonyContract
        , IATConnectionServerControl<Wcf.Contracts.IATEventsDistributorTelephonyCallbackContract>
    {
        #region members
        private static readonly ATEventDistributorTelephony instance;
        private List<ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorTelephonyCallbackContract>> callbacks;
        private object callbacksSyncRoot;
        private ATEventTypes eventType;
        #endregion

        #region construction
        static ATEventDistributorTelephony()
        {
            instance = new ATEventDistributorTelephony();
        }
        private ATEventDistributorTelephony()
        {
            this.callbacks = new List<ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorTelephonyCallbackContract>>();
            this.callbacksSyncRoot = new Object();
            // Telephony is the only value sent in OnSignal calls from this class.
            this.eventType = ATEventTypes.Telephony;
        }
        #endregion

        #region singleton pattern
        public static ATEventDistributorTelephony Instance
        {
            get
            {
                return ATEventDistributorTelephony.instance;
            }
        }
        #endregion

        #region IATConnectionServerControl<Wcf.Contracts.IATEventsDistributorTelephonyCallbackContract> Members
        public void AddClient(IATConnectionClientControl aClient, ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorTelephonyCallbackContract> aCallback)
        {
            lock (this.callbacksSyncRoot)
            {
                this.callbacks.Add(aCallback);
            }
            this.SignalAddClient(aCallback.ClientControl.User.UserGuid, aCallback.ClientControl.WcfSessionId);
        }
        public void Init()
        {
        }
        public void RemoveClient(IATConnectionClientControl aClient, ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorTelephonyCallbackContract> aCallback)
        {
            lock (this.callbacksSyncRoot)
            {
                this.callbacks.Remove(aCallback);
            }
            this.SignalRemoveClient(aCallback.ClientControl.User.UserGuid, aCallback.ClientControl.WcfSessionId);
        }
        #endregion

        #region ATEventDistributor
        public void Signal(String eventData)
        {
            this.Signal(eventData, ATGuid.EmptyGuid());
        }
        /// <summary>
        /// Both overloads end here; Signal(eventData) passes the empty guid to reach the broadcast
        /// branch.
        /// </summary>
        public void Signal(String eventData, ATGuid userGuid)
        {
            ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorTelephonyCallbackContract>[] wrappers = null;
            lock (this.callbacksSyncRoot)
            {
                wrappers = this.callbacks.ToArray();
            }
            // Comparing against ATGuid.EmptyGuid() decides between broadcasting to all and sending
            // to one user.
            if (userGuid.Equals(ATGuid.EmptyGuid()))
            {
                foreach (ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorTelephonyCallbackContract> wrapper in wrappers)
                {
                    try
                    {
                        wrapper.Interface.OnSignal(this.eventType, eventData);
                    }
                    catch
                    {
                        // The callback is dead or faulty.
                        // No need to dispose - the connection list will do that..
                    }
                }
            }
            else
            {
                // Where is evaluated lazily over the copied array, so the filter reads each
                // wrapper's user as the loop reaches it.
                foreach (ATCallbackContractWrapper<Wcf.Contracts.IATEventsDistributorTelephonyCallbackContract> wrapper in wrappers.Where(c => c.ClientControl.User.UserGuid.Equals(userGuid)))
                {

                    try
                    {
                        // Exceptions are swallowed, so the caller of Signal cannot tell whether
                        // any client received the event.
                        wrapper.Interface.OnSignal(this.eventType, eventData);
                    }
                    catch
                    {
                        // The callback is dead or faulty.
                        // No need to dispose - the connection list will do that..
                    }
                }
            }
        }
        #endregion
    }
}
