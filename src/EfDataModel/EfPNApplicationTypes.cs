/*
 * Application types: Unknown 0, then the values 1, 2 and 4.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    public enum EfPNApplicationTypes
    {
        Unknown = 0,
        Preview = 1,
        XPhoneMobile = 2,
        XPhoneMobileNextGen = 4,
    }
}
