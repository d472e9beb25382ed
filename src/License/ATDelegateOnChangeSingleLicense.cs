/*
 * Callback for one license change: sender, flags and license guid.
 */
namespace CALBEREL.Atlas.License
{
    public delegate void ATDelegateOnChangeSingleLicense(
        IATLicenseStateClient a_sender,
        ATLicenseServices.LicenseChangeFlags a_flags,
        ATGuid a_licenseGuid);
}
