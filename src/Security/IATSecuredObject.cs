/*
 * Objects with an owner and an ATACMap that can be cleared or filled with entries of right, id and
 * allowed flag. HasAccess returns a bool, while HasAccessEx returns nothing.
 */
namespace CALBEREL.Atlas.Security
{
	public interface IATSecuredObject : IATSecuredObjectSerial
	{
		bool HasAccess(string aRight, ATGuid aRoleParentGuid, bool aIsInPrivateContainer);
		void HasAccessEx(string aRight, ATGuid aRoleParentGuid, bool aIsInPrivateContainer);
	}

	public interface IATSecuredObjectSerial
	{	
		ATGuid Owner {get; set;}
		ATACMap Acm {get; set;}

		void ClearACMap();
		void AddACE(string a_right, ATGuid a_id, bool a_bAllowed);
		void InsertACE(string a_right, ATGuid a_id, bool a_bAllowed);
	}
}
