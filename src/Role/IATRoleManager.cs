/*
 * Manages roles held as ATRoleSerial objects under parent guids. Roles can be created, fetched,
 * saved, deleted, moved and duplicated, and batch forms take ArrayLists of ids. Rights are added
 * to or removed from a role as strings. RoleHolderUpdate writes a role holder's name, display
 * name, description and holder list. The Diagnostic methods expose and check the internal maps
 * from guid to role, guid to role holder, parent guid to role holder collector, and Dn string to
 * collector.
 */
using System.Collections;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.Role
{
	public interface IATRoleManager
	{	
		void RoleDelete (ATGuid aGuid);
		ATGuid RoleCreate(ATGuid aParentGuid, ATRoleSerial aRole);
		void RoleAddRight(ATGuid aGuid, string aRight);
		/// <summary>
		/// Removing a right takes the empty-user-cache flag; adding one does not.
		/// </summary>
		void RoleRemoveRight(ATGuid aGuid, string aRight, bool aFireOnEmptyUserCache);
		ATRoleSerial RoleGet(ATGuid a_id);
		ArrayList RoleGetAll( ArrayList a_ids );
		void RoleSave(ATRoleSerial a_role, bool a_bForce);
		bool RoleDeleteAll(ArrayList a_ids);
		/// <summary>
		/// Single and batch moves both return an int.
		/// </summary>
		int RoleMove(ATGuid a_newParentGuid, ATGuid a_id);
		int RoleMoveAll(ATGuid a_newParentGuid, ArrayList a_ids);
		ATRoleSerial RoleGetNew(ATGuid a_newParentGuid, string a_name, string a_description);
		ATRoleSerial RoleGetDuplicate(ATGuid a_newParentGuid, ATGuid a_id);
		void RoleWellknownUpdate(ATWellknownRoleAttribute a_attr);

		void RoleHolderUpdate(ATGuid a_parentGuid, ATGuid a_roleGuid,
							  string a_name, string a_dispNameStr,
							  string a_description, ATSearchListGuid a_holderGuids);
		void RoleHolderWellknownUpdate (ATWellknownRoleHolderAttribute a_attr);

		void FireOnEmptyUserCache(ATOnEmptyUserCacheParams a_params);

		string Diagnostic_RoleHolderCheck(bool a_bTrace, bool a_bShortTrace);
		/// <summary>
		/// Passing the maps by ref lets the callee replace the caller's map references.
		/// </summary>
		void Diagnostic_GetInternalMaps(ref ATMapGuidToObject a_mapRole, ref ATMapGuidToObject a_mapRoleHolder,
			ref ATMapGuidToObject a_mapParentGuid2RoleHolderCollector, ref ATMapStringToObject a_mapDn2RoleHolderCollector);
		void Diagnostic_Check( ref ATMapGuidToObject a_mapRole, ref ATMapGuidToObject a_mapRoleHolder,
			ref ATMapGuidToObject a_mapParentGuid2RoleHolderCollector, ref ATMapStringToObject a_mapDn2RoleHolderCollector);
	}
}
