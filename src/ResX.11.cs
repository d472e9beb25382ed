/*
 * Exposes text entries from the "AtlasSrv" resource table as static members of ResX, usually one
 * pair per key. A plain property or method calls ATResourceServices on every access, passing the
 * table name and a literal key, and returns the resulting string. Entries that take arguments call
 * Format and forward their positional arguments unchanged. A companion member ending in Obj
 * instead constructs a fresh ATResourceString from the same table, key and arguments, so a caller
 * can hold the entry as an object rather than as finished text. No member here caches a result or
 * shares state, so callers may use these members in any order.
 */
namespace CALBEREL.Atlas
{
    using CALBEREL.Atlas.Resource;

    internal sealed partial class ResX
    {
        /// <summary>
        /// Reads the entry through ATResourceServices.GetString each time the getter runs, because
        /// nothing is stored in this class, so every read repeats the lookup and returns whatever
        /// the service gives at that moment.
        /// </summary>
        public static string Ids_DefaultConfigGroupName
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_DefaultConfigGroupName"); }
        }

        /// <summary>
        /// Allocates a new ATResourceString on every read with the same table and key as
        /// Ids_DefaultConfigGroupName, so two reads never return the same reference.
        /// </summary>
        public static ATResourceString Ids_DefaultConfigGroupNameObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_DefaultConfigGroupName"); }
        }

        /// <summary>
        /// The property name and the key differ in case: the key is spelled
        /// "ids_nameTemplateContainer" with a lowercase n. Only the literal string reaches the
        /// lookup, so renaming the property leaves the entry unchanged, while editing the string
        /// selects a different entry.
        /// </summary>
        public static string Ids_NameTemplateContainer
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_nameTemplateContainer"); }
        }

        /// <summary>
        /// Keep this key identical to the one in Ids_NameTemplateContainer so the object form and
        /// the string form refer to the same entry.
        /// </summary>
        public static ATResourceString Ids_NameTemplateContainerObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_nameTemplateContainer"); }
        }

        /// <summary>
        /// Format receives the table, then the key, then arg0. The parameter is typed object, so
        /// any value, including null, compiles here, and Format alone decides how that value
        /// appears in the output.
        /// </summary>
        public static string Ids_ExceptionMultipleLicenseContainer(object arg0)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_exceptionMultipleLicenseContainer", arg0);
        }

        /// <summary>
        /// Passes arg0 to the constructor together with the table and key, so the object carries
        /// the value that arg0 holds at this call instead of formatted text.
        /// </summary>
        public static ATResourceString Ids_ExceptionMultipleLicenseContainerObj(object arg0)
        {
            return new ATResourceString("AtlasSrv", "ids_exceptionMultipleLicenseContainer", arg0);
        }

        /// <summary>
        /// Takes no arguments, so it uses GetString rather than Format, like every other
        /// parameterless property in this file.
        /// </summary>
        public static string Ids_RightDescrRoleHolderWrite
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrRoleHolderWrite"); }
        }

        public static ATResourceString Ids_RightDescrRoleHolderWriteObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightDescrRoleHolderWrite"); }
        }

        /// <summary>
        /// Both members of this pair pass the same key,
        /// "ids_rightDisplNameTemplateChangeCollector", to their callee.
        /// </summary>
        public static string Ids_RightDisplNameTemplateChangeCollector
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameTemplateChangeCollector"); }
        }

        public static ATResourceString Ids_RightDisplNameTemplateChangeCollectorObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightDisplNameTemplateChangeCollector"); }
        }

        /// <summary>
        /// The key starts with "ids_ATRegistry" and keeps the casing shown. It is forwarded exactly
        /// as written.
        /// </summary>
        public static string Ids_ATRegistryNoReadBeforeDelete
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_ATRegistryNoReadBeforeDelete"); }
        }

        public static ATResourceString Ids_ATRegistryNoReadBeforeDeleteObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_ATRegistryNoReadBeforeDelete"); }
        }

        /// <summary>
        /// Forwards three arguments in order. A call Ids_CantStoreLicensePackage(a, b, c) becomes
        /// Format("AtlasSrv", "ids_CantStoreLicensePackage", a, b, c), so swapping values at a call
        /// site swaps them in the result.
        /// </summary>
        public static string Ids_CantStoreLicensePackage(object arg0, object arg1, object arg2)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_CantStoreLicensePackage", arg0, arg1, arg2);
        }

        /// <summary>
        /// Must list the same key and the same argument order as Ids_CantStoreLicensePackage, or
        /// the object form and the string form would disagree.
        /// </summary>
        public static ATResourceString Ids_CantStoreLicensePackageObj(object arg0, object arg1, object arg2)
        {
            return new ATResourceString("AtlasSrv", "ids_CantStoreLicensePackage", arg0, arg1, arg2);
        }

        /// <summary>
        /// Plain lookup with no arguments. The returned text comes straight from GetString and is
        /// not altered here.
        /// </summary>
        public static string Ids_UrlWebMeeting
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_UrlWebMeeting"); }
        }

        public static ATResourceString Ids_UrlWebMeetingObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_UrlWebMeeting"); }
        }

        /// <summary>
        /// Unlike most keys in this file, this key begins with an uppercase "Ids_". It is passed
        /// verbatim, so a change in casing would hand the lookup a different string.
        /// </summary>
        public static string Ids_DefaultRelationshipForOwnBranch
        {
            get { return ATResourceServices.GetString("AtlasSrv", "Ids_DefaultRelationshipForOwnBranch"); }
        }

        /// <summary>
        /// Repeats the uppercase "Ids_" key from Ids_DefaultRelationshipForOwnBranch so that both
        /// members of the pair name the same entry.
        /// </summary>
        public static ATResourceString Ids_DefaultRelationshipForOwnBranchObj
        {
            get { return new ATResourceString("AtlasSrv", "Ids_DefaultRelationshipForOwnBranch"); }
        }

        /// <summary>
        /// Two arguments pass through positionally: arg0 first and arg1 second, after the table and
        /// the key.
        /// </summary>
        public static string Ids_ProductLicenenseInvalidSince(object arg0, object arg1)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_ProductLicenenseInvalidSince", arg0, arg1);
        }

        /// <summary>
        /// Builds the object form with arg0 and arg1 in the same order that
        /// Ids_ProductLicenenseInvalidSince hands them to Format.
        /// </summary>
        public static ATResourceString Ids_ProductLicenenseInvalidSinceObj(object arg0, object arg1)
        {
            return new ATResourceString("AtlasSrv", "ids_ProductLicenenseInvalidSince", arg0, arg1);
        }

        public static string Ids_LogChangeLogExpiringLicense
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_logChangeLogExpiringLicense"); }
        }

        public static ATResourceString Ids_LogChangeLogExpiringLicenseObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_logChangeLogExpiringLicense"); }
        }

        /// <summary>
        /// Three arguments are forwarded unchanged in the order declared. The method adds no checks
        /// of its own.
        /// </summary>
        public static string Ids_ExceptionObjectStore(object arg0, object arg1, object arg2)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_ExceptionObjectStore", arg0, arg1, arg2);
        }

        public static ATResourceString Ids_ExceptionObjectStoreObj(object arg0, object arg1, object arg2)
        {
            return new ATResourceString("AtlasSrv", "ids_ExceptionObjectStore", arg0, arg1, arg2);
        }

        /// <summary>
        /// One argument follows the key "ids_logRemotingUserLocked" into Format.
        /// </summary>
        public static string Ids_LogRemotingUserLocked(object arg0)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_logRemotingUserLocked", arg0);
        }

        public static ATResourceString Ids_LogRemotingUserLockedObj(object arg0)
        {
            return new ATResourceString("AtlasSrv", "ids_logRemotingUserLocked", arg0);
        }

        /// <summary>
        /// The key uses underscores to separate its segments and is forwarded exactly as written,
        /// just like the shorter keys.
        /// </summary>
        public static string Ids_Log_graph_GraphAppManager_AppCredentialRequested(object arg0, object arg1, object arg2)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_log_graph_GraphAppManager_AppCredentialRequested", arg0, arg1, arg2);
        }

        /// <summary>
        /// Stores all three arguments in the new ATResourceString in declaration order, matching
        /// the string method above it.
        /// </summary>
        public static ATResourceString Ids_Log_graph_GraphAppManager_AppCredentialRequestedObj(object arg0, object arg1, object arg2)
        {
            return new ATResourceString("AtlasSrv", "ids_log_graph_GraphAppManager_AppCredentialRequested", arg0, arg1, arg2);
        }

        /// <summary>
        /// Parameterless lookup with no formatting step, so the text is returned as GetString
        /// delivers it.
        /// </summary>
        public static string Ids_DescrLogCategoryTemplate
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryTemplate"); }
        }

        public static ATResourceString Ids_DescrLogCategoryTemplateObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_descrLogCategoryTemplate"); }
        }

        public static string Ids_DescriptionExternalSystemAccess
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_descriptionExternalSystemAccess"); }
        }

        public static ATResourceString Ids_DescriptionExternalSystemAccessObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_descriptionExternalSystemAccess"); }
        }

        /// <summary>
        /// Returns the description entry for this key. Each read performs a fresh lookup.
        /// </summary>
        public static string Ids_RightDescrNameLicenseRead
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrNameLicenseRead"); }
        }

        public static ATResourceString Ids_RightDescrNameLicenseReadObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightDescrNameLicenseRead"); }
        }

        public static string Ids_RightDescrLicenseRemovePackage
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrLicenseRemovePackage"); }
        }

        public static ATResourceString Ids_RightDescrLicenseRemovePackageObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightDescrLicenseRemovePackage"); }
        }

        public static string Ids_RightDescrRoleRead
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrRoleRead"); }
        }

        public static ATResourceString Ids_RightDescrRoleReadObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightDescrRoleRead"); }
        }

        /// <summary>
        /// The single argument becomes the first value passed to Format after the table and the
        /// key.
        /// </summary>
        public static string Ids_ExceptionUserExistsDN(object arg0)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_exceptionUserExistsDN", arg0);
        }

        public static ATResourceString Ids_ExceptionUserExistsDNObj(object arg0)
        {
            return new ATResourceString("AtlasSrv", "ids_exceptionUserExistsDN", arg0);
        }

        /// <summary>
        /// Plain lookup. There are no arguments to supply, so GetString is used rather than Format.
        /// </summary>
        public static string Ids_LogWatchdogSatelliteErrorDiskSpace
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_logWatchdogSatelliteErrorDiskSpace"); }
        }

        public static ATResourceString Ids_LogWatchdogSatelliteErrorDiskSpaceObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_logWatchdogSatelliteErrorDiskSpace"); }
        }

        /// <summary>
        /// Forwards two arguments, arg0 and then arg1, after the
        /// "ids_ex_ATDirectoryNotUniqueException" key.
        /// </summary>
        public static string Ids_Ex_ATDirectoryNotUniqueException(object arg0, object arg1)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_ex_ATDirectoryNotUniqueException", arg0, arg1);
        }

        public static ATResourceString Ids_Ex_ATDirectoryNotUniqueExceptionObj(object arg0, object arg1)
        {
            return new ATResourceString("AtlasSrv", "ids_ex_ATDirectoryNotUniqueException", arg0, arg1);
        }

        /// <summary>
        /// Returns the entry for "ids_ATRegistryNameNotInEnum" through GetString on every access.
        /// </summary>
        public static string Ids_ATRegistryNameNotInEnum
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_ATRegistryNameNotInEnum"); }
        }

        public static ATResourceString Ids_ATRegistryNameNotInEnumObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_ATRegistryNameNotInEnum"); }
        }

        /// <summary>
        /// Two arguments are forwarded in declaration order. The method neither validates nor
        /// converts them.
        /// </summary>
        public static string Ids_ATCantGetObjectLoaderException(object arg0, object arg1)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_ATCantGetObjectLoaderException", arg0, arg1);
        }

        public static ATResourceString Ids_ATCantGetObjectLoaderExceptionObj(object arg0, object arg1)
        {
            return new ATResourceString("AtlasSrv", "ids_ATCantGetObjectLoaderException", arg0, arg1);
        }

        /// <summary>
        /// The shortest key in this file, "ids_Running", is looked up the same way as the longer
        /// keys.
        /// </summary>
        public static string Ids_Running
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_Running"); }
        }

        public static ATResourceString Ids_RunningObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_Running"); }
        }

        /// <summary>
        /// The one argument follows the key "ids_ex_graph_GraphAppManager_InitializeFailed" into
        /// Format.
        /// </summary>
        public static string Ids_Ex_graph_GraphAppManager_InitializeFailed(object arg0)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_ex_graph_GraphAppManager_InitializeFailed", arg0);
        }

        /// <summary>
        /// Captures arg0 with the table and key in a new ATResourceString instead of formatting
        /// text here.
        /// </summary>
        public static ATResourceString Ids_Ex_graph_GraphAppManager_InitializeFailedObj(object arg0)
        {
            return new ATResourceString("AtlasSrv", "ids_ex_graph_GraphAppManager_InitializeFailed", arg0);
        }

        public static string Ids_RightDescrRoleHolderEnumerate
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrRoleHolderEnumerate"); }
        }

        public static ATResourceString Ids_RightDescrRoleHolderEnumerateObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightDescrRoleHolderEnumerate"); }
        }

        public static string Ids_RightDisplNameLicenseEnumerate
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameLicenseEnumerate"); }
        }

        public static ATResourceString Ids_RightDisplNameLicenseEnumerateObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightDisplNameLicenseEnumerate"); }
        }

        public static string Ids_RightDescrUserWrite
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrUserWrite"); }
        }

        public static ATResourceString Ids_RightDescrUserWriteObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightDescrUserWrite"); }
        }

        /// <summary>
        /// The key keeps its mixed casing, "ids_SrvSrv_Exception_WrongSecurityDate", and is passed
        /// unchanged.
        /// </summary>
        public static string Ids_SrvSrv_Exception_WrongSecurityDate
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_SrvSrv_Exception_WrongSecurityDate"); }
        }

        public static ATResourceString Ids_SrvSrv_Exception_WrongSecurityDateObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_SrvSrv_Exception_WrongSecurityDate"); }
        }

        public static string Ids_RightDisplNameUserWrite
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameUserWrite"); }
        }

        public static ATResourceString Ids_RightDisplNameUserWriteObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightDisplNameUserWrite"); }
        }

        public static string Ids_RightDescrGroupWrite
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrGroupWrite"); }
        }

        public static ATResourceString Ids_RightDescrGroupWriteObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightDescrGroupWrite"); }
        }

        public static string Ids_RightDescrTemplateChangeCollector
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrTemplateChangeCollector"); }
        }

        public static ATResourceString Ids_RightDescrTemplateChangeCollectorObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightDescrTemplateChangeCollector"); }
        }

        /// <summary>
        /// Formats with one argument. A call with a value g yields Format("AtlasSrv",
        /// "ids_exceptionDeletePredefinedGroup", g).
        /// </summary>
        public static string Ids_ExceptionDeletePredefinedGroup(object arg0)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_exceptionDeletePredefinedGroup", arg0);
        }

        public static ATResourceString Ids_ExceptionDeletePredefinedGroupObj(object arg0)
        {
            return new ATResourceString("AtlasSrv", "ids_exceptionDeletePredefinedGroup", arg0);
        }

        /// <summary>
        /// Two arguments are passed through to Format, first arg0 and then arg1.
        /// </summary>
        public static string Ids_ErrorDefectLicenseFile(object arg0, object arg1)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_errorDefectLicenseFile", arg0, arg1);
        }

        public static ATResourceString Ids_ErrorDefectLicenseFileObj(object arg0, object arg1)
        {
            return new ATResourceString("AtlasSrv", "ids_errorDefectLicenseFile", arg0, arg1);
        }

        /// <summary>
        /// Plain lookup. The key is forwarded exactly as spelled.
        /// </summary>
        public static string Ids_ExceptionRolholderWithEmptyGuid
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_ExceptionRolholderWithEmptyGuid"); }
        }

        public static ATResourceString Ids_ExceptionRolholderWithEmptyGuidObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_ExceptionRolholderWithEmptyGuid"); }
        }

        /// <summary>
        /// Takes one argument and forwards it positionally to Format after the table and the key.
        /// </summary>
        public static string Ids_UserSendPassword(object arg0)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_UserSendPassword", arg0);
        }

        public static ATResourceString Ids_UserSendPasswordObj(object arg0)
        {
            return new ATResourceString("AtlasSrv", "ids_UserSendPassword", arg0);
        }

        public static string Ids_ATMSSQLDataServices_NoVersion
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_ATMSSQLDataServices_NoVersion"); }
        }

        public static ATResourceString Ids_ATMSSQLDataServices_NoVersionObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_ATMSSQLDataServices_NoVersion"); }
        }

        /// <summary>
        /// The key has several underscore-separated segments and is read through GetString with no
        /// arguments.
        /// </summary>
        public static string Ids_Ex_graph_AppCredential_DisplayNameEmpty
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_ex_graph_AppCredential_DisplayNameEmpty"); }
        }

        public static ATResourceString Ids_Ex_graph_AppCredential_DisplayNameEmptyObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_ex_graph_AppCredential_DisplayNameEmpty"); }
        }

        public static string Ids_RightDescrContainerWrite
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrContainerWrite"); }
        }

        public static ATResourceString Ids_RightDescrContainerWriteObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightDescrContainerWrite"); }
        }

        /// <summary>
        /// Forwards two arguments, arg0 and then arg1, after the "ids_log_MSQLConnectError" key.
        /// </summary>
        public static string Ids_Log_MSQLConnectError(object arg0, object arg1)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_log_MSQLConnectError", arg0, arg1);
        }

        public static ATResourceString Ids_Log_MSQLConnectErrorObj(object arg0, object arg1)
        {
            return new ATResourceString("AtlasSrv", "ids_log_MSQLConnectError", arg0, arg1);
        }

        public static string Ids_ExceptionConfigGroupDelete
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_ExceptionConfigGroupDelete"); }
        }

        public static ATResourceString Ids_ExceptionConfigGroupDeleteObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_ExceptionConfigGroupDelete"); }
        }

        /// <summary>
        /// One argument follows the key exactly as spelled. Format receives it as the only value.
        /// </summary>
        public static string Ids_TemplateWorkstationErrorCoulNotCreateDefault(object arg0)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_TemplateWorkstationErrorCoulNotCreateDefault", arg0);
        }

        public static ATResourceString Ids_TemplateWorkstationErrorCoulNotCreateDefaultObj(object arg0)
        {
            return new ATResourceString("AtlasSrv", "ids_TemplateWorkstationErrorCoulNotCreateDefault", arg0);
        }

        public static string Ids_RightDisplNameRoleHolderCreate
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameRoleHolderCreate"); }
        }

        public static ATResourceString Ids_RightDisplNameRoleHolderCreateObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightDisplNameRoleHolderCreate"); }
        }

        /// <summary>
        /// Parameterless lookup of a long key. Each access asks GetString again.
        /// </summary>
        public static string Ids_Ex_graph_GraphAppCredential_PermissionsScopeEmpty
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_ex_graph_GraphAppCredential_PermissionsScopeEmpty"); }
        }

        public static ATResourceString Ids_Ex_graph_GraphAppCredential_PermissionsScopeEmptyObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_ex_graph_GraphAppCredential_PermissionsScopeEmpty"); }
        }

        /// <summary>
        /// Three neighbouring properties each use their own key beginning with
        /// "ids_InvalidGeneralUrl". Each getter returns the text from GetString and performs no
        /// check of its own.
        /// </summary>
        public static string Ids_InvalidGeneralUrlWebClientApi
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_InvalidGeneralUrlWebClientApi"); }
        }

        public static ATResourceString Ids_InvalidGeneralUrlWebClientApiObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_InvalidGeneralUrlWebClientApi"); }
        }

        public static string Ids_InvalidGeneralUrlSuperUserWebApi
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_InvalidGeneralUrlSuperUserWebApi"); }
        }

        public static ATResourceString Ids_InvalidGeneralUrlSuperUserWebApiObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_InvalidGeneralUrlSuperUserWebApi"); }
        }

        public static string Ids_InvalidGeneralUrlAuthorizationServerWebApi
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_InvalidGeneralUrlAuthorizationServerWebApi"); }
        }

        public static ATResourceString Ids_InvalidGeneralUrlAuthorizationServerWebApiObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_InvalidGeneralUrlAuthorizationServerWebApi"); }
        }

        /// <summary>
        /// Four arguments are forwarded in order. A call with (w, x, y, z) becomes
        /// Format("AtlasSrv", key, w, x, y, z), so every value keeps its position.
        /// </summary>
        public static string Ids_Ex_graph_GraphAppManager_UpdateAndSavePermissionsOfAppCredentialFailed(object arg0, object arg1, object arg2, object arg3)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_ex_graph_GraphAppManager_UpdateAndSavePermissionsOfAppCredentialFailed", arg0, arg1, arg2, arg3);
        }

        /// <summary>
        /// Keeps the four-argument order identical to the string method above so that both forms
        /// stay interchangeable.
        /// </summary>
        public static ATResourceString Ids_Ex_graph_GraphAppManager_UpdateAndSavePermissionsOfAppCredentialFailedObj(object arg0, object arg1, object arg2, object arg3)
        {
            return new ATResourceString("AtlasSrv", "ids_ex_graph_GraphAppManager_UpdateAndSavePermissionsOfAppCredentialFailed", arg0, arg1, arg2, arg3);
        }

        public static string Ids_DescriptionOrganizationRootContainer
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_descriptionOrganizationRootContainer"); }
        }

        public static ATResourceString Ids_DescriptionOrganizationRootContainerObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_descriptionOrganizationRootContainer"); }
        }

        /// <summary>
        /// Three arguments are passed through positionally after the
        /// "ids_logCannotLoadUser_Exception" key.
        /// </summary>
        public static string Ids_LogCannotLoadUser_Exception(object arg0, object arg1, object arg2)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_logCannotLoadUser_Exception", arg0, arg1, arg2);
        }

        public static ATResourceString Ids_LogCannotLoadUser_ExceptionObj(object arg0, object arg1, object arg2)
        {
            return new ATResourceString("AtlasSrv", "ids_logCannotLoadUser_Exception", arg0, arg1, arg2);
        }

        public static string Ids_RoleXSUserStandardRoleDescription
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_roleXSUserStandardRoleDescription"); }
        }

        public static ATResourceString Ids_RoleXSUserStandardRoleDescriptionObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_roleXSUserStandardRoleDescription"); }
        }

        public static string Ids_NameBuiltinContainer
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_nameBuiltinContainer"); }
        }

        public static ATResourceString Ids_NameBuiltinContainerObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_nameBuiltinContainer"); }
        }

        /// <summary>
        /// Plain lookup with no arguments, so GetString is used.
        /// </summary>
        public static string Ids_ATMpxHelperNotFoundException
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_ATMpxHelperNotFoundException"); }
        }

        public static ATResourceString Ids_ATMpxHelperNotFoundExceptionObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_ATMpxHelperNotFoundException"); }
        }

        public static string Ids_RightRoleTeamMember
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightRoleTeamMember"); }
        }

        public static ATResourceString Ids_RightRoleTeamMemberObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightRoleTeamMember"); }
        }

        /// <summary>
        /// Five arguments are forwarded in order, the most taken by any entry here, a count shared
        /// with Ids_ExceptionInterlockSameSysId. A call with (v0, v1, v2, v3, v4) becomes
        /// Format("AtlasSrv", "ids_logWatchdogHardDiscSizeReached", v0, v1, v2, v3, v4).
        /// </summary>
        public static string Ids_LogWatchdogHardDiscSizeReached(object arg0, object arg1, object arg2, object arg3, object arg4)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_logWatchdogHardDiscSizeReached", arg0, arg1, arg2, arg3, arg4);
        }

        /// <summary>
        /// Stores all five arguments in the new ATResourceString in the same order that
        /// Ids_LogWatchdogHardDiscSizeReached uses.
        /// </summary>
        public static ATResourceString Ids_LogWatchdogHardDiscSizeReachedObj(object arg0, object arg1, object arg2, object arg3, object arg4)
        {
            return new ATResourceString("AtlasSrv", "ids_logWatchdogHardDiscSizeReached", arg0, arg1, arg2, arg3, arg4);
        }

        /// <summary>
        /// One argument is forwarded to Format after the "ids_UserResetVoicemailPIN" key.
        /// </summary>
        public static string Ids_UserResetVoicemailPIN(object arg0)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_UserResetVoicemailPIN", arg0);
        }

        public static ATResourceString Ids_UserResetVoicemailPINObj(object arg0)
        {
            return new ATResourceString("AtlasSrv", "ids_UserResetVoicemailPIN", arg0);
        }

        public static string Ids_AttributeDescriptionEmpty
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_attributeDescriptionEmpty"); }
        }

        public static ATResourceString Ids_AttributeDescriptionEmptyObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_attributeDescriptionEmpty"); }
        }

        public static string Ids_RoleholderXSUserStandardRoleDisplName
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_roleholderXSUserStandardRoleDisplName"); }
        }

        public static ATResourceString Ids_RoleholderXSUserStandardRoleDisplNameObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_roleholderXSUserStandardRoleDisplName"); }
        }

        public static string Ids_RightMonitorNumbersAfterTeamPickup
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_rightMonitorNumbersAfterTeamPickup"); }
        }

        public static ATResourceString Ids_RightMonitorNumbersAfterTeamPickupObj
        {
            get { return new ATResourceString("AtlasSrv", "ids_rightMonitorNumbersAfterTeamPickup"); }
        }

        /// <summary>
        /// The single argument follows the key exactly as spelled into Format.
        /// </summary>
        public static string Ids_ExceptionCantCreateUserForSystemAccess(object arg0)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_ExceptionCantCreateUserForSystemAccess", arg0);
        }

        public static ATResourceString Ids_ExceptionCantCreateUserForSystemAccessObj(object arg0)
        {
            return new ATResourceString("AtlasSrv", "ids_ExceptionCantCreateUserForSystemAccess", arg0);
        }

        /// <summary>
        /// Five positional arguments are passed straight through. Reordering the parameters would
        /// reorder the values Format receives.
        /// </summary>
        public static string Ids_ExceptionInterlockSameSysId(object arg0, object arg1, object arg2, object arg3, object arg4)
        {
            return ATResourceServices.Format("AtlasSrv", "ids_exceptionInterlockSameSysId", arg0, arg1, arg2, arg3, arg4);
        }

        /// <summary>
        /// Builds the object form with the same five arguments, in the same order as the string
        /// method.
        /// </summary>
        public static ATResourceString Ids_ExceptionInterlockSameSysIdObj(object arg0, object arg1, object arg2, object arg3, object arg4)
        {
            return new ATResourceString("AtlasSrv", "ids_exceptionInterlockSameSysId", arg0, arg1, arg2, arg3, arg4);
        }

        /// <summary>
        /// Returns only text. Like the other properties, it calls GetString with the "AtlasSrv"
        /// table on every read.
        /// </summary>
        public static string Ids_InvalidGeneralXmppDomain
        {
            get { return ATResourceServices.GetString("AtlasSrv", "ids_InvalidGeneralXmppDomain"); }
        }
    }
}
