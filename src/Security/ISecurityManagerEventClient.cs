/*
 * Takes access user guids to add or remove, plus a CleanUp call.
 */
namespace CALBEREL.Atlas.Security
{
	public interface ISecurityManagerEventClient
	{
		void AddAccessUser(ATGuid a_accessUserGuid);
		void RemoveAccessUser(ATGuid a_accessUserGuid);
		void CleanUp();
	}
}
