/*
 * Service-level handling of user licenses: allocation and release requests arrive as two lists in
 * one call. Lookups per branch and user return product codes, license problems keyed by product
 * code, and features.
 */
using CALBEREL.Atlas.Registry;
using CALBEREL.Atlas.Security;
using System.Collections.Generic;
using CALBEREL.Atlas.User;

namespace CALBEREL.Atlas.License
{
	public interface IATLicenseUserConfigurationService
	{
		void ProcessLicenseRequests(List<ATLicenseUserConfigRequestData> allocateRequests,
									List<ATLicenseUserConfigRequestData> releaseRequests);
		void ReleaseAllLicenses(ATGuid branchId, ATGuid userId, string licenceTimestamp);

		List<int> GetProductCodes(ATGuid branchId, ATGuid userId);

		Dictionary<int, ATLicenseContingentInfoProductState> GetLicenseProblemsFromUser(ATGuid branchId, ATGuid userId);

		List<ATFeature> GetFeatures(ATGuid branchId, ATGuid userId);
		/// <summary>
		/// Maps a single feature to its product code.
		/// </summary>
		ATProductCode GetProductCode(ATFeature feature);
	}
}
