/*
 * Callback for license changes, with flags and a collection of single license guids.
 */
namespace CALBEREL.Atlas.License
{
    public delegate void ATDelegateOnChangeMultibleLicense(
        ATLicenseServices.LicenseChangeFlags a_flags,
        ATGuidCollection a_singleLicenses);
}
