/*
 * Manages role holders, which tie a role to a set of members. In the first group of methods, a
 * role holder is addressed by a user and public container pair. Members are given either as a
 * single ATUri contact or as paired sets of contact guids and SIP/XMPP address strings. Several
 * removal methods take a flag that controls the empty-user-cache notification. A second group of
 * overloads addresses a role holder through a resource container guid instead.
 */
using System.Collections.Generic;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.Role
{
	public interface IATRoleHolderManager
	{
		ATRoleHolderCollectorSerial GetRoleHolderCollector(ATGuid a_guid);

		/// <summary>
		/// Removes one contact given as an ATUri; aFireOnEmptyUserCache is passed along to control
		/// the empty-cache notification.
		/// </summary>
		void RemoveFromRoleHolder(ATGuid aUserGuid,
								  ATGuid aUserPublicContainerGuid,
								  ATGuid aRoleHolderGuid,
								  ATUri aContact,
								  bool aFireOnEmptyUserCache);

		/// <summary>
		/// Set-based removal: contacts are named both by guid and by SIP/XMPP address.
		/// </summary>
		void RemoveFromRoleHolderMultiple(ATGuid aUserGuid, ATGuid aUserPublicContainerGuid, ATGuid aRoleHolderGuid,
										  HashSet<ATGuid> aContactGuids, HashSet<string> aContactSipXmppAddresses,
										  bool aFireOnEmptyUserCache);
		
		/// <summary>
		/// Clears every member of the role holder, with no contact arguments.
		/// </summary>
		void RemoveFromRoleHolderAll(ATGuid aUserGuid,
			ATGuid aUserPublicContainerGuid,
			ATGuid aRoleHolderGuid,
			bool aFireOnEmptyUserCache);
		
		void CreateRoleHolder(ATGuid aUserGuid,
							  ATGuid aUserPublicContainerGuid,
							  ATGuid aRoleHolderGuid,
							  string aRoleHolderName,
							  ATGuid aRoleGuid,
							  ATUri aContact);
		void CreateRoleHolder(ATGuid aUserGuid, ATGuid aUserPublicContainerGuid, ATGuid aRoleHolderGuid,
							  string aRoleHolderName, ATGuid aRoleGuid,
							  HashSet<ATGuid> aContactGuids, HashSet<string> aContactSipXmppAddresses);
		/// <summary>
		/// Takes two role holder and role pairs, one for an assistant and one for a team member.
		/// </summary>
		void UpdateRoleInRoleHolder(ATGuid aUserGuid,
			ATGuid aUserPublicContainerGuid,
			ATGuid aRoleHolderAssistant,
			ATGuid aRoleAssistant,
			ATGuid aRoleHolderTeamMember,
			ATGuid aRoleTeamMember);

		//aUserPublicContainerGuid=ATGuid.Empty, aUserGuid muss richtiger User sein
		void FireOnEmptyUserCache(ATGuid aUserGuid, ATGuid aUserPublicContainerGuid, ATGuid aContactGuid);

		/// <summary>
		/// Adding members has the same two shapes as creating a role holder: a single ATUri, or
		/// guid and address sets.
		/// </summary>
		void AddToRoleHolder(ATGuid aUserGuid, ATGuid aUserPublicContainerGuid, ATGuid aRoleHolderGuid, ATUri aContact);
		void AddToRoleHolder(ATGuid aUserGuid, ATGuid aUserPublicContainerGuid, ATGuid aRoleHolderGuid,
							 HashSet<ATGuid> aContactGuids, HashSet<string> aContactSipXmppAddresses);

		/// <summary>
		/// Container-based variant, where members come as an ATSearchListGuid of holder guids.
		/// </summary>
		void CreateRoleHolder(ATGuid aResContainerGuid, ATGuid aRoleHolderGuid, string aRoleHolderName, ATGuid aRoleGuid, ATSearchListGuid aHolderGuids);
		void AddToRoleHolder(ATGuid aResContainerGuid, ATGuid aRoleHolderGuid, ATGuid aGuid);
		/// <summary>
		/// Membership can be tested by guid or by SIP/XMPP address string.
		/// </summary>
		bool RoleHolderContains(ATGuid aRoleHolderGuid, ATGuid aGuid);
		bool RoleHolderContains(ATGuid aRoleHolderGuid, string aSipXmppAddress);

		void RemoveFromRoleHolder(ATGuid aResContainerGuid, ATGuid aRoleHolderGuid, ATGuid aGuid,
								  bool aFireOnEmptyUserCache);

		/// <summary>
		/// Sets and reads the single role bound to a role holder within a resource container.
		/// </summary>
		void SetRoleInRoleHolder(ATGuid aResContainerGuid, ATGuid aRoleHolderGuid, ATGuid aRoleGuid);
		ATGuid GetRoleOfRoleHolder(ATGuid aResContainerGuid, ATGuid aRoleHolderGuid);
	}
}
