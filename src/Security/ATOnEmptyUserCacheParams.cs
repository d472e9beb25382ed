using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Security
{
    /// <summary>
    /// The parameters that are used on Empty Cache Event to identify what are we supposed to delete from the cache
    /// </summary>
    [SerializableAttribute()]
    public class ATOnEmptyUserCacheParams
    {
        /// <summary>
        /// The users that we need to delete from the security cache
        /// </summary>
        public ATGuid UserGuid { get; set; }

        /// <summary>
        /// Empty cache was caused by change of an user's contact list
        /// Guids of those whose contact status was added: Clear security cache entries of all these contact's owners
        /// </summary>
        public HashSet<ATGuid> ContactGuids { get; set; }

        /// <summary>
        /// Empty cache was caused by change of an user's contact list
        /// SIP/XMPP Addresses of those whose contact status was added: Clear security cache entries of all these contact's owners
        /// </summary>
        public HashSet<string> ContactSipXmppAddresses { get; set; }

        /// <summary>
        /// That is the User's container that must be cleared too from the seccache
        /// because it's content was changed
        /// </summary>
        public ATGuid UserPublicContainerGuid { get; set; }

        /// <summary>
        /// How the users relationship changed (removed/changed)
        /// </summary>
        [Flags]
        public enum UserRelationshipChanges
        {
            /// <summary>
            /// The users relationship has changed
            /// </summary>
            Changed = 0x01,

            /// <summary>
            /// The users relationship has been deleted
            /// </summary>
            Removed = 0x02,

            /// <summary>
            /// The user was VIP and is no longer VIP or vice versa
            /// </summary>
            Vip = 0x04
        }

        /// <summary>
        /// How the users relationship changed.
        /// </summary>
        public UserRelationshipChanges RelationshipChanges { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aRelationshipChanges">The relationships that have changed</param>
        /// <param name="aUserGuid">The user that has to be deleted from caches</param>
        /// <param name="aUserPublicContainerGuid">The user's public cointainer that has to be deleted</param>
        /// <param name="aContactGuids">List of contacts that should be removed</param>
        /// <param name="aContactSipXmppAddresses">List of sip/xmpp addresses of those contacts that should be removed</param>
        public ATOnEmptyUserCacheParams(UserRelationshipChanges aRelationshipChanges, ATGuid aUserGuid, ATGuid aUserPublicContainerGuid, HashSet<ATGuid> aContactGuids, HashSet<string> aContactSipXmppAddresses)
        {
            // The sets are stored as passed, not copied, so the caller and this object share the
            // same set instances, and a null set stays null.
            RelationshipChanges = aRelationshipChanges;
            UserGuid = aUserGuid;
            UserPublicContainerGuid = aUserPublicContainerGuid;
            ContactGuids = aContactGuids;
            ContactSipXmppAddresses = aContactSipXmppAddresses;
        }

        /// <summary>
        /// This constructor should usually be called when relationship changes.
        /// ChangedContact is the one that has been added to the relationship and so the
        /// user's cache has to be cleared to reflect the newest changes.
        /// </summary>
        /// <param name="aRelationshipChanges">The relationships that has changed</param>
        /// <param name="aUserGuid">The user that must be cleared from cache</param>
        /// <param name="aUserPublicContainerGuid">The user's public container that must be cleared from cache</param>
        /// <param name="aContactGuid">Contact guid</param>
        /// <param name="aContactSipXmppAddress">Contact sip/xmpp address</param>
        public ATOnEmptyUserCacheParams(UserRelationshipChanges aRelationshipChanges, ATGuid aUserGuid, ATGuid aUserPublicContainerGuid, ATGuid aContactGuid, string aContactSipXmppAddress)
        {
            // RelationshipChanges may hold combined flags, e.g. Changed | Vip gives 0x05.
            RelationshipChanges = aRelationshipChanges;
            UserGuid = aUserGuid;
            UserPublicContainerGuid = aUserPublicContainerGuid;
            // Unlike the other constructor, this one always creates both sets, so ContactGuids and
            // ContactSipXmppAddresses are never null here, only possibly empty.
            ContactGuids = new HashSet<ATGuid>();
            // An empty guid is left out, so a call without a contact yields an empty set rather
            // than a set holding the empty guid.
            if (!aContactGuid.IsEmptyGuid)
                ContactGuids.Add(aContactGuid);
            ContactSipXmppAddresses = new HashSet<string>();
            // A null or empty address is left out for the same reason.
            if (!string.IsNullOrEmpty(aContactSipXmppAddress))
                ContactSipXmppAddresses.Add(aContactSipXmppAddress);
        }
    } // ATOnEmptyUserCacheParams
} // namespace CALBEREL.Atlas.Security
