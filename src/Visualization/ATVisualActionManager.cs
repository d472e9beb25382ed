using CALBEREL.Atlas.Security;
using System;
using System.Reflection;

namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// Base for a module's action registry, which runs actions on behalf of the current client
    /// identity. ExecuteAction finds the action by ID and reads its ATVisualActionTypeAttribute for
    /// type, authorization level and container flag. It then checks authorization and decides on
    /// logging from the manager and action attributes and the static LoggingEnabled handlers.
    /// PrepareLogging is raised before and/or after Execute, and an admin log entry is written for
    /// successful results. GetActionParameter and GetActionGenericParameter repeat the lookup and
    /// authorization check. Security rejections become error results, while unknown IDs throw.
    /// </summary>
    public abstract class ATVisualActionManager : IATVisualActionManager
    {
        #region EventHandler and events

        /// <summary>
        /// Static, so its subscribers apply to every manager. Handlers set the ref flag, which
        /// starts false, so with no subscriber nothing is logged. With several subscribers, each
        /// one receives the value left by the previous one.
        /// </summary>
        public delegate void EventHandlerLoggingEnabled(string moduleID, string actionManagerName, string actionID, IATVisualParamObject param, [System.Xml.Serialization.XmlIgnore] ref bool loggingEnabled);
        public static event ATVisualActionManager.EventHandlerLoggingEnabled LoggingEnabled;

        /// <summary>
        /// Handlers fill changedObject, changedObjectContainer, description and roleSuperadmin
        /// through ref parameters. They can set hasChanged to false to suppress the entry. result
        /// is null on the before-execute call.
        /// </summary>
        public delegate void EventHandlerPrepareLogging(string moduleID, string actionManagerName, string containerID, string objectID, string objectType, string actionID, bool isContainerAction, ATVisualActionPrepareLoggingModes prepareLoggingMode, IATVisualParamObject param, IATVisualActionResult result, [System.Xml.Serialization.XmlIgnore] ref string changedObject, [System.Xml.Serialization.XmlIgnore] ref string changedObjectContainer, [System.Xml.Serialization.XmlIgnore] ref string description, [System.Xml.Serialization.XmlIgnore] ref bool hasChanged, [System.Xml.Serialization.XmlIgnore] ref bool roleSuperadmin);
        public static event ATVisualActionManager.EventHandlerPrepareLogging PrepareLogging;

        #endregion

        #region Fields

        /// <summary>
        /// Guarded by actionsLock; the collection's own SyncRoot is not used here.
        /// </summary>
        ATVisualActionCollection actions = new ATVisualActionCollection();
        private object actionsLock = new object();

        /// <summary>
        /// Called with the user GUID, the full name and true. When it is null, every caller counts
        /// as a non-admin.
        /// </summary>
        private Func<ATGuid, string, bool, Boolean> isAdminFunc = null;
        #endregion

        #region Abstract functions and properties

        public abstract string ModuleId { get; }
        public abstract string Name { get; }
        #endregion

        #region Function
        /// <summary>
        /// Appends without checking for duplicates. A second action with an existing ID is never
        /// found by ID, but it still appears in GetActionInfos.
        /// </summary>
        public void AddNewAction(IATVisualAction action)
        {
            lock (actionsLock)
            {
                actions.Add(action);
            }
        }

        /// <summary>
        /// Administrator-level actions reject non-admins, User-level actions reject admins, and All
        /// passes everyone. For example, with no isAdminFunc, an Administrator-level action is
        /// always refused. A refusal writes a log entry as "System" and then throws
        /// ATSecurityException, which the public callers turn into an error result.
        /// </summary>
        private void CheckAuthorizationLevel(ATVisualActionAuthorizationLevels authorizationLevel, string actionID, string admin, ATGuid adminGuid)
        {
            bool isAdmin = false;

            if (isAdminFunc != null)
            {
                isAdmin = isAdminFunc(adminGuid, admin, true);
            }

            if ((authorizationLevel == ATVisualActionAuthorizationLevels.Administrator && !isAdmin) ||
                (authorizationLevel == ATVisualActionAuthorizationLevels.User && isAdmin))
            {
                ATVisualActionLogging.Log("AuthorizationLevelInappropriate", "System", ResX.Ids_Log_ActionAuthorizationLevel_Inappropriate, ResX.Ids_Log_Container,
                                          ResX.Ids_Log_ActionAuthorizationLevel_Inappropriate_Details(admin, adminGuid, Name + "." + actionID), true);

                throw new ATSecurityException(ResX.Ids_Log_ActionAuthorizationLevel_Inappropriate_DetailsObj(admin, adminGuid, Name + "." + actionID));
            }
        }

        public IATVisualActionResult ExecuteAction(string containerID, string objectID, string objectType, string actionID, IATVisualParamObject param)
        {
            // The identity is read before the lookup and reused for the authorization check and
            // the log entry.
            string admin = ATAuthenticationServices.ClientIdentity.Fullname;
            ATGuid adminGuid = ATAuthenticationServices.ClientIdentity.UserGuid;
            IATVisualAction action = null;

            lock (actionsLock)
            {
                action = null;
                // The lookup is outside the try, so an unknown ID throws a plain Exception to the
                // caller instead of returning an error result.
                if ((action = actions[actionID]) == null)
                {
                    throw new Exception(ResX.Ids_Ex_ActionID_UnknownedForManager(actionID, GetType().ToString()));
                }
            }

            try
            {
                #region Preprocess Action
                #region Set ActionType and ActionAuthorizationLevel

                //Atttributes
                object[] atts = null;

                //ActionType
                ATVisualActionTypes actionType = ATVisualActionTypes.Unknown;
                ATVisualActionAuthorizationLevels actionAuthorizationLevel = ATVisualActionAuthorizationLevels.All;
                bool isContainerAction = false;

                // Inherited attributes count. Without the attribute, the action is Unknown, open
                // to All and not a container action.
                if ((atts = action.GetType().GetCustomAttributes(typeof(ATVisualActionTypeAttribute), true)).Length > 0)
                {
                    actionType = ((ATVisualActionTypeAttribute)atts[0]).ActionType;
                    actionAuthorizationLevel = ((ATVisualActionTypeAttribute)atts[0]).ActionAuthorizationLevel;
                    isContainerAction = ((ATVisualActionTypeAttribute)atts[0]).IsContainerAction;
                }
                #endregion

                #region Check Admin AuthorizationLevel
                CheckAuthorizationLevel(actionAuthorizationLevel, actionID, admin, adminGuid);
                #endregion

                #region Set if and how to log action

                //LoggingEnabled
                bool loggingEnabled = false;
                ATVisualActionPrepareLoggingModes prepareLoggingMode = ATVisualActionPrepareLoggingModes.RaiseBeforeExecute;

                // The manager-level attribute comes from the concrete manager type.
                // ATVisualParamGeneric parameters are never logged. A manager without the
                // attribute logs every other parameter type.
                if ((atts = this.GetType().GetCustomAttributes(typeof(ATVisualActionLoggingAttribute), true)).Length == 0)
                {
                    loggingEnabled = param is ATVisualParamGeneric ? false : true;
                }
                else
                {
                    loggingEnabled = (param is ATVisualParamGeneric ? false : ((ATVisualActionLoggingAttribute)atts[0]).LoggingEnabled);
                }

                if (loggingEnabled)
                {
                    // The action-level attribute can disable logging or change the mode only when
                    // the manager allowed logging. It can never turn logging on by itself.
                    if ((atts = action.GetType().GetCustomAttributes(typeof(ATVisualActionLoggingAttribute), true)).Length > 0)
                    {
                        loggingEnabled = ((ATVisualActionLoggingAttribute)atts[0]).LoggingEnabled;
                        prepareLoggingMode = ((ATVisualActionLoggingAttribute)atts[0]).PrepareLoggingMode;
                    }
                }
                #endregion

                #region Prepare logging - Event for "Raise before execute"

                string changedObject = null;
                string changedObjectContainer = null;
                string description = null;
                // Defaults to true, so an entry is written unless a change listener or a handler
                // clears it.
                bool hasChanged = true;
                bool loggingEnabledByHandler = false;
                bool roleSuperadmin = false;

                if (loggingEnabled)
                {
                    try
                    {
                        // Handler exceptions are swallowed, and the flag keeps whatever value was
                        // set before the throw.
                        if (LoggingEnabled != null) LoggingEnabled(ModuleId, Name, actionID, param, ref loggingEnabledByHandler);
                    }
                    catch { }


                    if (loggingEnabledByHandler)
                    {
                        // The mode is tested as bit flags, so one mode value can request both the
                        // before-execute and the after-execute call.
                        if ((prepareLoggingMode & ATVisualActionPrepareLoggingModes.RaiseBeforeExecute) == ATVisualActionPrepareLoggingModes.RaiseBeforeExecute)
                        {
                            try
                            {
                                if (PrepareLogging != null) PrepareLogging(ModuleId, Name, containerID, objectID, objectType, actionID, isContainerAction, ATVisualActionPrepareLoggingModes.RaiseBeforeExecute, param, null, ref changedObject, ref changedObjectContainer, ref description, ref hasChanged, ref roleSuperadmin);
                            }
                            catch { }
                        }
                    }
                }
                #endregion
                #endregion

                #region Call Action.Execute

                // Exceptions from Execute other than ATSecurityException propagate to the caller
                // without any log entry.
                IATVisualActionResult actionResult = action.Execute(containerID, objectID, param);

                #endregion

                #region Postprocess Action

                #region Logging - Event for "Raise after execute"

                if (loggingEnabled && loggingEnabledByHandler)
                {
                    // Only ResultOk and ResultChangesContained lead to a log entry.
                    if (actionResult.Result == ATVisualServices.EnActionResult.ResultOk ||
                        actionResult.Result == ATVisualServices.EnActionResult.ResultChangesContained)
                    {
                        try
                        {
                            if (param is ATVisualParamObject)
                            {
                                ATVisualParamObject p = (ATVisualParamObject)param;
                                // When the parameter tracks changes, its change text replaces any
                                // description set before execution. An empty change text clears
                                // hasChanged, so nothing is logged.
                                if (p.HasChangeListener())
                                {
                                    description = p.GetChanges(false);
                                    hasChanged = !string.IsNullOrEmpty(description);
                                }
                            }

                            if (hasChanged)
                            {
                                // The after-execute handler sees the actual result and can still
                                // veto the entry through hasChanged.
                                if ((prepareLoggingMode & ATVisualActionPrepareLoggingModes.RaiseAfterExecute) == ATVisualActionPrepareLoggingModes.RaiseAfterExecute)
                                {
                                    try
                                    {
                                        if (PrepareLogging != null) PrepareLogging(ModuleId, Name, containerID, objectID, objectType, actionID, isContainerAction, ATVisualActionPrepareLoggingModes.RaiseAfterExecute, param, actionResult, ref changedObject, ref changedObjectContainer, ref description, ref hasChanged, ref roleSuperadmin);
                                    }
                                    catch { }
                                }

                                if (hasChanged)
                                {
                                    // Falls back to the parameter's ToString when no handler named
                                    // the changed object.
                                    if (changedObject == null && param != null)
                                    {
                                        changedObject = param.ToString();
                                    }

                                    if (changedObject != null)
                                    {
                                        MethodInfo mi = null;

                                        // Looks for a public static ResX method named
                                        // "Ids_ActionType_" plus the action type name, matched
                                        // case-insensitively. If it exists, it is invoked with
                                        // changedObject to produce the final text; otherwise the
                                        // text stays unchanged.
                                        if ((mi = typeof(ResX).GetMethod(@"Ids_ActionType_" + Enum.GetName(typeof(ATVisualActionTypes), actionType), System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.InvokeMethod)) != null)
                                        {
                                            changedObject = (string)mi.Invoke(null, new object[] { changedObject });
                                        }
                                    }

                                    // changedObject can still be null here when param is null and
                                    // no handler set it.
                                    ATVisualActionLogging.Log(actionID, admin, changedObject, changedObjectContainer, description, roleSuperadmin);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures while preparing the entry, such as in GetChanges, ToString
                            // or the ResX call, are logged with the exception text as the
                            // description.
                            try
                            {
                                ATVisualActionLogging.Log(actionID, admin, changedObject, changedObjectContainer, ex.ToString(), roleSuperadmin);
                            }
                            catch { }
                        }
                    }
                }

                #endregion
                #endregion

                return actionResult;
            }
            catch (ATSecurityException secEx)
            {
                // Only authorization refusals reach this handler; the message travels back inside
                // an error parameter object.
                return new ATVisualActionResultError(new ATVisualParamObjectError(secEx.GetExceptionMessage()));
            }
        }

        /// <summary>
        /// Returns null for an unknown id, or when the action returns no info, like
        /// GetActionInfos.
        /// </summary>
        public virtual IATVisualActionInfo GetActionInfo(string objectID, string objectType, object objectInfo, string actionID)
        {
            lock (actionsLock)
            {
                IATVisualAction action = null;
                // An unknown ID falls through to the final return null.
                if ((action = actions[actionID]) != null)
                {
                    IATVisualActionInfo aInfo = action.GetActionInfo(objectID, objectType, objectInfo);
                    if (aInfo == null) return null;

                    #region Set DisplayOrder
                    // The manager-side settings always overwrite whatever the action put into its
                    // info.
                    aInfo.DisplayOrder = action.DisplayOrder;
                    #endregion

                    #region Set UpdateActionInfoBeforeDisplay
                    aInfo.UpdateActionInfoBeforeDisplay = action.UpdateActionInfoBeforeDisplay;
                    #endregion

                    return aInfo;
                }
            }
            return null;
        }

        public virtual IATVisualActionInfoCollection GetActionInfos(string objectID, string objectType, object objectInfo)
        {
            // Runs every action under actionsLock in insertion order. Null actions and actions
            // that return no info are left out. DisplayOrder is only copied and the list is not
            // sorted.
            ATVisualActionInfoCollection aInfos = new ATVisualActionInfoCollection();
            lock (actionsLock)
            {
                foreach (IATVisualAction action in actions)
                {
                    #region Set Enable and IsOperationAllowed
                    if (action != null)
                    {
                        ATVisualActionInfo aInfo = action.GetActionInfo(objectID, objectType, objectInfo);

                        if (aInfo != null)
                        {
                            #region Set DisplayOrder
                            aInfo.DisplayOrder = action.DisplayOrder;
                            #endregion

                            #region Set UpdateActionInfoBeforeDisplay
                            aInfo.UpdateActionInfoBeforeDisplay = action.UpdateActionInfoBeforeDisplay;
                            #endregion

                            aInfos.Add(aInfo);
                        }
                    }
                    #endregion
                }
            }
            return aInfos;
        }

        /// <summary>
        /// Same lookup and authorization as ExecuteAction, but a refusal returns an
        /// ATVisualParamGeneric carrying the message.
        /// </summary>
        public ATVisualParamGeneric GetActionGenericParameter(string containerID, string objectID, string actionID)
        {
            string admin;
            ATGuid adminGuid;

            admin = ATAuthenticationServices.ClientIdentity.Fullname;
            adminGuid = ATAuthenticationServices.ClientIdentity.UserGuid;

            IATVisualAction action = null;

            lock (actionsLock)
            {
                action = actions[actionID];

                if (action == null)
                {
                    throw new Exception(ResX.Ids_Ex_ActionID_UnknownedForManager(actionID, GetType().ToString()));
                }
            }

            try
            {
                //Atttributes
                Object[] atts = null;

                //ActionType
                ATVisualActionAuthorizationLevels actionAuthorizationLevel = ATVisualActionAuthorizationLevels.All;

                if ((atts = action.GetType().GetCustomAttributes(typeof(ATVisualActionTypeAttribute), true)).Length > 0)
                {
                    actionAuthorizationLevel = ((ATVisualActionTypeAttribute)atts[0]).ActionAuthorizationLevel;
                }

                #region Check Admin AuthorizationLevel
                CheckAuthorizationLevel(actionAuthorizationLevel, actionID, admin, adminGuid);
                #endregion

                return action.GetGenericParameter(containerID, objectID);
            }
            catch (ATSecurityException secEx)
            {
                return new ATVisualParamGeneric(secEx.GetExceptionMessage());
            }
        }

        /// <summary>
        /// Like GetActionGenericParameter, except that a refusal returns an
        /// ATVisualParamObjectError.
        /// </summary>
        public IATVisualParamObject GetActionParameter(string containerID, string objectID, string actionID)
        {
            string admin;
            ATGuid adminGuid;

            admin = ATAuthenticationServices.ClientIdentity.Fullname;
            adminGuid = ATAuthenticationServices.ClientIdentity.UserGuid;

            IATVisualAction action = null;

            lock (actionsLock)
            {
                action = actions[actionID];

                if (action == null)
                {
                    throw new Exception(ResX.Ids_Ex_ActionID_UnknownedForManager(actionID, GetType().ToString()));
                }
            }

            try
            {
                //Atttributes
                Object[] atts = null;

                //ActionType
                ATVisualActionAuthorizationLevels actionAuthorizationLevel = ATVisualActionAuthorizationLevels.All;

                if ((atts = action.GetType().GetCustomAttributes(typeof(ATVisualActionTypeAttribute), true)).Length > 0)
                {
                    actionAuthorizationLevel = ((ATVisualActionTypeAttribute)atts[0]).ActionAuthorizationLevel;
                }

                #region Check Admin AuthorizationLevel
                CheckAuthorizationLevel(actionAuthorizationLevel, actionID, admin, adminGuid);
                #endregion

                return action.GetParameter(containerID, objectID);
            }
            catch (ATSecurityException secEx)
            {
                return new ATVisualParamObjectError(secEx.GetExceptionMessage());
            }
        }

        public void RemoveAllActions()
        {
            lock (actionsLock)
            {
                actions.Clear();
            }
        }
        #endregion

        #region Constructors and destructors
        protected ATVisualActionManager()
        {
            // Without a delegate, Administrator-level actions are always refused.
            isAdminFunc = null;
        }

        protected ATVisualActionManager(Func<ATGuid, string, bool, Boolean> isAdminFunc)
        {
            this.isAdminFunc = isAdminFunc;
        }
        #endregion
    }
}
