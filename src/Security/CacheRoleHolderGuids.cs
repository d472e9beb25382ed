using System;
using System.Collections.Generic;
using System.Threading;
using CALBEREL.Atlas;

namespace CALBEREL.Atlas.Security
{
    /// <summary>
    /// A generic cache mechanism to store ATSearchList of a specific object for a specific right.
    /// </summary>
    class CacheRoleHolderGuids
    {

        #region internal methods

        /// <summary>
        /// Clears the entire cache.
        /// </summary>
        internal void Clear()
        {
            // All readers are blocked while the whole cache is dropped, so no Get sees a partly
            // cleared table.
            m_writerLock.EnterWriteLock();
            try
            {
                m_cache.Clear();
                return;
            }
            finally
            {
                m_writerLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Drops every cached right for the user and for the user's public container when the
        /// change flags mark a VIP, changed or removed relationship; other flags leave the cache
        /// untouched.
        /// </summary>
        internal void Clear ( ATOnEmptyUserCacheParams aParams )
        {
            m_writerLock.EnterWriteLock();
            try
            {
                // The VIP case and the changed/removed case remove the same two keys; Remove on a
                // missing key does nothing, so running both is harmless.
                if (aParams.RelationshipChanges.HasFlag(ATOnEmptyUserCacheParams.UserRelationshipChanges.Vip))
                {
                    m_cache.Remove(aParams.UserGuid);
                    m_cache.Remove(aParams.UserPublicContainerGuid);
                }

                if (aParams.RelationshipChanges.HasFlag(ATOnEmptyUserCacheParams.UserRelationshipChanges.Changed)
                    || aParams.RelationshipChanges.HasFlag(ATOnEmptyUserCacheParams.UserRelationshipChanges.Removed))
                {
                    m_cache.Remove(aParams.UserGuid);
                    m_cache.Remove(aParams.UserPublicContainerGuid);
                }
            }
            finally
            {
                m_writerLock.ExitWriteLock();
            }
        }


        /// <summary>
        /// Gets the value stored for the specified object and right.
        /// </summary>
        /// <param name="a_parentGuid">The Guid of the object.</param>
        /// <param name="a_right">The right.</param>
        /// <param name="a_list">Upon return, contains the stored list, if any.</param>
        /// <returns>true if a value is stored for the specified object and right.</returns>
        internal bool Get(ATGuid a_parentGuid, string a_right, ref ATSearchListGuid a_list)
        {
            // An empty right name is rejected just like null, because empty is never a valid key
            // here.
            if (string.IsNullOrEmpty(a_right))
                throw new System.ArgumentNullException();

            // The out value is reset first so every false return leaves the caller with null.
            a_list = null;

            // A read lock lets many Get calls run in parallel while Set and Clear wait.
            m_writerLock.EnterReadLock();
            try
            {
                Dictionary<string, ATSearchListGuid> rightsList;
                if (!m_cache.TryGetValue(a_parentGuid, out rightsList))
                    return false;
                // An entry stored under a Guid may hold a null inner table; it is treated as a
                // miss.
                if (rightsList == null)
                    return false;
                else
                {
                    ATSearchListGuid list;
                    if (!rightsList.TryGetValue(a_right, out list))
                    {
                        return false;
                    }
                    // The cached list object itself is returned, not a copy, so a caller that
                    // changes it changes the cache.
                    a_list = list;
                    return true;
                }
            }
            finally
            {
                m_writerLock.ExitReadLock();
            }
        }


        /// <summary>
        /// Stores the value in the cache.
        /// </summary>
        /// <param name="a_parentGuid">The Guid for whhich the value should be stored.</param>
        /// <param name="a_right">The right for which the value should be stored.</param>
        /// <param name="a_list">The value to store.</param>
        internal void Set(ATGuid a_parentGuid, string a_right, ATSearchListGuid a_list)
        {
            if (string.IsNullOrEmpty(a_right))
                throw new System.ArgumentNullException();

            // Only the outer lookup and inner write run under the lock; a_list may be null and is
            // stored as given.
            m_writerLock.EnterWriteLock();
            try
            {
                Dictionary<string, ATSearchListGuid> rightsList;
                // An existing inner table for the Guid keeps its other rights; only this right is
                // overwritten.
                if (m_cache.TryGetValue(a_parentGuid, out rightsList))
                    rightsList[a_right] = a_list;
                else
                {
                    rightsList = new Dictionary<string, ATSearchListGuid>();
                    rightsList[a_right] = a_list;
                    m_cache[a_parentGuid] = rightsList;
                }
            }
            finally
            {
                m_writerLock.ExitWriteLock();
            }
        }

        #endregion

        #region private member variables

        /// <summary>
        /// The actual cache.
        /// </summary>
        internal Dictionary<ATGuid, Dictionary<string, ATSearchListGuid>> m_cache = new Dictionary<ATGuid, Dictionary<string, ATSearchListGuid>>();

        /// <summary>
        /// ReaderWriterLockSlim for thread synchronization.
        /// </summary>
        ReaderWriterLockSlim m_writerLock = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);


        #endregion

    }
}
