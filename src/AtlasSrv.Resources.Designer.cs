namespace CALBEREL.Atlas {
    using CALBEREL.Atlas.Resource;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    internal sealed partial class ResX {
        
        public static string Ids_Log_MSQLConnectNotDbo(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_log_MSQLConnectNotDbo", arg0);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_MSQLConnectNotDboObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_MSQLConnectNotDbo", arg0); ;
        }

        public static string Ids_DisplNameBuiltinContainer {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_displNameBuiltinContainer");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DisplNameBuiltinContainerObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_displNameBuiltinContainer"); }
        }
        
        public static string Ids_ExceptionObjectStoreWrongColumnType(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionObjectStoreWrongColumnType", arg0);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionObjectStoreWrongColumnTypeObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionObjectStoreWrongColumnType", arg0); ;
        }

        public static string Ids_ProductLicenenseValidUntil {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ProductLicenenseValidUntil");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ProductLicenenseValidUntilObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ProductLicenenseValidUntil"); }
        }
        
        public static string Ids_EmptyResource(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_EmptyResource", arg0);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_EmptyResourceObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_EmptyResource", arg0); ;
        }

        public static string Ids_RightDisplNameUserEnumerate {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameUserEnumerate");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameUserEnumerateObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameUserEnumerate"); }
        }

        public static string Ids_BranchSecGroupAssistantsDescr {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_BranchSecGroupAssistantsDescr");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_BranchSecGroupAssistantsDescrObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_BranchSecGroupAssistantsDescr"); }
        }

        public static string Ids_LogDirectoryErrorInsert(object arg0, object arg1, object arg2) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logDirectoryErrorInsert", arg0, arg1, arg2);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogDirectoryErrorInsertObj(object arg0, object arg1, object arg2) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logDirectoryErrorInsert", arg0, arg1, arg2); ;
        }

        public static string Ids_DescrLogCategoryCommon {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryCommon");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescrLogCategoryCommonObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descrLogCategoryCommon"); }
        }

        public static string Ids_LogEventHandlerDatabase {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_LogEventHandlerDatabase");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogEventHandlerDatabaseObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LogEventHandlerDatabase"); }
        }
        
        public static string Ids_Log_ActionAuthorizationLevel_Inappropriate_Details(object arg0, object arg1, object arg2) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_Log_ActionAuthorizationLevel_Inappropriate_Details", arg0, arg1, arg2);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_ActionAuthorizationLevel_Inappropriate_DetailsObj(object arg0, object arg1, object arg2) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_Log_ActionAuthorizationLevel_Inappropriate_Details", arg0, arg1, arg2); ;
        }

        public static string Ids_WellknownGroupXSUserDisplName {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSUserDisplName");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSUserDisplNameObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSUserDisplName"); }
        }
        
        public static string Ids_LogDirectoryErrorObject(object arg0, object arg1) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logDirectoryErrorObject", arg0, arg1);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogDirectoryErrorObjectObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logDirectoryErrorObject", arg0, arg1); ;
        }
        
        public static string Ids_ActionType_Delete(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ActionType_Delete", arg0);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ActionType_DeleteObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ActionType_Delete", arg0); ;
        }
        
        public static string Ids_LicenseFileAdded(object arg0, object arg1) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LicenseFileAdded", arg0, arg1);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseFileAddedObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseFileAdded", arg0, arg1); ;
        }
        
        public static string Ids_LogCannotUpdateWellknownGroup_Exception(object arg0, object arg1, object arg2) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logCannotUpdateWellknownGroup_Exception", arg0, arg1, arg2);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogCannotUpdateWellknownGroup_ExceptionObj(object arg0, object arg1, object arg2) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logCannotUpdateWellknownGroup_Exception", arg0, arg1, arg2); ;
        }

        public static string Ids_ATSecurityExceptionAuthentication {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ATSecurityExceptionAuthentication");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATSecurityExceptionAuthenticationObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATSecurityExceptionAuthentication"); }
        }

        public static string Ids_FolderOrganisation {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_FolderOrganisation");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_FolderOrganisationObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_FolderOrganisation"); }
        }

        public static string Ids_UserDeleteDenied {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_userDeleteDenied");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_UserDeleteDeniedObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_userDeleteDenied"); }
        }
        
        public static string Ids_ATDataDatabaseCreationException(object arg0, object arg1, object arg2, object arg3) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ATDataDatabaseCreationException", arg0, arg1, arg2, arg3);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATDataDatabaseCreationExceptionObj(object arg0, object arg1, object arg2, object arg3) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATDataDatabaseCreationException", arg0, arg1, arg2, arg3); ;
        }

        public static string Ids_Log_graph_GraphAppManager_AppCredentialReleasedThrottled(object arg0, object arg1, object arg2, object arg3) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_log_graph_GraphAppManager_AppCredentialReleasedThrottled", arg0, arg1, arg2, arg3);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_graph_GraphAppManager_AppCredentialReleasedThrottledObj(object arg0, object arg1, object arg2, object arg3) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_graph_GraphAppManager_AppCredentialReleasedThrottled", arg0, arg1, arg2, arg3); ;
        }

        public static string Ids_LogLoadContainerBegin {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_logLoadContainerBegin");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogLoadContainerBeginObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logLoadContainerBegin"); }
        }
        
        public static string Ids_LogDirectoryErrorDN(object arg0, object arg1) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logDirectoryErrorDN", arg0, arg1);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogDirectoryErrorDNObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logDirectoryErrorDN", arg0, arg1); ;
        }

        public static string Ids_LogGraphAppDeleteError {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_logGraphAppDeleteError");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogGraphAppDeleteErrorObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logGraphAppDeleteError"); }
        }

        public static string Ids_LogExceptionNoCategory {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_logExceptionNoCategory");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogExceptionNoCategoryObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logExceptionNoCategory"); }
        }

        public static string Ids_Ex_graph_GraphAppRepositoryBase_AppCredentialDoesNotExist(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_graph_GraphAppRepositoryBase_AppCredentialDoesNotExist", arg0);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_GraphAppRepositoryBase_AppCredentialDoesNotExistObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_GraphAppRepositoryBase_AppCredentialDoesNotExist", arg0); ;
        }

        public static string Ids_Log_graph_GraphWebhookManager_NotificationInformationSet(object arg0, object arg1, object arg2) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_log_graph_GraphWebhookManager_NotificationInformationSet", arg0, arg1, arg2);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_graph_GraphWebhookManager_NotificationInformationSetObj(object arg0, object arg1, object arg2) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_graph_GraphWebhookManager_NotificationInformationSet", arg0, arg1, arg2); ;
        }

        public static string Ids_Product22Description {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_product22Description");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Product22DescriptionObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_product22Description"); }
        }
        
        public static string Ids_LogWatchdogDbSizeReached(object arg0, object arg1, object arg2, object arg3) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logWatchdogDbSizeReached", arg0, arg1, arg2, arg3);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogWatchdogDbSizeReachedObj(object arg0, object arg1, object arg2, object arg3) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logWatchdogDbSizeReached", arg0, arg1, arg2, arg3); ;
        }
        
        public static string Ids_ActionType_Unknown(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ActionType_Unknown", arg0);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ActionType_UnknownObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ActionType_Unknown", arg0); ;
        }

        public static string Ids_Ex_graph_GraphAppCredential_TenantEmpty {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ex_graph_GraphAppCredential_TenantEmpty");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_GraphAppCredential_TenantEmptyObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_GraphAppCredential_TenantEmpty"); }
        }

        public static string Ids_RightDisplNameRoleHolderRead {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameRoleHolderRead");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameRoleHolderReadObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameRoleHolderRead"); }
        }

        public static string Ids_UrlDashboardSearch {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_UrlDashboardSearch");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_UrlDashboardSearchObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UrlDashboardSearch"); }
        }

        public static string Ids_RightDescrSetOwner {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrSetOwner");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrSetOwnerObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrSetOwner"); }
        }

        public static string Ids_RightDescrTemplateWrite {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrTemplateWrite");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrTemplateWriteObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrTemplateWrite"); }
        }

        public static string Ids_LicenseFileDataMissing(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LicenseFileDataMissing", arg0);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseFileDataMissingObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseFileDataMissing", arg0); ;
        }
        
        public static string Ids_LogRoleManagerSync_Exception(object arg0, object arg1, object arg2, object arg3) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logRoleManagerSync_Exception", arg0, arg1, arg2, arg3);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogRoleManagerSync_ExceptionObj(object arg0, object arg1, object arg2, object arg3) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logRoleManagerSync_Exception", arg0, arg1, arg2, arg3); ;
        }
        
        public static string Ids_UserPresenceConfigResetToDefaultException(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_UserPresenceConfigResetToDefaultException", arg0);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_UserPresenceConfigResetToDefaultExceptionObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UserPresenceConfigResetToDefaultException", arg0); ;
        }
        
        public static string Ids_ExceptionCreateMultibleDemoLicenseClientReload(object arg0, object arg1) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionCreateMultibleDemoLicenseClientReload", arg0, arg1);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionCreateMultibleDemoLicenseClientReloadObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionCreateMultibleDemoLicenseClientReload", arg0, arg1); ;
        }
        
        public static string Ids_TemplateWorkstationDefaultName {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_TemplateWorkstationDefaultName");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_TemplateWorkstationDefaultNameObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_TemplateWorkstationDefaultName"); }
        }

        public static string Ids_SrvSrv_Exception_VerifyHashCode {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_SrvSrv_Exception_VerifyHashCode");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_SrvSrv_Exception_VerifyHashCodeObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_SrvSrv_Exception_VerifyHashCode"); }
        }

        public static string Ids_ExceptionBranchUpdate {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ExceptionBranchUpdate");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionBranchUpdateObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionBranchUpdate"); }
        }

        public static string Ids_RightDescrUserMove {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrUserMove");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrUserMoveObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrUserMove"); }
        }
        
        public static string Ids_LogWatchdogHardDiscSizeReachedShort(object arg0, object arg1, object arg2) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logWatchdogHardDiscSizeReachedShort", arg0, arg1, arg2);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogWatchdogHardDiscSizeReachedShortObj(object arg0, object arg1, object arg2) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logWatchdogHardDiscSizeReachedShort", arg0, arg1, arg2); ;
        }
        
        public static string Ids_ExceptionEnum(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionEnum", arg0);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionEnumObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionEnum", arg0); ;
        }
        
        public static string Ids_ExceptionConfigGroupNotUnique(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionConfigGroupNotUnique", arg0);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionConfigGroupNotUniqueObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionConfigGroupNotUnique", arg0); ;
        }
        
        public static string Ids_IndexReorganizationException(object arg0, object arg1) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_IndexReorganizationException", arg0, arg1);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_IndexReorganizationExceptionObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_IndexReorganizationException", arg0, arg1); ;
        }

        public static string Ids_RightRoleFriend {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightRoleFriend");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightRoleFriendObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightRoleFriend"); }
        }
        
        public static string Ids_Log_MSQLConnectProbingNoAdmin(object arg0, object arg1) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_log_MSQLConnectProbingNoAdmin", arg0, arg1);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_MSQLConnectProbingNoAdminObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_MSQLConnectProbingNoAdmin", arg0, arg1); ;
        }

        public static string Ids_Ex_graph_AppCredential_IdEmpty {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ex_graph_AppCredential_IdEmpty");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_AppCredential_IdEmptyObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_AppCredential_IdEmpty"); }
        }

        public static string Ids_DefaultRelationshipForExternal {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "Ids_DefaultRelationshipForExternal");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DefaultRelationshipForExternalObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "Ids_DefaultRelationshipForExternal"); }
        }

        public static string Ids_RightDisplNameRestrictedWrite {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameRestrictedWrite");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameRestrictedWriteObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameRestrictedWrite"); }
        }
        
        public static string Ids_ExceptionResetLicenseTimeReload(object arg0, object arg1, object arg2) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionResetLicenseTimeReload", arg0, arg1, arg2);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionResetLicenseTimeReloadObj(object arg0, object arg1, object arg2) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionResetLicenseTimeReload", arg0, arg1, arg2); ;
        }
        
        public static string Ids_WinEventDefaultApplicationSource {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_winEventDefaultApplicationSource");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WinEventDefaultApplicationSourceObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_winEventDefaultApplicationSource"); }
        }

        public static string Ids_RightDisplNameContainerMove {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameContainerMove");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameContainerMoveObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameContainerMove"); }
        }
        
        public static string Ids_LicenseContingentDisabledException(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LicenseContingentDisabledException", arg0);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseContingentDisabledExceptionObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseContingentDisabledException", arg0); ;
        }
        
        public static string Ids_LogRemotingUserIdentifiedSSPI(object arg0, object arg1) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logRemotingUserIdentifiedSSPI", arg0, arg1);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogRemotingUserIdentifiedSSPIObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logRemotingUserIdentifiedSSPI", arg0, arg1); ;
        }

        public static string Ids_RightDisplNameRoleRead {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameRoleRead");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameRoleReadObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameRoleRead"); }
        }

        public static string Ids_RoleholderXSDefaultUserDisplName {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_roleholderXSDefaultUserDisplName");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RoleholderXSDefaultUserDisplNameObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_roleholderXSDefaultUserDisplName"); }
        }

        public static string Ids_ATClassFactoryNotSetLoaderException {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ATClassFactoryNotSetLoaderException");
            }
        }

        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATClassFactoryNotSetLoaderExceptionObj {
            get { return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATClassFactoryNotSetLoaderException"); }
        }
        
        public static string Ids_ExceptionLogHandlerChanged(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionLogHandlerChanged", arg0);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionLogHandlerChangedObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionLogHandlerChanged", arg0); ;
        }
        
        public static string Ids_AddBranchContingentDisabledException(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_AddBranchContingentDisabledException", arg0);
        }
        
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_AddBranchContingentDisabledExceptionObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_AddBranchContingentDisabledException", arg0); ;
        }

        public static string Ids_WellknownGroupXSInternetDisplName {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSInternetDisplName");
            }
        }
    }
}
