/*
 * Caches, per container guid, the chain of containers above it. Per container and right, it also
 * caches the role-holder guids and SIP/XMPP addresses gathered along that chain. On a miss, both
 * role-holder getters resolve the chain through GetContainerHierarchy, query ATRoleHolderLookup
 * once per container in order, and merge the answers before storing them. The Clear overloads drop
 * either everything or only the entries a user change affects.
 */
using System;
using System.Collections.Generic;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Role;

namespace CALBEREL.Atlas.Security
{
    internal class ATSecCacheModule
    {
        /// <summary>
        /// Source of container hierarchies and per-container role holders whenever a cache misses.
        /// </summary>
        private ATRoleHolderLookup m_lookup;
        private readonly CacheRoleHolderGuids m_cacheRoleHolderGuids;
        private readonly CacheRoleHolderSipXmppAddresses m_cacheRoleHolderSipXmppAddresses;
        private readonly ATMapGuidToObject m_mapHierarchy = new ATMapGuidToObject();

        internal ATSecCacheModule(ATSecurityManager a_secManager, ATRoleHolderLookup a_lookup)
        {
            m_cacheRoleHolderGuids = new CacheRoleHolderGuids();
            m_cacheRoleHolderSipXmppAddresses = new CacheRoleHolderSipXmppAddresses();
            if (a_lookup == null)
            {
                throw new ArgumentNullException();
            }
            m_lookup = a_lookup;
        }

        /// <summary>
        /// Returns the cached hierarchy or fetches it once from the lookup. A null answer is stored
        /// as an empty collection, so later calls for the same guid skip the lookup and callers get
        /// a collection with no entries.
        /// </summary>
        private ATGuidCollection GetContainerHierarchy(ATGuid a_parentGuid)
        {
            ATGuidCollection cp = m_mapHierarchy[a_parentGuid] as ATGuidCollection;
            if (cp != null)
            {
                return cp;
            }
            cp = m_lookup.GetContainerHierarchy(a_parentGuid);
            if (cp == null)
                cp = new ATGuidCollection();
            m_mapHierarchy[a_parentGuid] = cp;
            return cp;
        }


        internal HashSet<string> GetHierarchyRoleHolderSipXmppAddresses(ATGuid a_parentGuid, String a_right)
        {
            HashSet<string> sipXmppAddresses = null;
            // A hit returns the cached value without walking the hierarchy.
            bool contains = m_cacheRoleHolderSipXmppAddresses.Get(a_parentGuid, a_right, ref sipXmppAddresses);
            if (contains)
                return sipXmppAddresses;

            bool swap = true;
            // The walk starts over when indexing the hierarchy throws ArgumentOutOfRangeException,
            // which happens if the collection holds fewer items than the Count the loop checked.
            // Partial results are dropped because the set is reset at the top of each pass.
            while (swap)
            {
                swap = false;

                sipXmppAddresses = null;
                ATGuidCollection parentGuids = GetContainerHierarchy(a_parentGuid);
                if (parentGuids == null)
                {
                    m_cacheRoleHolderSipXmppAddresses.Set(a_parentGuid, a_right, null);
                    return null;
                }

                bool override_ = false;
                bool first = true;
                bool useCache = true;
                for (int i = 0; i < parentGuids.Count; i += 1)
                {
                    ATGuid parent;
                    try
                    {
                        parent = parentGuids[i];
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        swap = true;
                        break;
                    }
                    HashSet<string> guids;
                    // Only the first container's query may use the lookup's own cache. first and
                    // override_ are passed by reference so the lookup carries its state from one
                    // container to the next.
                    guids = m_lookup.GetRoleHolderSipXmppAddresses(parent, a_right, useCache, ref first, ref override_);
                    useCache = false;
                    if (guids != null)
                    {
                        if (sipXmppAddresses == null)
                            sipXmppAddresses = new HashSet<string>();
                        // Addresses from all containers are merged and duplicates collapse; the
                        // set stays null when no container returns any.
                        sipXmppAddresses.UnionWith(guids);
                    }
                }
            }

            // The outcome is stored even when it is null.
            m_cacheRoleHolderSipXmppAddresses.Set(a_parentGuid, a_right, sipXmppAddresses);
            return sipXmppAddresses;
        }

