/*
 * Fans security and group-privilege change notifications out to registered per-user clients. The
 * singleton subscribes to ATSecurityManager.Instance when it is constructed. Each Client made
 * through CreateEventClient registers itself under the user it observes, can narrow itself with
 * accessor user ids, and unregisters through CleanUp. When an event arrives, the matching clients
 * are collected under the read lock into a fresh set, and their callbacks run after the lock is
 * released. Every registration change, including edits to a client's accessor set, takes the write
 * lock, so collection never sees a set while it is being changed.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace CALBEREL.Atlas.Security
{
    public class ATSecurityManagerEventDistributor
    {
        /// <summary>
        /// Static initializers run in textual order, so m_lock is still null while this instance is
        /// built; the constructor must not touch the lock.
        /// </summary>
        public static readonly ATSecurityManagerEventDistributor Instance = new ATSecurityManagerEventDistributor();
        private static readonly ReaderWriterLockSlim m_lock = new ReaderWriterLockSlim();
        /// <summary>
        /// Maps each observed user to the clients watching it. A key exists only while its set is
        /// non-empty, because RemoveClient drops emptied sets.
        /// </summary>
        private readonly Dictionary<ATGuid, HashSet<Client>> m_observedUserClients = new Dictionary<ATGuid, HashSet<Client>>();

        private ATSecurityManagerEventDistributor()
        {
            // Subscribed once for the lifetime of the singleton; nothing in this class
            // unsubscribes.
            ATSecurityManager.Instance.EventOnSecurityChanged += Instance_EventOnSecurityChanged;
            ATSecurityManager.Instance.EventOnGroupPrivilegeChanged += Instance_EventOnGroupPrivilegeChanged;
        }

        private void Instance_EventOnGroupPrivilegeChanged(DateTime a_dateTime)
        {
            // Exceptions are caught and logged here, so a failure while collecting or notifying
            // clients never propagates back into the security manager that raised the event.
            try
            {
                HandleOnGroupPrivilegeChanged(a_dateTime);
            }
            catch (Exception ex)
            {
                SecurityLogServices.LOG_DEBUG(nameof(Instance_EventOnGroupPrivilegeChanged), ex.ToString());
            }
        }

        private void Instance_EventOnSecurityChanged(DateTime a_dateTime, ATOnEmptyUserCacheParams a_params)
        {
            try
            {
                HandleOnSecurityChanged(a_dateTime, a_params);
            }
            catch (Exception ex)
            {
                SecurityLogServices.LOG_DEBUG(nameof(Instance_EventOnSecurityChanged), ex.ToString());
            }
        }

        private void HandleOnGroupPrivilegeChanged(DateTime a_dateTime)
        {
            // Passing null makes every registered client match, whatever its accessors are.
            HashSet<Client> clients = GetClientRefreshStateForAllList(null);
            RaiseGroupPrivilegeChangedEvent(clients, a_dateTime);
        }

        private void HandleOnSecurityChanged(DateTime a_dateTime, ATOnEmptyUserCacheParams a_params)
        {
            // Without parameters there is no user to target, so nothing is raised.
            if (a_params == null)
                return;

            // Vip passes null accessors, so every client observing the user is notified, whatever
            // its accessors are.
            if (a_params.RelationshipChanges.HasFlag(ATOnEmptyUserCacheParams.UserRelationshipChanges.Vip))
                SetRefreshStateForUser(a_params.UserGuid, null, a_dateTime, a_params);

            // Changed or Removed narrows delivery to clients whose accessors overlap the contact
            // ids; a null or empty contact set falls back to all clients of the user. When Vip is
            // also set, a matching client is notified by both calls.
            if (a_params.RelationshipChanges.HasFlag(ATOnEmptyUserCacheParams.UserRelationshipChanges.Changed) ||
            a_params.RelationshipChanges.HasFlag(ATOnEmptyUserCacheParams.UserRelationshipChanges.Removed))
                SetRefreshStateForUser(a_params.UserGuid, a_params.ContactGuids, a_dateTime, a_params);
        }

        private void SetRefreshStateForAll(HashSet<ATGuid> a_accesorUsers, DateTime a_dateTime, ATOnEmptyUserCacheParams a_params)
        {
            HashSet<Client> clients = GetClientRefreshStateForAllList(a_accesorUsers);
            RaiseSecurityChangedEvent(clients, a_dateTime, a_params);
        }

        private void SetRefreshStateForUser(ATGuid a_observedUser, HashSet<ATGuid> a_accesorUsers, DateTime a_dateTime, ATOnEmptyUserCacheParams a_params)
        {
            // Collect, then raise: the set is built under the read lock and the callbacks run
            // afterwards, so a callback can create or clean up clients. Entering the write lock
            // while still holding the read lock would throw under the lock's default no-recursion
            // policy.
            HashSet<Client> clients = GetClientRefreshStateForUserList(a_observedUser, a_accesorUsers);
            RaiseSecurityChangedEvent(clients, a_dateTime, a_params);
        }

        private HashSet<Client> GetClientRefreshStateForAllList(HashSet<ATGuid> a_accesorUsers)
        {
            HashSet<Client> result = new HashSet<Client>();
            // Null or empty accessors turn filtering off.
            bool shouldAlwaysAddClient = a_accesorUsers == null || a_accesorUsers.Count == 0;
            m_lock.EnterReadLock();
            try
            {
                foreach (HashSet<Client> clients in m_observedUserClients.Values)
                {
                    CheckClientsAndAdd(clients, a_accesorUsers, shouldAlwaysAddClient, result);
                }
            }
            finally
            {
                m_lock.ExitReadLock();
            }

            return result;
        }

        private HashSet<Client> GetClientRefreshStateForUserList(ATGuid a_observedUser, HashSet<ATGuid> a_accesorUsers)
        {
            HashSet<Client> result = new HashSet<Client>();
            m_lock.EnterReadLock();
            try
            {
                HashSet<Client> clientsToCheck;
                // A user nobody observes yields an empty set, so nothing is raised.
                if (m_observedUserClients.TryGetValue(a_observedUser, out clientsToCheck))
                {
                    bool shouldAlwaysAddClient = a_accesorUsers == null || a_accesorUsers.Count == 0;

                    CheckClientsAndAdd(clientsToCheck, a_accesorUsers, shouldAlwaysAddClient, result);
                }
            }
            finally
            {
                m_lock.ExitReadLock();
            }

            return result;
        }

        /// <summary>
        /// Adds every client when filtering is off, otherwise only clients that share at least one
        /// id with the requested accessors. Example: a client with accessors {A, B} matches
        /// requested {B, C} but not {C}; a client with no accessors never matches a non-empty
        /// request. Must run under the read lock, because it enumerates each client's Accessors,
        /// which AddAccessUser and RemoveAccessUser change under the write lock.
        /// </summary>
        private void CheckClientsAndAdd(IEnumerable<Client> a_clientsToCheck, HashSet<ATGuid> a_accesorUsers, bool a_shouldAlwaysAddClient, HashSet<Client> a_result)
        {
            foreach (Client client in a_clientsToCheck)
            {
                if (a_shouldAlwaysAddClient)
                {
                    a_result.Add(client);
                    continue;
                }

                HashSet<ATGuid> registeredAccesors = client.Accessors;
                if (a_accesorUsers.Overlaps(registeredAccesors))
                {
                    a_result.Add(client);
                }
            }
        }

        private void RaiseSecurityChangedEvent(IEnumerable<Client> a_clients, DateTime a_dateTime, ATOnEmptyUserCacheParams a_params)
        {
            // Each Client.Raise call catches its own callback's exception, so one failing
            // subscriber does not stop the loop.
            foreach (Client client in a_clients)
            {
                client.RaiseSecurityChangedEvent(a_dateTime, a_params);
            }
        }

        private void RaiseGroupPrivilegeChangedEvent(IEnumerable<Client> a_clients, DateTime a_dateTime)
        {
            foreach (Client client in a_clients)
            {
                client.RaisePrivilegeChangedEvent(a_dateTime);
            }
        }

        /// <summary>
        /// The returned client is already registered, and the distributor keeps a reference to it
        /// until its CleanUp is called.
        /// </summary>
        public ISecurityManagerEventClient CreateEventClient(ATGuid a_observedUser, ATDelegateOnSecurityChanged a_securityChanged, ATDelegateOnGroupPrivilegeChanged a_privilegeChanged)
        {
            return new Client(a_observedUser, a_securityChanged, a_privilegeChanged, this);
        }

        private void AddClient(Client a_client, ATGuid a_observedUserGuid)
        {
            m_lock.EnterWriteLock();
            try
            {
                HashSet<Client> allRegisteredClients;
                // The first client for a user creates that user's set.
                if (!m_observedUserClients.TryGetValue(a_observedUserGuid, out allRegisteredClients))
                {
                    allRegisteredClients = new HashSet<Client>();
                    m_observedUserClients.Add(a_observedUserGuid, allRegisteredClients);
                }
                allRegisteredClients.Add(a_client);
            }
            finally
            {
                m_lock.ExitWriteLock();
            }
        }

        private void RemoveClient(Client a_client, ATGuid a_observedUserGuid)
        {
            m_lock.EnterWriteLock();
            try
            {
                HashSet<Client> allRegisteredClients;
                if (m_observedUserClients.TryGetValue(a_observedUserGuid, out allRegisteredClients))
                {
                    allRegisteredClients.Remove(a_client);
                    // Removes the key once the last client leaves, so later lookups for that user
                    // find nothing.
                    if (allRegisteredClients.Count == 0)
                        m_observedUserClients.Remove(a_observedUserGuid);
                }
            }
            finally
            {
                m_lock.ExitWriteLock();
            }
        }

        private void AddAccessUser(Client a_client, ATGuid a_accessUserGuid)
        {
            // The write lock is taken although only one client's set changes, because
            // CheckClientsAndAdd reads that set under the read lock.
            m_lock.EnterWriteLock();
            try
            {
                a_client.Accessors.Add(a_accessUserGuid);
            }
            finally
            {
                m_lock.ExitWriteLock();
            }
        }

        private void RemoveAccessUser(Client a_client, ATGuid a_accessUserGuid)
        {
            m_lock.EnterWriteLock();
            try
            {
                a_client.Accessors.Remove(a_accessUserGuid);
            }
            finally
            {
                m_lock.ExitWriteLock();
            }
        }

        /// <summary>
        /// One subscription: an observed user, an optional accessor filter and two callbacks. It is
        /// registered with its distributor from the moment it is constructed.
        /// </summary>
        private sealed class Client : ISecurityManagerEventClient
        {
            private readonly ATDelegateOnSecurityChanged m_securityChanged;
            private readonly ATDelegateOnGroupPrivilegeChanged m_privilegeChanged;
            private readonly ATSecurityManagerEventDistributor m_securityManagerEvent;
            internal HashSet<ATGuid> Accessors { get; private set; }
            private readonly ATGuid m_observedUser;

            public Client(ATGuid a_observedUser, ATDelegateOnSecurityChanged a_securityChanged, ATDelegateOnGroupPrivilegeChanged a_privilegeChanged, ATSecurityManagerEventDistributor a_securityManagerEvent)
            {
                Accessors = new HashSet<ATGuid>();
                m_securityChanged = a_securityChanged;
                m_privilegeChanged = a_privilegeChanged;
                m_securityManagerEvent = a_securityManagerEvent;
                m_observedUser = a_observedUser;
                // Registering in the constructor means the client receives events as soon as it
                // exists, before any accessors are added; until then it matches only unfiltered
                // events.
                m_securityManagerEvent.AddClient(this, m_observedUser);
            }

            public void AddAccessUser(ATGuid a_accessUserGuid)
            {
                m_securityManagerEvent.AddAccessUser(this, a_accessUserGuid);
            }

            public void RemoveAccessUser(ATGuid a_accessUserGuid)
            {
                m_securityManagerEvent.RemoveAccessUser(this, a_accessUserGuid);
            }

            public void CleanUp()
            {
                m_securityManagerEvent.RemoveClient(this, m_observedUser);
            }

            internal void RaiseSecurityChangedEvent(DateTime a_dateTime, ATOnEmptyUserCacheParams a_params)
            {
                try
                {
                    // A callback exception is logged, not rethrown, so the distributor's loop
                    // carries on with the next client.
                    m_securityChanged(a_dateTime, a_params);
                }
                catch (Exception ex)
                {
                    SecurityLogServices.LOG_DEBUG(nameof(RaiseSecurityChangedEvent), ex.ToString());
                }
            }

            internal void RaisePrivilegeChangedEvent(DateTime a_dateTime)
            {
                try
                {
                    m_privilegeChanged(a_dateTime);
                }
                catch (Exception ex)
                {
                    SecurityLogServices.LOG_DEBUG(nameof(RaisePrivilegeChangedEvent), ex.ToString());
                }
            }
        }
    }
}
