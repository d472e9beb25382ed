using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.User
{
    /// <summary>
    /// Relationships are keyed by the owner's guid and the contact's ATUri. The exceptions are
    /// RelationshipUserGetContactV5, RelationshipUserGetContactInRoleHolder and the default role
    /// parent lookups, which take the contact's guid. RelationshipUserGetContactV6 returns a Tuple
    /// read as Item1 to Item3. Its summary names the first item as the requested relationship and
    /// the list as the rest, and the bool is unnamed. RelationshipUserResetToDefault reports which
    /// users are done through a callback rather than a return value, like UserResetPassword. The
    /// two RelationshipUserChangeRights overloads differ in form: one takes two fixed deny flags,
    /// the other takes named rights to deny and to set back to default.
    /// </summary>
    public interface IATUserRelationshipManager
    {
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Adds a definition between two users to create a relation.
        /// </summary>
        /// <param name="aUserGuid">The system if of user A.</param>
        /// <param name="aRelationship">The parameters that define the user relationship.</param>
        /// <param name="aContact">The username B.</param>
        void RelationshipUserAddContact(ATGuid aUserGuid, ATUserRelationshipType aRelationship, ATUri aContact);
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Adds definitions between two users to create a relation.
        /// </summary>
        /// <param name="aUserGuid">The system if of user A.</param>
        /// <param name="aRelationship">The parameters that define the user relationship.</param>
        /// <param name="aContacts">The usernames B.</param>
        void RelationshipUserAddContacts(ATGuid aUserGuid, ATUserRelationshipType aRelationship, HashSet<ATUri> aContacts);
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Removes the user relationship between two users.
        /// </summary>
        /// <param name="aUserGuid">The system if of user A.</param>
        /// <param name="aContact">The username B.</param>
        void RelationshipUserRemoveContact(ATGuid aUserGuid, ATUri aContact);
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Removes the user relationships for a given user.
        /// </summary>
        /// <param name="aUserGuid">The system if of user A.</param>
        /// <param name="aContacts">The username B.</param>
        void RelationshipUserRemoveContacts(ATGuid aUserGuid, HashSet<ATUri> aContacts);
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Retrieves the user relationship between two users.
        /// </summary>
        /// <param name="aUserGuid">The system if of user A.</param>
        /// <param name="aContactGuid">The username B.</param>
        /// <returns></returns>
        ATUserRelationshipType RelationshipUserGetContactV5(ATGuid aUserGuid, ATGuid aContactGuid);

        /// <summary>
        /// Gets a specific relationship between two users and the rest in the prototype for v5 compatibility handling
        /// </summary>
        /// <param name="aUserGuid">The system id, belongs to aContactXmppAddress</param>
        /// <param name="aContact">The contact username</param>
        /// <returns></returns>
        Tuple<ATUserRelationshipType, List<ATUserRelationshipType>, bool> RelationshipUserGetContactV6(ATGuid aUserGuid, ATUri aContact);

        /// <summary>
        /// Returns true when a contact is blocked
        /// </summary>
        /// <param name="aUserGuid">The user who is in the contact list</param>
        /// <param name="aContact">The contact of which we look for the blocking</param>
        /// <returns>blocked or not</returns>
        bool RelationshipIsContactBlocked(ATGuid aUserGuid, ATUri aContact);

        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Checks if a certain user account has access to the contact.</summary>
        /// <param name="aUserGuid">The system if of user A.</param>
        /// <param name="aContactGuid">The username B.</param>
        /// <returns></returns>
        bool RelationshipUserGetContactInRoleHolder(ATGuid aUserGuid, ATGuid aContactGuid);
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Checks for the default role parent id of two users in a relation.
        /// </summary>
        /// <param name="aUserGuid">The system if of user A.</param>
        /// <returns></returns>
        bool RelationshipUserGetDefaultRoleParentGuid(ATGuid aUserGuid, out ATGuid aDefaultRelationshipRoleParent, out bool aVip);
        /// <summary>
        /// Adds the contact's guid. The remarks on the V6 variant say aVip does not depend on the
        /// contact side, so the single-guid overload above is enough when only aVip is needed.
        /// </summary>
        bool RelationshipUserGetDefaultRoleParentGuid(ATGuid aUserGuid, ATGuid aContactGuid, out ATGuid aDefaultRelationshipRoleParent, out bool aVip);
        /// <summary>
        /// Checks for the default role parent id of two users in a relation and gets all values that are related to
        /// relationships.
        /// </summary>
        /// <remarks>Don't use aContactGuid, when searched parameters are not related to the contact side (for instance aVip and
        /// aRelationshipMode)</remarks>
        /// <param name="aUserGuid">The system id of the user</param>
        /// <param name="aContactGuid">The system id of the contact</param>
        /// <param name="aDefaultRelationshipRoleParent">The default role parent</param>
        /// <param name="aVip">VIP</param>
        /// <param name="aIsContactInRoleHolder">Inside role holder</param>
        /// <param name="aRelationshipMode">Checks if a user is in combination mode exclusive, additive or >if it is isolated</param>
        /// <param name="aIsContactBlocked">Check if a user is blocked</param>
        /// <returns>Success</returns>
        bool RelationshipUserGetDefaultRoleParentGuidV6(ATGuid aUserGuid, ATGuid aContactGuid, string aContactXmppAddress, out ATGuid aDefaultRelationshipRoleParent, out bool aVip, out bool aIsContactInRoleHolder, out ATUserRelationshipMode aRelationshipMode, out bool aIsContactBlocked);

        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Removes access to a certain user account for users that have such relation.
        /// </summary>
        /// <param name="aUserGuid">The system if of user A.</param>
        void RelationshipUserChangeRights(ATGuid aUserGuid, bool aDenyShowPicture, bool aDenyShowLocation);
        /// <summary>
        /// Removes access to a certain user account for users that have such relation.
        /// </summary>
        /// <param name="aUserGuid">The system if of user A.</param>
        /// <param name="aDeniedRights">The rights to deny.</param>
        /// <param name="aSetToDefault">The rights to set to default.</param>
        void RelationshipUserChangeRights(ATGuid aUserGuid, List<string> aDeniedRights, List<string> aSetToDefault);
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Update contact list for selected user accounts for soft delete. This function should become
        /// obsolete when mysql/oracle could handle the code in ue_atlasUser.soft_populateCommunicationData.
        /// </summary>
        /// <param name="aUserGuids">All user guids that will </param>
        void RelationshipUserUpdateContacts(List<ATGuid> aUserGuids);
        /// <summary>
        /// Single-user form of the list overload above, which takes many guids in one call.
        /// </summary>
        void RelationshipUserUpdateContacts(ATGuid aUserGuid);
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Reset the user realtionship association for the specified user accounts to the automatically given ones.
        /// </summary>
        /// <param name="aUserGuids">The guids of the users which </param>
        void RelationshipUserResetToDefault(List<ATGuid> aUserGuids, Action<IEnumerable<ATGuid>> aUserGuidsDone);
    }
}
