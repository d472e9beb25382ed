/*
 * Declares the empty-cache and security-changed delegates, and a role-holder lookup by container
 * and right. GetRoleHolderGuids and GetRoleHolderSipXmppAddresses return matching role holders as
 * guids or as address strings. The ref booleans for user and owner role holder inheritance go in
 * with the call, and the callee may change them. a_firstCall marks the entry call.
 */
using CALBEREL.Atlas.Loader;
using System;
using System.Collections.Generic;
using System.Security.Principal;



namespace CALBEREL.Atlas.Security
{
	using Atlas.User;



	/// <summary>
	/// event for updating registry user client infos
	/// </summary>
	public delegate void ATDelegateOnEmptyCache(DateTime a_dt, bool a_bImmediately, ATOnEmptyUserCacheParams aParams);

	public delegate void ATDelegateOnSecurityChanged(DateTime aDt, ATOnEmptyUserCacheParams aParams);

	public interface IATSecRoleHolder : IATKeepAlive
	{
		event ATDelegateOnEmptyCache EventOnEmptyCache;
		
		ATGuidCollection GetContainerHierarchy(ATGuid a_containerGuid);
		ATSearchListGuid GetRoleHolderGuids(ATGuid a_containerGuid, string a_right, bool a_firstCall,
			ref bool a_bUserInheritanceAllowed, ref bool a_ownerRoleholderInheritanceAllowed);
		HashSet<string> GetRoleHolderSipXmppAddresses(ATGuid a_containerGuid, string a_right, bool a_firstCall,
			ref bool a_bUserInheritanceAllowed, ref bool a_ownerRoleholderInheritanceAllowed);
	}

	/// <summary>
	/// Receiver side with the same signature as ATDelegateOnEmptyCache.
	/// </summary>
	public interface IATSecRoleHolderEvents
	{
		void OnEmptyCache(DateTime a_dt, bool a_bImmediately, ATOnEmptyUserCacheParams aParams);
	}
}
