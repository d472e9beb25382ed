using System;
using System.ComponentModel;
using CALBEREL.Atlas;
using CALBEREL.Atlas.ATCltDefines;
using CALBEREL.Atlas.Visualization;
using CALBEREL.Atlas.Visualization.Wcf.Contracts;
using CALBEREL.Atlas.Loader;

namespace CALBEREL.Atlas.Visualization.Wcf
{
    /// <summary>
    /// Wcf Adapter für die Wcf-Communication-Plattform auf der Basis von
    /// WCF.WCF
    /// </summary>
    public class ATVisualActionManagerWcf : IATVisualActionManagerContract
    {
        #region private fields

        /// <summary>
        /// The single instance is created by the static constructor, so it exists before the first
        /// call to Instance and is shared by all callers.
        /// </summary>
        private static readonly ATVisualActionManagerWcf instance;

        #endregion

        #region ctor/dtor

        /// <summary>
        /// Statischer Konstruktor
        /// </summary>
        static ATVisualActionManagerWcf()
        {
            instance = new ATVisualActionManagerWcf();
        }

        private ATVisualActionManagerWcf()
        {
        }

        #endregion

        #region public properties

        /// <summary>
        /// Der aktuelle Service
        /// </summary>
        public static ATVisualActionManagerWcf Instance
        {
            get { return instance; }
        }

        #endregion

        #region IATVisualActionManagerContract Members

        /// <summary>
        /// führt die Aktion aus
        /// </summary>
        /// <param name="actionManagerModuleID">ID Modul</param>
        /// <param name="actionManagerName">Name AM</param>
        /// <param name="containerID">ID Container</param>
        /// <param name="objectID">ID Objekt</param>
        /// <param name="objectType">Typ Objekt</param>
        /// <param name="actionID">ID Aktion</param>
        /// <param name="param">Parameter</param>
        /// <returns></returns>
        public IATVisualActionResult ExecuteAction(string actionManagerModuleID, string actionManagerName, string containerID, string objectID, string objectType, string actionID, IATVisualParamObject param)
        {
            // While the server has not finished starting, the federation module state action is
            // answered with null instead of loading its action manager; every public method here
            // applies the same gate before GetActionManager.
            if(!CanGetActionManager(actionManagerName, actionID))
                return null;

            // GetActionManager throws if the loader returns no matching object, so am is never
            // null on the next line.
            IATVisualActionManager am = GetActionManager(actionManagerModuleID, actionManagerName);
            return am.ExecuteAction(containerID, objectID, objectType, actionID, param);                        
        }

        /// <summary>
        /// holt Parameter (Struct)
        /// </summary>
        /// <param name="actionManagerModuleID">ID Modul</param>
        /// <param name="actionManagerName">Name AM</param>
        /// <param name="containerID">ID Container</param>
        /// <param name="objectID">ID Objekt</param>
        /// <param name="actionID">ID Aktion</param>
        /// <returns></returns>
        public ATVisualParamGeneric GetActionGenericParameter(string actionManagerModuleID, string actionManagerName, string containerID, string objectID, string actionID)
        {
            if(!CanGetActionManager(actionManagerName, actionID))
                return null;

            IATVisualActionManager am = GetActionManager(actionManagerModuleID, actionManagerName);
            return am.GetActionGenericParameter(containerID, objectID, actionID);                        
        }

        /// <summary>
        /// holt Infos zu einer Aktion
        /// </summary>
        /// <param name="actionManagerModuleID">ID Modul</param>
        /// <param name="actionManagerName">Name AM</param>
        /// <param name="objectID">ID Objekt</param>
        /// <param name="objectType">Typ Objekt</param>
        /// <param name="objectInfo">Info Objekt</param>
        /// <param name="actionID">ID Aktion</param>
        /// <returns></returns>
        public IATVisualActionInfo GetActionInfo(string actionManagerModuleID, string actionManagerName, string objectID, string objectType, object objectInfo, string actionID)
        {
            // Same start-up gate as in ExecuteAction; a null result here means the action was
            // refused, not that no info exists.
            if(!CanGetActionManager(actionManagerName, actionID))
                return null;

            IATVisualActionManager am = GetActionManager(actionManagerModuleID, actionManagerName);
            return am.GetActionInfo(objectID, objectType, objectInfo, actionID);                        
        }

        /// <summary>
        /// holt den Aktionsmanager
        /// </summary>
        /// <returns></returns>
        private IATVisualActionManager GetActionManager(string actionManagerModuleID, string actionManagerName)
        {
            IATVisualActionManager result = null;

            // The "as" cast yields null both when the loader finds nothing and when the found
            // object is not an IATVisualActionManager; the two cases end in the same exception.
            result = ATLoaderServices.GetObject(actionManagerModuleID, actionManagerName) as IATVisualActionManager;
            if(result != null)
                return result;

            throw new System.Exception(String.Format("Der Aktionsmanager \"{0}\" konnte im Modul \"{1}\" nicht gefunden werden.", actionManagerName, actionManagerModuleID));
        }

        /// <summary>
        /// gibt zurück, ob der ActionManager noch angefordert werden kann
        /// </summary>
        /// <param name="a_actionManagerName"></param>
        /// <returns></returns>
        private bool CanGetActionManager(string a_actionManagerName, string a_actionID)
        {
            // Only this one manager and action pair is gated on the server state; every other
            // combination returns true regardless of state.
            if (("ActionManager.Federation" == a_actionManagerName) && ("Action.ActionFederationModuleState" == a_actionID) && (ATServerState.Started != ATLoaderServices.ServerState))
                return false;

            return true;
        }

        /// <summary>
        /// holt Parameter (Object)
        /// </summary>
        /// <param name="actionManagerModuleID">ID Modul</param>
        /// <param name="actionManagerName">Name AM</param>
        /// <param name="containerID">ID Container</param>
        /// <param name="objectID">ID Objekt</param>
        /// <param name="actionID">ID Aktion</param>
        /// <returns></returns>
        public IATVisualParamObject GetActionParameter(string actionManagerModuleID, string actionManagerName, string containerID, string objectID, string actionID)
        {
            // Same start-up gate; a caller cannot tell a refused request from a manager that
            // returns null itself.
            if(!CanGetActionManager(actionManagerName, actionID))
                return null;

            IATVisualActionManager am = GetActionManager(actionManagerModuleID, actionManagerName);
            return am.GetActionParameter(containerID, objectID, actionID);
        }
        #endregion
    }
}
