/*
 * Serves the resource explorer user contract from a single shared instance. It reports the locale
 * of the current client identity and whether that client's user GUID belongs to an administrator.
 * The administrator manager is fetched from the loader on first need and kept in a static field.
 * IsAdmin answers false when no manager is available or the check throws, and it logs the
 * exception through ATVisualLog.Wcf.
 */
using System;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.User;
using CALBEREL.Atlas.Security;
using CALBEREL.Atlas.Visualization.Wcf.Contracts;

namespace CALBEREL.Atlas.Visualization.Wcf
{
    /// <summary>
    /// Wcf Adapter für die Wcf-Communication-Plattform auf der Basis von
    /// WCF.WCF
    /// </summary>
    public class ATVisualResourceExplorerUserWcf : IATVisualResourceExplorerUserContract
    {
        #region private fields

        /// <summary>
        /// Stays null as long as the loader returns nothing usable, so each access retries the
        /// lookup until it succeeds.
        /// </summary>
        private static IATAdministratorManager administratorManager = null;
        private static object administratorManagerLock = new object();
        private static readonly ATVisualResourceExplorerUserWcf instance;

        #endregion

        #region ctor/dtor

        /// <summary>
        /// Statischer Konstruktor
        /// </summary>
        static ATVisualResourceExplorerUserWcf()
        {
            instance = new ATVisualResourceExplorerUserWcf();
        }

        private ATVisualResourceExplorerUserWcf()
        {            
        }

        #endregion

        #region public properties
        /// <summary>
        /// Manager für Anmeldungen
        /// </summary>
        private static IATAdministratorManager AdministratorManager
        {
            get
            {
                // Only one thread at a time runs the lookup, and once it has succeeded, later
                // calls reuse the stored manager.
                lock (administratorManagerLock)
                {
                    if (administratorManager == null)
                    {
                        // The "as" cast gives null if the object does not implement the interface,
                        // which leaves the field null for the next attempt.
                        administratorManager = ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameUserManager) as IATAdministratorManager;
                    }
                }
                return administratorManager;
            }
        }

        /// <summary>
        /// Der aktuelle Service
        /// </summary>
        public static ATVisualResourceExplorerUserWcf Instance
        {
            get { return instance; }
        }

        #endregion

        #region IATVisualResourceExplorerUserContract Members

        /// <summary>
        /// holt die UserSprache
        /// </summary>
        /// <returns></returns>
        public string GetUserLanguage()
        {
            return ATAuthenticationServices.ClientIdentity.Locale;
        }

        /// <summary>
        /// Returns false in three cases: no manager is available, the manager denies admin rights,
        /// or any exception occurs, which is logged with the client's user GUID.
        /// </summary>
        public bool IsAdmin()
        {
            try
            {
                IATAdministratorManager administratorManager = null;
                if ((administratorManager = AdministratorManager) != null)
                {
                    return administratorManager.IsAdmin(ATAuthenticationServices.ClientIdentity.UserGuid);
                }
            }
            catch (Exception e)
            {
                ATVisualLog.Wcf.LOG_ERROR(String.Format("CALBEREL.Atlas.Visualization.Wcf.ATVisualResourceExplorerUserWcf.IsAdmin({0})", ATAuthenticationServices.ClientIdentity.UserGuid), e);
            }
            return false;
        }

        #endregion
    }
}
