namespace CALBEREL.Atlas {
    
    
    /// <summary>
    ///   Encapsulates the resource strings from the specified assemblies.
    /// </summary>
    internal sealed partial class ResX {
        /// <summary>
        /// Access to 'ids_JournalAllMissedCalls'.
        /// </summary>
        public static string Ids_JournalAllMissedCalls {
            get {
                // Each read calls the lookup again and nothing is cached here, so the text follows
                // whatever culture or resource state the lookup uses at the moment of the call.
                // The key here starts with lower-case "ids_", while the property name starts with
                // "Ids_". The literal key must stay exactly as it appears in the "AtlasClt"
                // resource set, whatever the property is called.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_JournalAllMissedCalls");
            }
        }
        
        /// <summary>
        /// Access to 'ids_JournalAllMissedCalls' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_JournalAllMissedCallsObj {
            get {
                // A new object is built on every read and holds only the resource set name and
                // key. Callers that keep it can resolve the text later, instead of keeping a
                // string already fixed in one language.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_JournalAllMissedCalls");
            }
        }
        
        /// <summary>
        /// Access to 'ids_SoundForwarding'.
        /// </summary>
        public static string Ids_SoundForwarding {
            get {
                // This key is also read from the client set "AtlasClt", even though this class
                // lives in the server export assembly. Moving the key to "AtlasSrv" would need
                // this set name to change with it.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_SoundForwarding");
            }
        }
        
