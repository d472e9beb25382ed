/*
 * A license: its type, count, description and demo flag.
 */
namespace CALBEREL.Atlas.License
{
    public interface IATLicense
    {
        LicenseType GetLicenseType();

        int LicenseCount { get; }

        string Description { get; }

        bool IsDemo { get; }
    }
}
