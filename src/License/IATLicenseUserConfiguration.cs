/*
 * Request and Release name product codes for one user in one branch, together with that user's
 * timestamp. CommitRequestAndRelease and CancelRequestAndRelease take no arguments, so whatever
 * they settle must come from earlier calls on the same object.
 */
using System.Collections.Generic;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Registry;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.License
{
	/// <summary>
	/// Interface zum requesten und releasen von Lizenzen für einen User.
	/// </summary>
	public interface IATLicenseUserConfiguration
	{
		void Request(List<int> productCodes, ATGuid branchId, ATGuid userId, string userTimestamp);

		void Release(List<int> productCodes, ATGuid branchId, ATGuid userId, string userTimestamp);

		void CommitRequestAndRelease();

		void CancelRequestAndRelease();

		void ReleaseAll(ATGuid aBranchId, ATGuid aUserId, string aUserTimestamp);

        List<int> GetProductCodes(ATGuid aBranchId, ATGuid aUserId);
    }
}
