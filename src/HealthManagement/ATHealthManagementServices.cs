/*
 * Hands out the health manager registered with the loader, caching the first successful lookup in
 * a static field.
 */
using CALBEREL.Atlas.Loader;
using System.Collections.Concurrent;

namespace CALBEREL.Atlas.HealthManagement
{
    public static class ATHealthManagementServices
    {
        private static IATHealthManager _healthManager;

        public static IATHealthManager GetHealthManager()
        {
            // Cache health manager to avoid looking it up every time.
            return _healthManager ?? (_healthManager = ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas,
                       ATLoaderServices.ObjectNameHealthManager) as IATHealthManager);
        }
    }
}
