/*
 * Constant health client names. Each value equals its constant's name.
 */
namespace CALBEREL.Atlas.HealthManagement
{
    public static class ATHealthClientNames
    {
        public const string Journal = "Journal";
        public const string VDir = "VDir";
        public const string IM = "IM";
        public const string UserManager = "UserManager";
        public const string UserServices = "UserServices";
    }
}
