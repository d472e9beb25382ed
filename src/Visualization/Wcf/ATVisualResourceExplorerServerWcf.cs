/*
 * Provides one shared instance of the resource explorer server contract, created in the static
 * constructor. Its only operation reports whether the loader's server state is Started.
 */
using CALBEREL.Atlas;
using CALBEREL.Atlas.User;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Security;
using CALBEREL.Atlas.Visualization.Wcf.Contracts;

namespace CALBEREL.Atlas.Visualization.Wcf
{
    /// <summary>
    /// Wcf Adapter für die Wcf-Communication-Plattform auf der Basis von
    /// WCF.WCF
    /// </summary>
    public class ATVisualResourceExplorerServerWcf : IATVisualResourceExplorerServerContract
    {
        #region private fields

        private static readonly ATVisualResourceExplorerServerWcf instance;

        #endregion

        #region ctor/dtor

        /// <summary>
        /// Statischer Konstruktor
        /// </summary>
        static ATVisualResourceExplorerServerWcf()
        {
            instance = new ATVisualResourceExplorerServerWcf();
        }

        /// <summary>
        /// Private, so the static Instance is the only object of this class.
        /// </summary>
        private ATVisualResourceExplorerServerWcf()
        {
        }

        #endregion

        #region public properties

        /// <summary>
        /// Der aktuelle Service
        /// </summary>
        public static ATVisualResourceExplorerServerWcf Instance
        {
            get { return instance; }
        }

        #endregion


        #region IATVisualResourceExplorerServerContract Members



        /// <summary>
        /// Answers true only in the Started state; every other ATServerState value gives false.
        /// </summary>
        public bool IsServerStartComplete()
        {
            return ATLoaderServices.ServerState == ATServerState.Started;
        }

        #endregion
    }
}
