/*
 * Keeps, per user, a list of the WCF session ids currently connected, and raises add and remove
 * events that carry the user, the session and that user's session count after the change. Derived
 * distributors call SignalAddClient when a client connects and SignalRemoveClient when it leaves.
 * The list update runs under the synchronized table's SyncRoot, and the handlers run after the
 * lock is released. Handler exceptions are swallowed, so a failing subscriber never reaches the
 * caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.Events.Wcf;
using CALBEREL.Atlas.Events.Wcf.Contracts;
using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.Events
{
    public class ATEventDistributor
    {

        #region Members

        /// <summary>
        /// Maps a user guid to an ArrayList of session id strings; ArrayList.Add does not check for
        /// duplicates, so an id added twice is listed twice.
        /// </summary>
        private Hashtable wcfSessionCount;


        #endregion       



        public event OnAddRemoveClientHandler OnAddClient;

        public event OnAddRemoveClientHandler OnRemoveClient;


        #region Constructor[s]

        public ATEventDistributor()
        {
            // The synchronized wrapper guards single reads and writes only; the
            // get-or-create-then-Add sequence below still needs the explicit SyncRoot lock to stay
            // atomic.
            wcfSessionCount = Hashtable.Synchronized(new Hashtable());
        }

        /// <summary>
        /// Unsubscribes every handler from both events on finalization, ignoring any exception.
        /// </summary>
        ~ATEventDistributor()
        {
            try
            {
                Delegate[] subClients = null;

                if (OnAddClient != null)
                {
                    subClients = OnAddClient.GetInvocationList();
                    if (subClients != null)
                    {
                        foreach (OnAddRemoveClientHandler sub_client in subClients)
                        {
                            OnAddClient -= sub_client;
                        }
                    }
                }

                if (OnRemoveClient != null)
                {
                    subClients = OnRemoveClient.GetInvocationList();
                    if (subClients != null)
                    {
                        foreach (OnAddRemoveClientHandler sub_client in subClients)
                        {
                            OnRemoveClient -= sub_client;
                        }
                    }
                }
            }
            catch
            {
                // Ignore
            }
        }

        #endregion

        /// <summary>
        /// The count is read inside the lock, so handlers get the size after this add: a user with
        /// sessions A and B who connects with C gets count 3.
        /// </summary>
        protected void SignalAddClient(ATGuid userGuid, string wcfSessionId)
        {
            int count = 0;
            lock (wcfSessionCount.SyncRoot)
            {


                // The first session for a user creates that user's list.
                if (wcfSessionCount[userGuid] == null)
                {
                    wcfSessionCount[userGuid] = new ArrayList();
                }

                ArrayList l = (ArrayList)wcfSessionCount[userGuid];
                l.Add(wcfSessionId);
                count = l.Count;

            }
            try
            {
                if (OnAddClient != null)
                {
                    OnAddClient(userGuid, wcfSessionId, count);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Removes one occurrence of the session id. For an unknown user the count passed on is 0,
        /// and for an unknown id the count is unchanged. The remove event is raised in both cases.
        /// </summary>
        protected void SignalRemoveClient(ATGuid userGuid, string wcfSessionId)
        {

            int count = 0;
            lock (wcfSessionCount.SyncRoot)
            {
                ArrayList l = wcfSessionCount[userGuid] as ArrayList;
                if (l != null)
                {
                    l.Remove(wcfSessionId);
                    count = l.Count;
                }
            }
            try
            {
                if (OnRemoveClient != null)
                {
                    OnRemoveClient(userGuid, wcfSessionId, count);
                }
            }
            catch
            { }
        }

        #region Delegates

        #region OnAddClientHandler

        /// <summary>
        /// Shared by both events; the third argument is the user's session count after the add or
        /// remove.
        /// </summary>
        public delegate void OnAddRemoveClientHandler(ATGuid userGuid, string wcfSessionId, int wcfSessionCount);

        #endregion

        #endregion

    }
}