        /// <summary>
        /// Walks the hierarchy the same way as the address method, but concatenates
        /// ATSearchListGuid results with Add instead of taking a set union.
        /// </summary>
        internal ATSearchListGuid GetHierarchyRoleHolderGuids(ATGuid a_parentGuid, String a_right)
        {
            ATSearchListGuid retGuids = null;
            bool contains = m_cacheRoleHolderGuids.Get(a_parentGuid, a_right, ref retGuids);
            if (contains)
                return retGuids;

            bool swap = true;
            while (swap)
            {
                swap = false;

                retGuids = null;
                ATGuidCollection retParentGuidArray = GetContainerHierarchy(a_parentGuid);
                if (retParentGuidArray == null)
                {
                    m_cacheRoleHolderGuids.Set(a_parentGuid, a_right, null);
                    return null;
                }

                bool override_ = false;
                bool first = true;
                bool useCache = true;
                for (int i = 0; i < retParentGuidArray.Count; i += 1)
                {
                    ATGuid parent;
                    try
                    {
                        parent = retParentGuidArray[i];
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        swap = true;
                        break;
                    }
                    ATSearchListGuid guids;
                    guids = m_lookup.GetRoleHolderGuids(parent, a_right, useCache, ref first, ref override_);

                    useCache = false;
                    if (guids != null)
                    {
                        if (retGuids == null)
                            retGuids = new ATSearchListGuid();
                        retGuids.Add(guids);
                    }
                }
            }
            m_cacheRoleHolderGuids.Set(a_parentGuid, a_right, retGuids);
            return retGuids;
        }

        /// <summary>
        /// Clears the cached container hierarchies and role holders.
        /// </summary>
        internal void Clear()
        {
            m_mapHierarchy.Clear();
            m_cacheRoleHolderGuids.Clear();
            m_cacheRoleHolderSipXmppAddresses.Clear();
        }

        /// <summary>
        /// Any of the Vip, Changed or Removed flags drops the cached hierarchies of the user and of
        /// the user's public container. The role-holder caches are always passed the parameters so
        /// they can clear their own entries.
        /// </summary>
        internal void Clear(ATOnEmptyUserCacheParams aParams)
        {
            if (aParams.RelationshipChanges.HasFlag(ATOnEmptyUserCacheParams.UserRelationshipChanges.Vip))
            {
                m_mapHierarchy.Remove(aParams.UserGuid);
                m_mapHierarchy.Remove(aParams.UserPublicContainerGuid);
            }
            if (aParams.RelationshipChanges.HasFlag(ATOnEmptyUserCacheParams.UserRelationshipChanges.Changed) ||
                aParams.RelationshipChanges.HasFlag(ATOnEmptyUserCacheParams.UserRelationshipChanges.Removed))
            {
                m_mapHierarchy.Remove(aParams.UserGuid);
                m_mapHierarchy.Remove(aParams.UserPublicContainerGuid);
            }

            m_cacheRoleHolderGuids.Clear(aParams);
            m_cacheRoleHolderSipXmppAddresses.Clear(aParams);
        }

        #region DIAGNOSTIC

        /// <summary>
        /// Formats the guid list of one cache fill as CRLF-separated lines, showing a null list
        /// differently from an empty one.
        /// </summary>
        private string Diagnostic_FillCache(ATGuid a_parentGuid, String a_right, ATSearchListGuid a_retList)
        {
            String s = "";
            char ch1 = (char)13;
            char ch2 = (char)10;
            String newline = ch1.ToString() + ch2.ToString();
            s += "--- Fill cache for Guid '" + a_parentGuid.ToString() + "', right '" + a_right + "':" + newline;
            if (a_retList == null)
            {
                s += "<null>" + newline;
            }
            else if (a_retList.Count == 0)
            {
                s += "<empty>" + newline;
            }
            else
            {
                foreach (ATGuid ParentGuid in a_retList)
                {
                    s += ParentGuid.ToString() + newline;
                }
            }
            s += "--- End fill" + newline + newline;
            return s;
        }

        /// <summary>
        /// Uses the same layout as Diagnostic_FillCache, with get markers instead of fill markers.
        /// </summary>
        private string Diagnostic_GetCache(ATGuid a_parentGuid, String a_right, ATSearchListGuid a_retList)
        {
            String s = "";
            char ch1 = (char)13;
            char ch2 = (char)10;
            String newline = ch1.ToString() + ch2.ToString();
            s += "--- Get cache for Guid '" + a_parentGuid.ToString() + "', right '" + a_right + "':" + newline;
            if (a_retList == null)
            {
                s += "<null>" + newline;
            }
            else if (a_retList.Count == 0)
            {
                s += "<empty>" + newline;
            }
            else
            {
                foreach (ATGuid ParentGuid in a_retList)
                {
                    s += ParentGuid.ToString() + newline;
                }
            }
            s += "--- End get" + newline + newline;
            return s;
        }
        #endregion
    }
}
