/*
 * Array-returning lookups of a container's hierarchy and of the role players holding a right, plus
 * a change callback.
 */
using System;



namespace CALBEREL.Atlas.Security
{
	using Atlas.Loader;

	public interface IATSecRolePlayer
	{
		ATGuid[] GetContainerHierarchy(ATGuid a_parentGuid);
		ATGuid[] GetRolePlayer(ATGuid a_parentGuid, string a_right);	
	}

   public interface IATSecRolePlayerEvents
	{
		void OnChange(DateTime a_dt);
	}
}
