/*
 * Exposes a license client's owner, product code, originating request and state, with a hook for
 * pushing state changes in.
 */
namespace CALBEREL.Atlas.License
{
	public interface IATSingleLicenseNoLeaseClient
	{
		ATGuid LicenseOwnerGuid { get; }

		int ProductCode { get; }

		void NotifyStateChange(ATSingleLicenseClient.enumLicenseState state);

		ATLicenseRequest OriginalRequest { get; }

		ATSingleLicenseClient.enumLicenseState State { get; }
	}
}
