/*
 * Holds per-branch license contingents, mapping each branch id to a product-code-to-count map with
 * a timestamp string per branch.
 */
using System.Collections.Generic;
using CALBEREL.Atlas;

namespace CALBEREL.Atlas.License
{
	public interface IATLicenseContingent
	{
		Dictionary<ATGuid, Dictionary<int, int>> Configuration { get; }

		void AddOrReplace(ATGuid branchId, string branchTimeStamp, Dictionary<int,int> productCodeToCount);

		string GetTimeStamp(ATGuid branchId);
	}
}
