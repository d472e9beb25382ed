/*
 * Target platforms: Unknown 0, Android 1, iOS 2, WindowsPhone 3.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    public enum EfPNPlatforms
    {
        Unknown = 0,
        Android = 1,
        iOS = 2,
        WindowsPhone = 3,
    }
}