        /// <summary>
        /// Access to 'ids_SoundForwarding' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_SoundForwardingObj {
            get {
                // This mirrors the string property above and uses the same set name and key. The
                // two must be changed together or they will return different texts.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_SoundForwarding");
            }
        }
        
        /// <summary>
        /// Access to 'ids_SoundRecording'.
        /// </summary>
        public static string Ids_SoundRecording {
            get {
                // Sound labels share the "ids_Sound" key prefix. Renaming the key here without
                // renaming it in the resource set breaks only this accessor.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_SoundRecording");
            }
        }
        
        /// <summary>
        /// Access to 'ids_SoundRecording' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_SoundRecordingObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_SoundRecording");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_TwentyforHours'.
        /// </summary>
        public static string Ids_TwentyforHours {
            get {
                // This key starts with upper-case "Ids_", unlike the lower-case "ids_" keys above.
                // If the lookup matches keys by exact case, it must keep this spelling, including
                // "Twentyfor".
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "Ids_TwentyforHours");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_TwentyforHours' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_TwentyforHoursObj {
            get {
                // This uses the same literal key as the string property above, with upper-case
                // "Ids_" and the spelling "Twentyfor".
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "Ids_TwentyforHours");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_TimeFormat'.
        /// </summary>
        public static string Ids_TimeFormat {
            get {
                // The returned text is a resource value, so callers that pass it to date or time
                // formatting depend on the translators keeping it a valid format pattern in every
                // language.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "Ids_TimeFormat");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_TimeFormat' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_TimeFormatObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "Ids_TimeFormat");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_TimeFormatEnding'.
        /// </summary>
        public static string Ids_TimeFormatEnding {
            get {
                // This is a separate key from Ids_TimeFormat. A caller that builds a time from
                // both texts relies on each language supplying both.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "Ids_TimeFormatEnding");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_TimeFormatEnding' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_TimeFormatEndingObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "Ids_TimeFormatEnding");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_DateFormat'.
        /// </summary>
        public static string Ids_DateFormat {
            get {
                // This is a date pattern read from resources, so the date layout can differ
                // between languages without any code change.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "Ids_DateFormat");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_DateFormat' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DateFormatObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "Ids_DateFormat");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_TimeCultureInfoStr'.
        /// </summary>
        public static string Ids_TimeCultureInfoStr {
            get {
                // The name suggests a culture identifier kept as text. Whatever parses it depends
                // on each translation holding a value that the parser accepts.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "Ids_TimeCultureInfoStr");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_TimeCultureInfoStr' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_TimeCultureInfoStrObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "Ids_TimeCultureInfoStr");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_PostProcessingTime_Seconds90'.
        /// </summary>
        public static string Ids_PostProcessingTime_Seconds90 {
            get {
                // The numbers 90, 2, 3 and 4 are only part of the key names. Nothing in this class
                // computes a duration from them.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "Ids_PostProcessingTime_Seconds90");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_PostProcessingTime_Seconds90' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_PostProcessingTime_Seconds90Obj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "Ids_PostProcessingTime_Seconds90");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_PostProcessingTime_Minutes2'.
        /// </summary>
        public static string Ids_PostProcessingTime_Minutes2 {
            get {
                // This is one of a fixed set of labels. Adding another duration needs a new key in
                // "AtlasClt" and a new pair of accessors.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "Ids_PostProcessingTime_Minutes2");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_PostProcessingTime_Minutes2' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_PostProcessingTime_Minutes2Obj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "Ids_PostProcessingTime_Minutes2");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_PostProcessingTime_Minutes3'.
        /// </summary>
        public static string Ids_PostProcessingTime_Minutes3 {
            get {
                // This follows the same pattern as the Minutes2 accessor, with its own key.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "Ids_PostProcessingTime_Minutes3");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_PostProcessingTime_Minutes3' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_PostProcessingTime_Minutes3Obj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "Ids_PostProcessingTime_Minutes3");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_PostProcessingTime_Minutes4'.
        /// </summary>
        public static string Ids_PostProcessingTime_Minutes4 {
            get {
                // This is the last of the post-processing time labels in this class.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "Ids_PostProcessingTime_Minutes4");
            }
        }
        
        /// <summary>
        /// Access to 'Ids_PostProcessingTime_Minutes4' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_PostProcessingTime_Minutes4Obj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "Ids_PostProcessingTime_Minutes4");
            }
        }
        
        /// <summary>
        /// Access to 'LICENSE-51-WEBAPIMCP'.
        /// </summary>
        public static string LICENSE_51_WEBAPIMCP {
            get {
                // The key keeps its hyphens, "LICENSE-51-WEBAPIMCP", because the property name
                // cannot contain them. Only the property name uses underscores.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-51-WEBAPIMCP");
            }
        }
        
        /// <summary>
        /// Access to 'LICENSE-51-WEBAPIMCP' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString LICENSE_51_WEBAPIMCPObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-51-WEBAPIMCP");
            }
        }
        
        /// <summary>
        /// Gets the formatted contents of 'LICENSE-51-WEBAPIMCP_FORMAT'.
        /// </summary>
        public static string LICENSE_51_WEBAPIMCP_FORMAT(object arg0) {
            // The key ends in "_FORMAT", with an underscore, while the matching key for LICENSE-53
            // ends in "-FORMAT", with a hyphen. Each literal must match its resource entry
            // exactly. One argument is passed, so the resource text should not refer to more than
            // placeholder 0.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-51-WEBAPIMCP_FORMAT", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'LICENSE-51-WEBAPIMCP_FORMAT' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString LICENSE_51_WEBAPIMCP_FORMATObj(object arg0) {
            // The argument is stored with the set name and key, so the text can be formatted
            // later. The argument value is held from the moment of this call.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-51-WEBAPIMCP_FORMAT", arg0);
        }
        
        /// <summary>
        /// Access to 'LICENSE-53-TTSSERVICE'.
        /// </summary>
        public static string LICENSE_53_TTSSERVICE {
            get {
                // This is a license label from the client set "AtlasClt", which matches the set
                // used by LICENSE-51.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-53-TTSSERVICE");
            }
        }
        
        /// <summary>
        /// Access to 'LICENSE-53-TTSSERVICE' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString LICENSE_53_TTSSERVICEObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-53-TTSSERVICE");
            }
        }
        
        /// <summary>
        /// Gets the formatted contents of 'LICENSE-53-TTSSERVICE-FORMAT'.
        /// </summary>
        public static string LICENSE_53_TTSSERVICE_FORMAT(object arg0) {
            // Here the key ends in "-FORMAT" with a hyphen. Copying the underscore form from
            // LICENSE_51_WEBAPIMCP_FORMAT would point at a different key.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-53-TTSSERVICE-FORMAT", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'LICENSE-53-TTSSERVICE-FORMAT' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString LICENSE_53_TTSSERVICE_FORMATObj(object arg0) {
            // This uses the same key and the same single argument as LICENSE_53_TTSSERVICE_FORMAT
            // above.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-53-TTSSERVICE-FORMAT", arg0);
        }
        
        /// <summary>
        /// Access to 'ids_rightRoleShowUserPicture'.
        /// </summary>
        public static string Ids_RightRoleShowUserPicture {
            get {
                // From this point on, keys come from the server set "AtlasSrv". The set name is
                // the first argument and must match the set that actually holds the key.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightRoleShowUserPicture");
            }
        }
        
        /// <summary>
        /// Access to 'ids_rightRoleShowUserPicture' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightRoleShowUserPictureObj {
            get {
                // This is the deferred form of Ids_RightRoleShowUserPicture and uses the same
                // "AtlasSrv" set and key.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightRoleShowUserPicture");
            }
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ex_ATDirectoryModifiedException'.
        /// </summary>
        public static string Ids_Ex_ATDirectoryModifiedException(object arg0) {
            // This is an exception message with one argument. The accessor is named with "Ex_"
            // while the key keeps the lower-case "ids_ex_" prefix.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_ATDirectoryModifiedException", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ex_ATDirectoryModifiedException' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_ATDirectoryModifiedExceptionObj(object arg0) {
            // The argument travels inside the resource object, so an exception can carry text that
            // is formatted later in the reader's language.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_ATDirectoryModifiedException", arg0);
        }
        
        /// <summary>
        /// Access to 'ids_roleholderXSAdminDisplName'.
        /// </summary>
        public static string Ids_RoleholderXSAdminDisplName {
            get {
                // "DisplName" is spelled this way in the key. The literal must not be corrected
                // unless the resource entry changes too.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_roleholderXSAdminDisplName");
            }
        }
        
        /// <summary>
        /// Access to 'ids_roleholderXSAdminDisplName' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RoleholderXSAdminDisplNameObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_roleholderXSAdminDisplName");
            }
        }
        
        /// <summary>
        /// Access to 'ids_rightDescrEnumerate'.
        /// </summary>
        public static string Ids_RightDescrEnumerate {
            get {
                // Right descriptions and right display names use separate keys ("rightDescr" and
                // "rightDisplName"), so each right needs both entries in the resource set.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrEnumerate");
            }
        }
        
        /// <summary>
        /// Access to 'ids_rightDescrEnumerate' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrEnumerateObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrEnumerate");
            }
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ExceptionActualisationOfGroupAdministrators'.
        /// </summary>
        public static string Ids_ExceptionActualisationOfGroupAdministrators(object arg0) {
            // "Actualisation" is the spelling stored in the key. This accessor passes one
            // argument.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionActualisationOfGroupAdministrators", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ExceptionActualisationOfGroupAdministrators' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionActualisationOfGroupAdministratorsObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionActualisationOfGroupAdministrators", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_logLoadUserEnd_Exception'.
        /// </summary>
        public static string Ids_LogLoadUserEnd_Exception(object arg0) {
            // The log text takes one argument. Passing more here would have no placeholder to use
            // unless the resource text is changed as well.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logLoadUserEnd_Exception", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_logLoadUserEnd_Exception' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogLoadUserEnd_ExceptionObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logLoadUserEnd_Exception", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_changePWDResult'.
        /// </summary>
        public static string Ids_ChangePWDResult(object arg0) {
            // The key uses "PWD" in upper case, as written. The argument is inserted into the
            // result message.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_changePWDResult", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_changePWDResult' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ChangePWDResultObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_changePWDResult", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_logCannotLoadRoleHolder_Exception'.
        /// </summary>
        public static string Ids_LogCannotLoadRoleHolder_Exception(object arg0, object arg1, object arg2) {
            // Three arguments are passed in order as arg0, arg1 and arg2. Reordering them changes
            // which value lands in which placeholder of the stored text.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logCannotLoadRoleHolder_Exception", arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_logCannotLoadRoleHolder_Exception' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogCannotLoadRoleHolder_ExceptionObj(object arg0, object arg1, object arg2) {
            // This keeps the same argument order as the string method above, so both forms give
            // the same text.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logCannotLoadRoleHolder_Exception", arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ATLogExceptionMailHandlerParameters'.
        /// </summary>
        public static string Ids_ATLogExceptionMailHandlerParameters(object arg0) {
            // This is a log handler message with one argument.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ATLogExceptionMailHandlerParameters", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ATLogExceptionMailHandlerParameters' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATLogExceptionMailHandlerParametersObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATLogExceptionMailHandlerParameters", arg0);
        }
        
        /// <summary>
        /// Access to 'ids_MyGlobalAssistant'.
        /// </summary>
        public static string Ids_MyGlobalAssistant {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_MyGlobalAssistant");
            }
        }
        
        /// <summary>
        /// Access to 'ids_MyGlobalAssistant' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_MyGlobalAssistantObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_MyGlobalAssistant");
            }
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ActionType_Import'.
        /// </summary>
        public static string Ids_ActionType_Import(object arg0) {
            // Action type labels take one argument each. Compare Ids_ActionType_Unlock further
            // down, which follows the same shape.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ActionType_Import", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ActionType_Import' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ActionType_ImportObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ActionType_Import", arg0);
        }
        
        /// <summary>
        /// Access to 'ids_wellknownGroupXSExternalContactsDisplName'.
        /// </summary>
        public static string Ids_WellknownGroupXSExternalContactsDisplName {
            get {
                // "wellknownGroup" keys have matching display name and description entries. See
                // Ids_WellknownGroupXSExternalContactsDescr.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSExternalContactsDisplName");
            }
        }
        
        /// <summary>
        /// Access to 'ids_wellknownGroupXSExternalContactsDisplName' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSExternalContactsDisplNameObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSExternalContactsDisplName");
            }
        }
        
        /// <summary>
        /// Access to 'ids_LicenseFileContainsOldLicenses'.
        /// </summary>
        public static string Ids_LicenseFileContainsOldLicenses {
            get {
                // This is plain text with no arguments, unlike the other license messages in this
                // class that take values.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_LicenseFileContainsOldLicenses");
            }
        }
        
        /// <summary>
        /// Access to 'ids_LicenseFileContainsOldLicenses' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseFileContainsOldLicensesObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseFileContainsOldLicenses");
            }
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_UserClientConfigResetToDefaultException'.
        /// </summary>
        public static string Ids_UserClientConfigResetToDefaultException(object arg0) {
            // This is a "ResetToDefault" exception message with one argument. It mirrors
            // Ids_UserRelationshipResetToDefaultException.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_UserClientConfigResetToDefaultException", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_UserClientConfigResetToDefaultException' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_UserClientConfigResetToDefaultExceptionObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UserClientConfigResetToDefaultException", arg0);
        }
        
        /// <summary>
        /// Access to 'ids_LogEventHandlerFile'.
        /// </summary>
        public static string Ids_LogEventHandlerFile {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_LogEventHandlerFile");
            }
        }
        
        /// <summary>
        /// Access to 'ids_LogEventHandlerFile' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogEventHandlerFileObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LogEventHandlerFile");
            }
        }
        
        /// <summary>
        /// Access to 'ids_privilegeBackupRestoreDescr'.
        /// </summary>
        public static string Ids_PrivilegeBackupRestoreDescr {
            get {
                // Privileges, like rights, come in description and display name pairs. See
                // Ids_PrivilegeBackupRestoreDisplName.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_privilegeBackupRestoreDescr");
            }
        }
        
        /// <summary>
        /// Access to 'ids_privilegeBackupRestoreDescr' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_PrivilegeBackupRestoreDescrObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_privilegeBackupRestoreDescr");
            }
        }
        
        /// <summary>
        /// Access to 'ids_roleholderXSOwnerDescr'.
        /// </summary>
        public static string Ids_RoleholderXSOwnerDescr {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_roleholderXSOwnerDescr");
            }
        }
        
        /// <summary>
        /// Access to 'ids_roleholderXSOwnerDescr' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RoleholderXSOwnerDescrObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_roleholderXSOwnerDescr");
            }
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_UserContactListReload'.
        /// </summary>
        public static string Ids_UserContactListReload(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_UserContactListReload", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_UserContactListReload' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_UserContactListReloadObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UserContactListReload", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_UserSendPasswordException'.
        /// </summary>
        public static string Ids_UserSendPasswordException(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_UserSendPasswordException", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_UserSendPasswordException' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_UserSendPasswordExceptionObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UserSendPasswordException", arg0);
        }
        
        /// <summary>
        /// Access to 'ids_ExceptionCallCenterSoundSize'.
        /// </summary>
        public static string Ids_ExceptionCallCenterSoundSize {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ExceptionCallCenterSoundSize");
            }
        }
        
        /// <summary>
        /// Access to 'ids_ExceptionCallCenterSoundSize' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionCallCenterSoundSizeObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionCallCenterSoundSize");
            }
        }
        
        /// <summary>
        /// Access to 'ids_rightDescrRoleHolderCreate'.
        /// </summary>
        public static string Ids_RightDescrRoleHolderCreate {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrRoleHolderCreate");
            }
        }
        
        /// <summary>
        /// Access to 'ids_rightDescrRoleHolderCreate' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrRoleHolderCreateObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrRoleHolderCreate");
            }
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_logCannotLoadRole_Exception'.
        /// </summary>
        public static string Ids_LogCannotLoadRole_Exception(object arg0, object arg1, object arg2) {
            // This takes three arguments, in the same order as
            // Ids_LogCannotLoadRoleHolder_Exception.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logCannotLoadRole_Exception", arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_logCannotLoadRole_Exception' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogCannotLoadRole_ExceptionObj(object arg0, object arg1, object arg2) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logCannotLoadRole_Exception", arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Access to 'ids_ExceptionConfigGroupCreate'.
        /// </summary>
        public static string Ids_ExceptionConfigGroupCreate {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ExceptionConfigGroupCreate");
            }
        }
        
        /// <summary>
        /// Access to 'ids_ExceptionConfigGroupCreate' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionConfigGroupCreateObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionConfigGroupCreate");
            }
        }
        
        /// <summary>
        /// Access to 'ids_ExceptionSyncUserMapsFailed'.
        /// </summary>
        public static string Ids_ExceptionSyncUserMapsFailed {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ExceptionSyncUserMapsFailed");
            }
        }
        
        /// <summary>
        /// Access to 'ids_ExceptionSyncUserMapsFailed' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionSyncUserMapsFailedObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionSyncUserMapsFailed");
            }
        }
        
        /// <summary>
        /// Access to 'ids_privilegeBackupRestoreDisplName'.
        /// </summary>
        public static string Ids_PrivilegeBackupRestoreDisplName {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_privilegeBackupRestoreDisplName");
            }
        }
        
        /// <summary>
        /// Access to 'ids_privilegeBackupRestoreDisplName' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_PrivilegeBackupRestoreDisplNameObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_privilegeBackupRestoreDisplName");
            }
        }
        
        /// <summary>
        /// Access to 'ids_noDbServerFound'.
        /// </summary>
        public static string Ids_NoDbServerFound {
            get {
                // This is plain text with no arguments, so it cannot name the server or the
                // database that was tried.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_noDbServerFound");
            }
        }
        
        /// <summary>
        /// Access to 'ids_noDbServerFound' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_NoDbServerFoundObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_noDbServerFound");
            }
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_log_ModuleStop'.
        /// </summary>
        public static string Ids_Log_ModuleStop(object arg0) {
            // Module log messages take one argument.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_log_ModuleStop", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_log_ModuleStop' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_ModuleStopObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_ModuleStop", arg0);
        }
        
        /// <summary>
        /// Access to 'ids_BranchSecGroupUsersDescr'.
        /// </summary>
        public static string Ids_BranchSecGroupUsersDescr {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_BranchSecGroupUsersDescr");
            }
        }
        
        /// <summary>
        /// Access to 'ids_BranchSecGroupUsersDescr' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_BranchSecGroupUsersDescrObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_BranchSecGroupUsersDescr");
            }
        }
        
        /// <summary>
        /// Access to 'ids_rightDisplNameRoleHolderWrite'.
        /// </summary>
        public static string Ids_RightDisplNameRoleHolderWrite {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameRoleHolderWrite");
            }
        }
        
        /// <summary>
        /// Access to 'ids_rightDisplNameRoleHolderWrite' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameRoleHolderWriteObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameRoleHolderWrite");
            }
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_logLoadRoleEnd'.
        /// </summary>
        public static string Ids_LogLoadRoleEnd(object arg0, object arg1, object arg2) {
            // This is a load log message with three positional arguments.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logLoadRoleEnd", arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_logLoadRoleEnd' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogLoadRoleEndObj(object arg0, object arg1, object arg2) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logLoadRoleEnd", arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ex_ATDirectoryTypeNotSupportedException'.
        /// </summary>
        public static string Ids_Ex_ATDirectoryTypeNotSupportedException(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_ATDirectoryTypeNotSupportedException", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ex_ATDirectoryTypeNotSupportedException' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_ATDirectoryTypeNotSupportedExceptionObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_ATDirectoryTypeNotSupportedException", arg0);
        }
        
        /// <summary>
        /// Access to 'ids_roleXSDefaultUserDescr'.
        /// </summary>
        public static string Ids_RoleXSDefaultUserDescr {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_roleXSDefaultUserDescr");
            }
        }
        
        /// <summary>
        /// Access to 'ids_roleXSDefaultUserDescr' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RoleXSDefaultUserDescrObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_roleXSDefaultUserDescr");
            }
        }
        
        /// <summary>
        /// Access to 'ids_noRoleManagerFound_Exception'.
        /// </summary>
        public static string Ids_NoRoleManagerFound_Exception {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_noRoleManagerFound_Exception");
            }
        }
        
        /// <summary>
        /// Access to 'ids_noRoleManagerFound_Exception' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_NoRoleManagerFound_ExceptionObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_noRoleManagerFound_Exception");
            }
        }
        
        /// <summary>
        /// Access to 'ids_rightDisplNameGroupDelete'.
        /// </summary>
        public static string Ids_RightDisplNameGroupDelete {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameGroupDelete");
            }
        }
        
        /// <summary>
        /// Access to 'ids_rightDisplNameGroupDelete' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameGroupDeleteObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameGroupDelete");
            }
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ATLogExceptionWrongDBHandlerParameter'.
        /// </summary>
        public static string Ids_ATLogExceptionWrongDBHandlerParameter(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ATLogExceptionWrongDBHandlerParameter", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ATLogExceptionWrongDBHandlerParameter' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATLogExceptionWrongDBHandlerParameterObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATLogExceptionWrongDBHandlerParameter", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_DemoLicenenseInvalidSince'.
        /// </summary>
        public static string Ids_DemoLicenenseInvalidSince(object arg0, object arg1) {
            // "Licenense" is misspelled the same way in both the key and the accessor name. The
            // literal has to match the resource entry. Two arguments are passed.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_DemoLicenenseInvalidSince", arg0, arg1);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_DemoLicenenseInvalidSince' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DemoLicenenseInvalidSinceObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_DemoLicenenseInvalidSince", arg0, arg1);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_log_MSQLConnectProbingError'.
        /// </summary>
        public static string Ids_Log_MSQLConnectProbingError(object arg0, object arg1) {
            // The key reads "MSQL", as written. It takes two arguments, in the order arg0 then
            // arg1.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_log_MSQLConnectProbingError", arg0, arg1);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_log_MSQLConnectProbingError' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_MSQLConnectProbingErrorObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_MSQLConnectProbingError", arg0, arg1);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_exceptionContainerDelete'.
        /// </summary>
        public static string Ids_ExceptionContainerDelete(object arg0, object arg1) {
            // This takes two arguments. The same key is used by the object form that follows.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionContainerDelete", arg0, arg1);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_exceptionContainerDelete' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionContainerDeleteObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionContainerDelete", arg0, arg1);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ATRegistryWrongUnitName'.
        /// </summary>
        public static string Ids_ATRegistryWrongUnitName(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ATRegistryWrongUnitName", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ATRegistryWrongUnitName' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATRegistryWrongUnitNameObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATRegistryWrongUnitName", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_logWatchdogRequiredResourcesMsg'.
        /// </summary>
        public static string Ids_LogWatchdogRequiredResourcesMsg(object arg0, object arg1) {
            // This is a watchdog log message with two positional arguments.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logWatchdogRequiredResourcesMsg", arg0, arg1);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_logWatchdogRequiredResourcesMsg' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogWatchdogRequiredResourcesMsgObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logWatchdogRequiredResourcesMsg", arg0, arg1);
        }
        
        /// <summary>
        /// Access to 'ids_nameGenerelSettingsContainer'.
        /// </summary>
        public static string Ids_NameGenerelSettingsContainer {
            get {
                // "Generel" is the spelling stored in the key.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_nameGenerelSettingsContainer");
            }
        }
        
        /// <summary>
        /// Access to 'ids_nameGenerelSettingsContainer' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_NameGenerelSettingsContainerObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_nameGenerelSettingsContainer");
            }
        }
        
        /// <summary>
        /// Access to 'ids_rightDescrRoleEnumerate'.
        /// </summary>
        public static string Ids_RightDescrRoleEnumerate {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrRoleEnumerate");
            }
        }
        
        /// <summary>
        /// Access to 'ids_rightDescrRoleEnumerate' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrRoleEnumerateObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrRoleEnumerate");
            }
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_Log_graph_GraphAppRepositoryBase_AppCredentialAdded'.
        /// </summary>
        public static string Ids_Log_graph_GraphAppRepositoryBase_AppCredentialAdded(object arg0, object arg1, object arg2) {
            // This is a long key with three arguments. The argument order must match the
            // placeholders in the stored text.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_Log_graph_GraphAppRepositoryBase_AppCredentialAdded", arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_Log_graph_GraphAppRepositoryBase_AppCredentialAdded' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_graph_GraphAppRepositoryBase_AppCredentialAddedObj(object arg0, object arg1, object arg2) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_Log_graph_GraphAppRepositoryBase_AppCredentialAdded", arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Access to 'ids_descriptionLogContainer'.
        /// </summary>
        public static string Ids_DescriptionLogContainer {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descriptionLogContainer");
            }
        }
        
        /// <summary>
        /// Access to 'ids_descriptionLogContainer' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescriptionLogContainerObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descriptionLogContainer");
            }
        }
        
        /// <summary>
        /// Access to 'ids_wellknownGroupXSExternalContactsDescr'.
        /// </summary>
        public static string Ids_WellknownGroupXSExternalContactsDescr {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSExternalContactsDescr");
            }
        }
        
        /// <summary>
        /// Access to 'ids_wellknownGroupXSExternalContactsDescr' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSExternalContactsDescrObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSExternalContactsDescr");
            }
        }
        
        /// <summary>
        /// Access to 'ids_InvalidGeneralUrlDocumentation'.
        /// </summary>
        public static string Ids_InvalidGeneralUrlDocumentation {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_InvalidGeneralUrlDocumentation");
            }
        }
        
        /// <summary>
        /// Access to 'ids_InvalidGeneralUrlDocumentation' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_InvalidGeneralUrlDocumentationObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_InvalidGeneralUrlDocumentation");
            }
        }
        
        /// <summary>
        /// Access to 'ids_nameLicenseContainer'.
        /// </summary>
        public static string Ids_NameLicenseContainer {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_nameLicenseContainer");
            }
        }
        
        /// <summary>
        /// Access to 'ids_nameLicenseContainer' as ATResourceString object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_NameLicenseContainerObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_nameLicenseContainer");
            }
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ExceptionRenewLicenseReload'.
        /// </summary>
        public static string Ids_ExceptionRenewLicenseReload(object arg0, object arg1, object arg2) {
            // This takes three arguments, in the same order as the object form below.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionRenewLicenseReload", arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ExceptionRenewLicenseReload' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionRenewLicenseReloadObj(object arg0, object arg1, object arg2) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionRenewLicenseReload", arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ActionType_Unlock'.
        /// </summary>
        public static string Ids_ActionType_Unlock(object arg0) {
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ActionType_Unlock", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_ActionType_Unlock' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ActionType_UnlockObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ActionType_Unlock", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_UserRelationshipResetToDefaultException'.
        /// </summary>
        public static string Ids_UserRelationshipResetToDefaultException(object arg0) {
            // This accessor is the counterpart of Ids_UserClientConfigResetToDefaultException and
            // also takes one argument.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_UserRelationshipResetToDefaultException", arg0);
        }
        
        /// <summary>
        /// Gets the formatted contents of 'ids_UserRelationshipResetToDefaultException' as ATResourceString.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_UserRelationshipResetToDefaultExceptionObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UserRelationshipResetToDefaultException", arg0);
        }
    }
}
