/*
 * Server-side license operations: a liveness check, lease renewal and reset keyed by
 * single-license or client id, and release of expired leases. Factory methods turn request objects
 * into single, multiple or feature license clients, and lookups map features to the product codes
 * they require.
 */
using System.Collections;
using System.Collections.Generic;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Connection;
using System.ServiceModel;

namespace CALBEREL.Atlas.License
{
	/// <summary>
	/// Summary description for IATLicenseServer.
	/// </summary>
	public interface IATLicenseServer2
	{
		bool IsAlive();

		bool RenewLicense(ATGuid singleLicenseId);
		
		void ResetAllLicenseLeaseTimeForClient(ATGuid clientId);
		
        void ResetLicenseLeaseTime(ATGuid singleLicenseId);

        void ReleaseAllExpiredLeasedLicenses();

		bool IsLicenseInstalled(int productCode);

		ATSingleLicenseClient CreateSingleLicenseClient(ATLicenseRequest request);
		ATMultibleLicenseClient CreateMultipleLicenseClient(ATLicenseRequestMultipleLicenses request);

		ATLicenseFeatureClient CreateFeatureClient(ATLicenseFeatureRequest request);

		IEnumerable<ATProductCode> GetRequiredProductsForFeature(ATFeature feature);

		/// <summary>
		/// Batch form of GetRequiredProductsForFeature, returning the required product codes keyed
		/// by feature.
		/// </summary>
		Dictionary<ATFeature, List<ATProductCode>> GetRequiredProductsForFeatures(
			IEnumerable<ATFeature> features);

		void Close();
	}
}
