namespace CALBEREL.Atlas
{
    /// <summary>
    ///  This class represents the generated resource.
    /// </summary>
    internal sealed partial class ResX
    {
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_rightDisplNameLicenseRemovePackage"
        /// </returns>
        /// </summary>
        public static string Ids_RightDisplNameLicenseRemovePackage {
            // Every string property here repeats the lookup on each read, because nothing is
            // cached in this class. Callers in loops pay for one resource lookup per read.
            get {
                // The first argument names the resource set and the second is the entry key. The
                // key must match the resource entry exactly, including its lower-case first
                // letter, which differs from the property name. Renaming the property leaves the
                // lookup intact, but editing the key string breaks it.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameLicenseRemovePackage");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_rightDisplNameLicenseRemovePackage"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameLicenseRemovePackageObj {
            get {
                // A new resource object is built on every read, so two reads never return the same
                // instance. The text is only resolved later, when the object itself is turned into
                // a string.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameLicenseRemovePackage");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_exceptionInterlockLoginAttempts"
        /// </returns>
        /// </summary>
        public static string Ids_ExceptionInterlockLoginAttempts {
            get {
                // Same set name and key as the Obj variant below. The two must stay identical, or
                // the immediate and deferred forms show different texts.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_exceptionInterlockLoginAttempts");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_exceptionInterlockLoginAttempts"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionInterlockLoginAttemptsObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionInterlockLoginAttempts");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ActionType_Execute"
        /// </returns>
        /// </summary>
        public static string Ids_ActionType_Execute(object arg0) {
            // The single argument fills the entry's one placeholder. The entry text must not use
            // more placeholders than the arguments passed here.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ActionType_Execute", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ActionType_Execute"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ActionType_ExecuteObj(object arg0) {
            // The argument is stored with the key and only applied when the text is resolved.
            // Because of that, a mutable object passed here is formatted in whatever state it has
            // at that later time.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ActionType_Execute", arg0);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_LicenseOwnerUnknowned"
        /// </returns>
        /// </summary>
        public static string Ids_LicenseOwnerUnknowned {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_LicenseOwnerUnknowned");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_LicenseOwnerUnknowned"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseOwnerUnknownedObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseOwnerUnknowned");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_CleanUpSummary"
        /// </returns>
        /// </summary>
        public static string Ids_CleanUpSummary(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5) {
            // Six arguments go through in order, so arg0 fills the first placeholder and arg5 the
            // sixth. Reordering the parameters swaps the values in the summary text without any
            // compile-time error.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_CleanUpSummary", arg0, arg1, arg2, arg3, arg4, arg5);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_CleanUpSummary"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_CleanUpSummaryObj(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5) {
            // The six arguments are kept in the same order as in Ids_CleanUpSummary. Both members
            // must keep matching parameter lists for the deferred and immediate texts to agree.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_CleanUpSummary", arg0, arg1, arg2, arg3, arg4, arg5);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_descrPublicResContainer"
        /// </returns>
        /// </summary>
        public static string Ids_DescrPublicResContainer {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descrPublicResContainer");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_descrPublicResContainer"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescrPublicResContainerObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descrPublicResContainer");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_rightDescrTemplateEnumerate"
        /// </returns>
        /// </summary>
        public static string Ids_RightDescrTemplateEnumerate {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrTemplateEnumerate");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_rightDescrTemplateEnumerate"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrTemplateEnumerateObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrTemplateEnumerate");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_exceptionGroupExistsName"
        /// </returns>
        /// </summary>
        public static string Ids_ExceptionGroupExistsName(object arg0) {
            // The name passed in is inserted into the message as is. Every overload in this class
            // takes object, so any value type is boxed.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionGroupExistsName", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_exceptionGroupExistsName"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionGroupExistsNameObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionGroupExistsName", arg0);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_branchFederationExtName"
        /// </returns>
        /// </summary>
        public static string Ids_BranchFederationExtName {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_branchFederationExtName");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_branchFederationExtName"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_BranchFederationExtNameObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_branchFederationExtName");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ATDataTypeNotSupportedException"
        /// </returns>
        /// </summary>
        public static string Ids_ATDataTypeNotSupportedException(object arg0, object arg1) {
            // Two placeholders are filled, arg0 first and then arg1. The entry text decides where
            // each one appears, which need not be the order in which they are passed.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ATDataTypeNotSupportedException", arg0, arg1);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ATDataTypeNotSupportedException"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATDataTypeNotSupportedExceptionObj(object arg0, object arg1) {
            // The argument order here must match Ids_ATDataTypeNotSupportedException, since both
            // use the same entry.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATDataTypeNotSupportedException", arg0, arg1);
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ActionType_ResetLine"
        /// </returns>
        /// </summary>
        public static string Ids_ActionType_ResetLine(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ActionType_ResetLine", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ActionType_ResetLine"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ActionType_ResetLineObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ActionType_ResetLine", arg0);
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ExceptionActualisationOfGroupUsers"
        /// </returns>
        /// </summary>
        public static string Ids_ExceptionActualisationOfGroupUsers(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionActualisationOfGroupUsers", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ExceptionActualisationOfGroupUsers"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionActualisationOfGroupUsersObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionActualisationOfGroupUsers", arg0);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_LicenseUnknownSystemId"
        /// </returns>
        /// </summary>
        public static string Ids_LicenseUnknownSystemId {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_LicenseUnknownSystemId");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_LicenseUnknownSystemId"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseUnknownSystemIdObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseUnknownSystemId");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ExceptionSyncGroupMapsFailed"
        /// </returns>
        /// </summary>
        public static string Ids_ExceptionSyncGroupMapsFailed {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ExceptionSyncGroupMapsFailed");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ExceptionSyncGroupMapsFailed"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionSyncGroupMapsFailedObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionSyncGroupMapsFailed");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_rightRoleAssistant"
        /// </returns>
        /// </summary>
        public static string Ids_RightRoleAssistant {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightRoleAssistant");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_rightRoleAssistant"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightRoleAssistantObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightRoleAssistant");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ProductLanguageInfo"
        /// </returns>
        /// </summary>
        public static string Ids_ProductLanguageInfo(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ProductLanguageInfo", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ProductLanguageInfo"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ProductLanguageInfoObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ProductLanguageInfo", arg0);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_LicenseExpiredSinceYesterdayTest"
        /// </returns>
        /// </summary>
        public static string Ids_LicenseExpiredSinceYesterdayTest {
            // Plain lookup with no arguments. The entry text must therefore not contain any
            // placeholders.
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_LicenseExpiredSinceYesterdayTest");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_LicenseExpiredSinceYesterdayTest"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseExpiredSinceYesterdayTestObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseExpiredSinceYesterdayTest");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_AllowGlobalAssistant"
        /// </returns>
        /// </summary>
        public static string Ids_AllowGlobalAssistant {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_AllowGlobalAssistant");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_AllowGlobalAssistant"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_AllowGlobalAssistantObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_AllowGlobalAssistant");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ATDirectoryClassMemberAttribute"
        /// </returns>
        /// </summary>
        public static string Ids_ATDirectoryClassMemberAttribute {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ATDirectoryClassMemberAttribute");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ATDirectoryClassMemberAttribute"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATDirectoryClassMemberAttributeObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATDirectoryClassMemberAttribute");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_InvalidGeneralUrlUMSettings"
        /// </returns>
        /// </summary>
        public static string Ids_InvalidGeneralUrlUMSettings {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_InvalidGeneralUrlUMSettings");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_InvalidGeneralUrlUMSettings"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_InvalidGeneralUrlUMSettingsObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_InvalidGeneralUrlUMSettings");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_InvalidGeneralUrlLicenseServer"
        /// </returns>
        /// </summary>
        public static string Ids_InvalidGeneralUrlLicenseServer {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_InvalidGeneralUrlLicenseServer");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_InvalidGeneralUrlLicenseServer"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_InvalidGeneralUrlLicenseServerObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_InvalidGeneralUrlLicenseServer");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_License_CouldNotRemoveLicCollector"
        /// </returns>
        /// </summary>
        public static string Ids_License_CouldNotRemoveLicCollector(object arg0) {
            // One argument goes into the message; the entry is looked up in the same resource set
            // as all the others.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_License_CouldNotRemoveLicCollector", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_License_CouldNotRemoveLicCollector"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_License_CouldNotRemoveLicCollectorObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_License_CouldNotRemoveLicCollector", arg0);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_Err_MissingRole"
        /// </returns>
        /// </summary>
        public static string Ids_Err_MissingRole {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_Err_MissingRole");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_Err_MissingRole"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Err_MissingRoleObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_Err_MissingRole");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_languageEnglish"
        /// </returns>
        /// </summary>
        public static string Ids_LanguageEnglish {
            get {
                // The key is the lower-case "ids_languageEnglish", while the property is named
                // Ids_LanguageEnglish. Only the key string takes part in the lookup.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_languageEnglish");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_languageEnglish"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LanguageEnglishObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_languageEnglish");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_exceptionGroupModified"
        /// </returns>
        /// </summary>
        public static string Ids_ExceptionGroupModified(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionGroupModified", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_exceptionGroupModified"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionGroupModifiedObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionGroupModified", arg0);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_moduleName"
        /// </returns>
        /// </summary>
        public static string Ids_ModuleName {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_moduleName");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_moduleName"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ModuleNameObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_moduleName");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_wellknownGroupXSAllDisplName"
        /// </returns>
        /// </summary>
        public static string Ids_WellknownGroupXSAllDisplName {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSAllDisplName");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_wellknownGroupXSAllDisplName"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSAllDisplNameObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSAllDisplName");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_logChangeLogUnscheduledCleanUp"
        /// </returns>
        /// </summary>
        public static string Ids_LogChangeLogUnscheduledCleanUp {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_logChangeLogUnscheduledCleanUp");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_logChangeLogUnscheduledCleanUp"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogChangeLogUnscheduledCleanUpObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logChangeLogUnscheduledCleanUp");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_CannotSetUnknownValue"
        /// </returns>
        /// </summary>
        public static string Ids_CannotSetUnknownValue {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_CannotSetUnknownValue");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_CannotSetUnknownValue"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_CannotSetUnknownValueObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_CannotSetUnknownValue");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_LogEventHandlerMail"
        /// </returns>
        /// </summary>
        public static string Ids_LogEventHandlerMail {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_LogEventHandlerMail");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_LogEventHandlerMail"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogEventHandlerMailObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LogEventHandlerMail");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_logWatchdogThreadpoolWorkerThreadLimitReached"
        /// </returns>
        /// </summary>
        public static string Ids_LogWatchdogThreadpoolWorkerThreadLimitReached(object arg0) {
            // The value passed in is inserted into the log text when this method is called, not at
            // a later point.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logWatchdogThreadpoolWorkerThreadLimitReached", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_logWatchdogThreadpoolWorkerThreadLimitReached"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogWatchdogThreadpoolWorkerThreadLimitReachedObj(object arg0) {
            // The deferred form stores the argument until the text is resolved. This lets the
            // message be rendered later, possibly in another language, with the same value.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logWatchdogThreadpoolWorkerThreadLimitReached", arg0);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ATMSSQLDataServices_NoDBInfo"
        /// </returns>
        /// </summary>
        public static string Ids_ATMSSQLDataServices_NoDBInfo {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ATMSSQLDataServices_NoDBInfo");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ATMSSQLDataServices_NoDBInfo"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATMSSQLDataServices_NoDBInfoObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATMSSQLDataServices_NoDBInfo");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_rightDescrUserDelete"
        /// </returns>
        /// </summary>
        public static string Ids_RightDescrUserDelete {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrUserDelete");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_rightDescrUserDelete"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrUserDeleteObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrUserDelete");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_roleXSUserStandardRoleDisplName"
        /// </returns>
        /// </summary>
        public static string Ids_RoleXSUserStandardRoleDisplName {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_roleXSUserStandardRoleDisplName");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_roleXSUserStandardRoleDisplName"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RoleXSUserStandardRoleDisplNameObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_roleXSUserStandardRoleDisplName");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ex_ATDirectoryDuplicateObjectException"
        /// </returns>
        /// </summary>
        public static string Ids_Ex_ATDirectoryDuplicateObjectException(object arg0) {
            // The key keeps its "ex" prefix in lower case, while the member name capitalizes it.
            // Both must stay as written.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_ATDirectoryDuplicateObjectException", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ex_ATDirectoryDuplicateObjectException"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_ATDirectoryDuplicateObjectExceptionObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_ATDirectoryDuplicateObjectException", arg0);
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ATRegistryDepartmentFix"
        /// </returns>
        /// </summary>
        public static string Ids_ATRegistryDepartmentFix(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ATRegistryDepartmentFix", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ATRegistryDepartmentFix"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATRegistryDepartmentFixObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATRegistryDepartmentFix", arg0);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_rightDisplNameRoleWrite"
        /// </returns>
        /// </summary>
        public static string Ids_RightDisplNameRoleWrite {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameRoleWrite");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_rightDisplNameRoleWrite"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameRoleWriteObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameRoleWrite");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_StatupInfoXmppMigration"
        /// </returns>
        /// </summary>
        public static string Ids_StatupInfoXmppMigration(object arg0) {
            // The key is kept exactly as spelled in the resource set, including the spelling
            // "Statup". Correcting it in only one place breaks the lookup.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_StatupInfoXmppMigration", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_StatupInfoXmppMigration"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_StatupInfoXmppMigrationObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_StatupInfoXmppMigration", arg0);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_nameAdminContainer"
        /// </returns>
        /// </summary>
        public static string Ids_NameAdminContainer {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_nameAdminContainer");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_nameAdminContainer"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_NameAdminContainerObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_nameAdminContainer");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_descrLogCategoryLicense"
        /// </returns>
        /// </summary>
        public static string Ids_DescrLogCategoryLicense {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryLicense");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_descrLogCategoryLicense"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescrLogCategoryLicenseObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descrLogCategoryLicense");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_rightDisplNameContainerDelete"
        /// </returns>
        /// </summary>
        public static string Ids_RightDisplNameContainerDelete {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameContainerDelete");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_rightDisplNameContainerDelete"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameContainerDeleteObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameContainerDelete");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ATMpxSrvDspSinkNotFoundException"
        /// </returns>
        /// </summary>
        public static string Ids_ATMpxSrvDspSinkNotFoundException {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ATMpxSrvDspSinkNotFoundException");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ATMpxSrvDspSinkNotFoundException"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATMpxSrvDspSinkNotFoundExceptionObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATMpxSrvDspSinkNotFoundException");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_autoShutDownServer"
        /// </returns>
        /// </summary>
        public static string Ids_AutoShutDownServer {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_autoShutDownServer");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_autoShutDownServer"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_AutoShutDownServerObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_autoShutDownServer");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_exceptionContainerExistsGuid"
        /// </returns>
        /// </summary>
        public static string Ids_ExceptionContainerExistsGuid(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionContainerExistsGuid", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_exceptionContainerExistsGuid"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionContainerExistsGuidObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionContainerExistsGuid", arg0);
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_logWatchdogSomeClientsCouldNotReleaseResources"
        /// </returns>
        /// </summary>
        public static string Ids_LogWatchdogSomeClientsCouldNotReleaseResources(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logWatchdogSomeClientsCouldNotReleaseResources", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_logWatchdogSomeClientsCouldNotReleaseResources"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogWatchdogSomeClientsCouldNotReleaseResourcesObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logWatchdogSomeClientsCouldNotReleaseResources", arg0);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_rightDescrRoleHolderDelete"
        /// </returns>
        /// </summary>
        public static string Ids_RightDescrRoleHolderDelete {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrRoleHolderDelete");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_rightDescrRoleHolderDelete"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrRoleHolderDeleteObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrRoleHolderDelete");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_exceptionUserLockedAccount"
        /// </returns>
        /// </summary>
        public static string Ids_ExceptionUserLockedAccount(object arg0, object arg1) {
            // Two arguments fill the entry's two placeholders, in order.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionUserLockedAccount", arg0, arg1);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_exceptionUserLockedAccount"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionUserLockedAccountObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionUserLockedAccount", arg0, arg1);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_wellknownUserXSOwnerDescr"
        /// </returns>
        /// </summary>
        public static string Ids_WellknownUserXSOwnerDescr {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownUserXSOwnerDescr");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_wellknownUserXSOwnerDescr"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownUserXSOwnerDescrObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownUserXSOwnerDescr");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_log_graph_GraphAppManager_Initialized"
        /// </returns>
        /// </summary>
        public static string Ids_Log_graph_GraphAppManager_Initialized {
            get {
                // The key mixes lower-case and underscore-separated segments, and it must match
                // the resource entry character for character.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_log_graph_GraphAppManager_Initialized");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_log_graph_GraphAppManager_Initialized"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_graph_GraphAppManager_InitializedObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_graph_GraphAppManager_Initialized");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_rightDisplNameLicenseRead"
        /// </returns>
        /// </summary>
        public static string Ids_RightDisplNameLicenseRead {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameLicenseRead");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_rightDisplNameLicenseRead"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameLicenseReadObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameLicenseRead");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ex_graph_GraphCredentialDataAccess_Error"
        /// </returns>
        /// </summary>
        public static string Ids_Ex_graph_GraphCredentialDataAccess_Error(object arg0) {
            // One argument is inserted into the error text; the key keeps its lower-case "graph"
            // segment.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_graph_GraphCredentialDataAccess_Error", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ex_graph_GraphCredentialDataAccess_Error"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_GraphCredentialDataAccess_ErrorObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_GraphCredentialDataAccess_Error", arg0);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ATRegistryNoRegSetAttribute"
        /// </returns>
        /// </summary>
        public static string Ids_ATRegistryNoRegSetAttribute {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ATRegistryNoRegSetAttribute");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ATRegistryNoRegSetAttribute"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATRegistryNoRegSetAttributeObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATRegistryNoRegSetAttribute");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ATMpxSrvDspSendSinkNotFoundException"
        /// </returns>
        /// </summary>
        public static string Ids_ATMpxSrvDspSendSinkNotFoundException {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ATMpxSrvDspSendSinkNotFoundException");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ATMpxSrvDspSendSinkNotFoundException"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATMpxSrvDspSendSinkNotFoundExceptionObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATMpxSrvDspSendSinkNotFoundException");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_exceptionObjectExistsInMap"
        /// </returns>
        /// </summary>
        public static string Ids_ExceptionObjectExistsInMap(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionObjectExistsInMap", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_exceptionObjectExistsInMap"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionObjectExistsInMapObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionObjectExistsInMap", arg0);
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ActionType_ChangeVoicemailPIN"
        /// </returns>
        /// </summary>
        public static string Ids_ActionType_ChangeVoicemailPIN(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ActionType_ChangeVoicemailPIN", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ActionType_ChangeVoicemailPIN"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ActionType_ChangeVoicemailPINObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ActionType_ChangeVoicemailPIN", arg0);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_rightDisplNameGroupCreate"
        /// </returns>
        /// </summary>
        public static string Ids_RightDisplNameGroupCreate {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameGroupCreate");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_rightDisplNameGroupCreate"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameGroupCreateObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameGroupCreate");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_InvalidXmppAddress"
        /// </returns>
        /// </summary>
        public static string Ids_InvalidXmppAddress {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_InvalidXmppAddress");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_InvalidXmppAddress"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_InvalidXmppAddressObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_InvalidXmppAddress");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_exceptionUserExistsGuid"
        /// </returns>
        /// </summary>
        public static string Ids_ExceptionUserExistsGuid(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionUserExistsGuid", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_exceptionUserExistsGuid"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionUserExistsGuidObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionUserExistsGuid", arg0);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_nameLogContainer"
        /// </returns>
        /// </summary>
        public static string Ids_NameLogContainer {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_nameLogContainer");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_nameLogContainer"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_NameLogContainerObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_nameLogContainer");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_UrlAnalytics"
        /// </returns>
        /// </summary>
        public static string Ids_UrlAnalytics {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_UrlAnalytics");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_UrlAnalytics"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_UrlAnalyticsObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UrlAnalytics");
            }
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_descriptionAdminContainer"
        /// </returns>
        /// </summary>
        public static string Ids_DescriptionAdminContainer {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descriptionAdminContainer");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_descriptionAdminContainer"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescriptionAdminContainerObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descriptionAdminContainer");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_ExceptionRightNotFoundArgsNull"
        /// </returns>
        /// </summary>
        public static string Ids_ExceptionRightNotFoundArgsNull(object arg0) {
            // Even though the name mentions null, the argument is simply passed on to Format. This
            // class does not check it.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionRightNotFoundArgsNull", arg0);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_ExceptionRightNotFoundArgsNull"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionRightNotFoundArgsNullObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionRightNotFoundArgsNull", arg0);
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_exceptionAccessDenied"
        /// </returns>
        /// </summary>
        public static string Ids_ExceptionAccessDenied(object arg0, object arg1) {
            // Two arguments go in, arg0 first and then arg1, matching the order in the deferred
            // variant below.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionAccessDenied", arg0, arg1);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_exceptionAccessDenied"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionAccessDeniedObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionAccessDenied", arg0, arg1);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_InvalidAccountNameAdmin"
        /// </returns>
        /// </summary>
        public static string Ids_InvalidAccountNameAdmin {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_InvalidAccountNameAdmin");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_InvalidAccountNameAdmin"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_InvalidAccountNameAdminObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_InvalidAccountNameAdmin");
            }
        }
        /// <summary>
        /// Gets the formatted string of a string constant for lookup in the project resources.
        /// <returns>
        /// "ids_CantRenameFile"
        /// </returns>
        /// </summary>
        public static string Ids_CantRenameFile(object arg0, object arg1, object arg2) {
            // Three arguments fill the entry's placeholders in order, arg0 through arg2. Adding a
            // placeholder to the entry text needs a matching new parameter here and in the Obj
            // variant.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_CantRenameFile", arg0, arg1, arg2);
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_CantRenameFile"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_CantRenameFileObj(object arg0, object arg1, object arg2) {
            // Argument order must match Ids_CantRenameFile, since both resolve the same entry.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_CantRenameFile", arg0, arg1, arg2);
        }
        /// <summary>
        /// Gets the string constant for lookup in the project resources.
        /// <returns>
        /// "ids_rightRoleBlockedPerson"
        /// </returns>
        /// </summary>
        public static string Ids_RightRoleBlockedPerson {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightRoleBlockedPerson");
            }
        }
        /// <summary>
        /// Gets the string as a string resource object for lookup in the project resources as string resource object.
        /// <returns>
        /// "ids_rightRoleBlockedPerson"
        /// </returns>
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightRoleBlockedPersonObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightRoleBlockedPerson");
            }
        }
    }
}
