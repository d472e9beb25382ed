namespace CALBEREL.Atlas
{
	/// <summary>
	///    Strongly typed resource constructor.
	/// </summary>
	internal sealed partial class ResX
	{
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSInternetDisplNameObj {
			get {
				// The key starts with a lower-case "ids_wellknownGroup", while the property name
				// starts with "Ids_WellknownGroup". Lookup uses only this literal, so renaming the
				// property leaves the key unchanged. Editing the literal instead breaks the link
				// to the resource entry.
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSInternetDisplName");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_LicenseBranchDoesNotExistsException(object arg0, object arg1, object arg2) {
			// This passes exactly three arguments, so the stored text is expected to use
			// placeholders {0} to {2}. If a placeholder is added to the resource, add a parameter
			// here and in the Obj twin below, or the extra slot has no value to fill it.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LicenseBranchDoesNotExistsException", arg0, arg1, arg2);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseBranchDoesNotExistsExceptionObj(object arg0, object arg1, object arg2) {
			// This builds a new object on every call and keeps the three arguments with the key
			// rather than formatting now. Turning it into text is left to whoever holds the
			// object, so the wording can be produced later than the moment of the call.
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseBranchDoesNotExistsException", arg0, arg1, arg2);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_LicenseExpiresTodayTest {
			get {
				// This property has no cache, so every read performs a fresh lookup. Two reads can
				// therefore return different text if the lookup result changes between them. Store
				// the value locally if one consistent string is needed.
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_LicenseExpiresTodayTest");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseExpiresTodayTestObj {
			get {
				// This is the deferred form of the property above and uses the same key. Each read
				// allocates a new instance, so two reads never return the same reference. Compare
				// by content, not by identity.
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseExpiresTodayTest");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_WellknownGroupXSAdminDisplName {
			get {
				// Each read performs a new lookup for the administrator display name, and nothing
				// is cached.
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSAdminDisplName");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSAdminDisplNameObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSAdminDisplName");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_LogEventHandlerWinEvent {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_LogEventHandlerWinEvent");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogEventHandlerWinEventObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LogEventHandlerWinEvent");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ExceptionCallCenterSoundLength {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ExceptionCallCenterSoundLength");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionCallCenterSoundLengthObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionCallCenterSoundLength");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_WellknownGroupXSAllDescr {
			get {
				// Each read performs a new lookup under a key that starts with a lower-case
				// "ids_wellknownGroup".
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSAllDescr");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSAllDescrObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSAllDescr");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_UserTemporaryLocked(object arg0, object arg1) {
			// The two arguments fill {0} and {1} of the stored text in the order given. With only
			// one argument available, a caller cannot leave the second slot out, because both
			// parameters are required.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_UserTemporaryLocked", arg0, arg1);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_UserTemporaryLockedObj(object arg0, object arg1) {
			// This keeps the same key and argument order as the formatted method above, so a text
			// built later matches one built immediately with equal arguments.
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UserTemporaryLocked", arg0, arg1);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_Ex_graph_GraphAppRepositoryBase_AppCredentialAddFailed(object arg0, object arg1, object arg2, object arg3) {
			// This is the widest formatter in the class, with four arguments. For example, arg0 to
			// arg3 fill {0} to {3}. Keep the order identical to the Obj variant below, because
			// both pass the arguments positionally under the same key.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_graph_GraphAppRepositoryBase_AppCredentialAddFailed", arg0, arg1, arg2, arg3);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_GraphAppRepositoryBase_AppCredentialAddFailedObj(object arg0, object arg1, object arg2, object arg3) {
			// The four arguments are stored in the same positional order as in the formatted
			// variant above. Swapping two parameters in only one of the pair would make the
			// deferred text and the immediate text disagree.
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_GraphAppRepositoryBase_AppCredentialAddFailed", arg0, arg1, arg2, arg3);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_LicenseFileProcessed(object arg0, object arg1) {
			// Two positional arguments are passed. The pair of this method and its Obj twin must
			// change together if the stored text gains or loses a placeholder.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LicenseFileProcessed", arg0, arg1);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseFileProcessedObj(object arg0, object arg1) {
			// This stores the key and both arguments for later formatting and does no lookup while
			// the object is being built.
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseFileProcessed", arg0, arg1);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_UrlMobile {
			get {
				// The key "ids_UrlMobile" is read fresh on every access, like every other property
				// here.
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_UrlMobile");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_UrlMobileObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UrlMobile");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_LogChangeLogSqlServerVirtualLogFilesCount {
			get {
				// The key begins with a lower-case "ids_log", unlike the property name. Search the
				// resources for the exact literal, not for the property name.
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_logChangeLogSqlServerVirtualLogFilesCount");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogChangeLogSqlServerVirtualLogFilesCountObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logChangeLogSqlServerVirtualLogFilesCount");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ATDataDatabaseConnectionException(object arg0, object arg1, object arg2, object arg3) {
			// Four arguments go into one database connection message. Callers must supply them in
			// the order the stored text expects, because nothing here names or checks them.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ATDataDatabaseConnectionException", arg0, arg1, arg2, arg3);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATDataDatabaseConnectionExceptionObj(object arg0, object arg1, object arg2, object arg3) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATDataDatabaseConnectionException", arg0, arg1, arg2, arg3);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_BranchSecGroupAssistants {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_BranchSecGroupAssistants");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_BranchSecGroupAssistantsObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_BranchSecGroupAssistants");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ExceptionContainerModified(object arg0) {
			// The key "ids_exceptionContainerModified" is lower-case after the prefix, while the
			// member is named in upper case. Only the literal takes part in the lookup.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionContainerModified", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionContainerModifiedObj(object arg0) {
			// One argument is stored with the key, and the text is resolved only when the object
			// is turned into text.
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionContainerModified", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ATDataConfigurationFailureException(object arg0, object arg1) {
			// Two arguments are passed positionally, so their order has to match {0} and {1} in
			// the stored message.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ATDataConfigurationFailureException", arg0, arg1);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATDataConfigurationFailureExceptionObj(object arg0, object arg1) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATDataConfigurationFailureException", arg0, arg1);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_LogWatchdogNotReleasableResourcesMsg(object arg0) {
			// The lower-case key prefix "ids_log" differs from the member name. The single
			// argument fills {0}.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logWatchdogNotReleasableResourcesMsg", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogWatchdogNotReleasableResourcesMsgObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logWatchdogNotReleasableResourcesMsg", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_LogChangeLogSatelliteError {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_logChangeLogSatelliteError");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogChangeLogSatelliteErrorObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logChangeLogSatelliteError");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ATRegistryNoReadBeforeWrite {
			get {
				// The registry message has no arguments, so it is fetched with GetString, not
				// Format.
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ATRegistryNoReadBeforeWrite");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATRegistryNoReadBeforeWriteObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATRegistryNoReadBeforeWrite");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ExceptionCanOnlyCreateOE {
			get {
				// The key begins with a lower-case "ids_exception" even though the member name
				// uses upper case.
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_exceptionCanOnlyCreateOE");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionCanOnlyCreateOEObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionCanOnlyCreateOE");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ErrorWriteLicenseProductInfo(object arg0) {
			// The key "ids_errorWriteLicenseProductInfo" has a lower-case "error" even though the
			// member name says "Error". Copy the literal exactly when adding a translation.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_errorWriteLicenseProductInfo", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ErrorWriteLicenseProductInfoObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_errorWriteLicenseProductInfo", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_LogCannotUpdateWellknownUser_Exception(object arg0, object arg1, object arg2) {
			// Three arguments are passed positionally. For example, with arg0 to arg2 as given,
			// each fills the slot of the same index in the stored text.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logCannotUpdateWellknownUser_Exception", arg0, arg1, arg2);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogCannotUpdateWellknownUser_ExceptionObj(object arg0, object arg1, object arg2) {
			// This keeps the same three arguments and key as the formatted method above, for use
			// where the text is produced later.
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logCannotUpdateWellknownUser_Exception", arg0, arg1, arg2);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_UserContactListRepairException(object arg0) {
			// There is a single placeholder, so the one argument fills {0}.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_UserContactListRepairException", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_UserContactListRepairExceptionObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UserContactListRepairException", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_NameUsersContainer {
			get {
				// The key "ids_nameUsersContainer" has a lower-case "name".
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_nameUsersContainer");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_NameUsersContainerObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_nameUsersContainer");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_DescrLogCategoryRemoting {
			get {
				// The key "ids_descrLogCategoryRemoting" has a lower-case "descr".
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryRemoting");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescrLogCategoryRemotingObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descrLogCategoryRemoting");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_BranchSecGroupAdminsDescr {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_BranchSecGroupAdminsDescr");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_BranchSecGroupAdminsDescrObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_BranchSecGroupAdminsDescr");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_DescriptionTeamContainer {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descriptionTeamContainer");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescriptionTeamContainerObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descriptionTeamContainer");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_LogLoadUserBegin {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_logLoadUserBegin");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogLoadUserBeginObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logLoadUserBegin");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_Log_MSQLDatabaseNoMixedMode(object arg0) {
			// The key contains "ids_log_" in lower case, while the member has "Ids_Log_". Only the
			// literal is used for lookup.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_log_MSQLDatabaseNoMixedMode", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_MSQLDatabaseNoMixedModeObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_MSQLDatabaseNoMixedMode", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_Err_MissingRole_Branch(object arg0) {
			// The member differs from Ids_Err_MissingRole_User only in its key suffix. Mixing up
			// the two keys would show the wrong message without any error here.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_Err_MissingRole_Branch", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_Err_MissingRole_BranchObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_Err_MissingRole_Branch", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_WellknownGroupXSIntranetDescr {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSIntranetDescr");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSIntranetDescrObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSIntranetDescr");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ATRegistryWrongUnitMemberArrayType {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ATRegistryWrongUnitMemberArrayType");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATRegistryWrongUnitMemberArrayTypeObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATRegistryWrongUnitMemberArrayType");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_TemplateNotExists(object arg0) {
			// A nearby method, Ids_ExceptionTemplateNotFound, uses a different key for a similar
			// purpose. The two are separate resource entries and do not share text.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_TemplateNotExists", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_TemplateNotExistsObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_TemplateNotExists", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_RightDescrContainerEnumerate {
			get {
				// Right texts use lower-case "ids_right" keys, while the member names start with
				// "Ids_Right".
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrContainerEnumerate");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrContainerEnumerateObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrContainerEnumerate");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_Log_graph_GraphAppRepositoryBase_AppCredentialRemoved(object arg0, object arg1, object arg2) {
			// Three arguments are passed under a key with a lower-case "ids_log_graph" prefix.
			// Keep the argument order matched with the Obj variant.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_log_graph_GraphAppRepositoryBase_AppCredentialRemoved", arg0, arg1, arg2);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_graph_GraphAppRepositoryBase_AppCredentialRemovedObj(object arg0, object arg1, object arg2) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_graph_GraphAppRepositoryBase_AppCredentialRemoved", arg0, arg1, arg2);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_LicenseExpiredSinceYesterdayProduct {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_LicenseExpiredSinceYesterdayProduct");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseExpiredSinceYesterdayProductObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseExpiredSinceYesterdayProduct");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ATMSSQLDataServices_NoServerInfo {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ATMSSQLDataServices_NoServerInfo");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATMSSQLDataServices_NoServerInfoObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATMSSQLDataServices_NoServerInfo");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ATRegistryWrongAttributeUnitName(object arg0) {
			// The single argument fills {0} of the registry message under this exact key.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ATRegistryWrongAttributeUnitName", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATRegistryWrongAttributeUnitNameObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATRegistryWrongAttributeUnitName", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ExceptionBranchCreate {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ExceptionBranchCreate");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionBranchCreateObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionBranchCreate");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_RightDisplNameContainerRead {
			get {
				// This uses the lower-case key "ids_rightDisplNameContainerRead".
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameContainerRead");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameContainerReadObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameContainerRead");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ErrorLicensePathNotExists(object arg0) {
			// The key "ids_errorLicensePathNotExists" has a lower-case "error", while the member
			// name is capitalized.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_errorLicensePathNotExists", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ErrorLicensePathNotExistsObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_errorLicensePathNotExists", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_SrvSrv_Exception_NoOwnSecurityKey {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_SrvSrv_Exception_NoOwnSecurityKey");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_SrvSrv_Exception_NoOwnSecurityKeyObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_SrvSrv_Exception_NoOwnSecurityKey");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_RightDescrUserEnumerate {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrUserEnumerate");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrUserEnumerateObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrUserEnumerate");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ExceptionWrongPassword(object arg0) {
			// The key is spelled "ids_exceptionWrongPassword" with a lower-case "exception". The
			// one argument fills {0}.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionWrongPassword", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionWrongPasswordObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionWrongPassword", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_RightDescrRoleCreate {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrRoleCreate");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrRoleCreateObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrRoleCreate");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_Err_MissingRole_User(object arg0) {
			// This is the user counterpart of the branch message above, with its own key and one
			// argument.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_Err_MissingRole_User", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_Err_MissingRole_UserObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_Err_MissingRole_User", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ExceptionTemplateNotFound(object arg0) {
			// The key "ids_ExceptionTemplateNotFound" keeps an upper-case "Exception", unlike most
			// keys here. Do not normalize the case when copying it.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionTemplateNotFound", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionTemplateNotFoundObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionTemplateNotFound", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_Log_graph_GraphAppManager_AppCredentialReleased(object arg0) {
			// One argument is passed under a key with a lower-case "ids_log_graph" prefix.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_log_graph_GraphAppManager_AppCredentialReleased", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_graph_GraphAppManager_AppCredentialReleasedObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_graph_GraphAppManager_AppCredentialReleased", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_BranchCallCenterName {
			get {
				// The key "ids_branchCallCenterName" has a lower-case "branch", unlike the related
				// "ids_Branch..." keys.
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_branchCallCenterName");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_BranchCallCenterNameObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_branchCallCenterName");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ExceptionCreateSingleDemoLicenseClientReload {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ExceptionCreateSingleDemoLicenseClientReload");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionCreateSingleDemoLicenseClientReloadObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionCreateSingleDemoLicenseClientReload");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_CtiLicenseDescription {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_CtiLicenseDescription");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_CtiLicenseDescriptionObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_CtiLicenseDescription");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_InvalidAccountDomain {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_InvalidAccountDomain");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_InvalidAccountDomainObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_InvalidAccountDomain");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_LicenseExpiredSinceACoupleOfDaysProduct(object arg0, object arg1) {
			// Two arguments are passed positionally. This differs from the yesterday variant,
			// which is a plain property and takes no arguments.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LicenseExpiredSinceACoupleOfDaysProduct", arg0, arg1);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseExpiredSinceACoupleOfDaysProductObj(object arg0, object arg1) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseExpiredSinceACoupleOfDaysProduct", arg0, arg1);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_TemplateNameOfDuplicate(object arg0, object arg1) {
			// Two arguments fill {0} and {1} in the order given.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_TemplateNameOfDuplicate", arg0, arg1);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_TemplateNameOfDuplicateObj(object arg0, object arg1) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_TemplateNameOfDuplicate", arg0, arg1);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ATObjectStoreSQLCouldNotRetrieveData(object arg0) {
			// One argument fills {0} of the data retrieval message.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ATObjectStoreSQLCouldNotRetrieveData", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATObjectStoreSQLCouldNotRetrieveDataObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATObjectStoreSQLCouldNotRetrieveData", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_RightDescrLicenseImportPackage {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrLicenseImportPackage");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrLicenseImportPackageObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrLicenseImportPackage");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_RoleXSOwnerDescr {
			get {
				// The key "ids_roleXSOwnerDescr" starts with a lower-case "role".
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_roleXSOwnerDescr");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_RoleXSOwnerDescrObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_roleXSOwnerDescr");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ATDataTableCreationException(object arg0) {
			// One argument fills {0} of the table creation message.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ATDataTableCreationException", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATDataTableCreationExceptionObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATDataTableCreationException", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_Ex_graph_GraphAppCredential_DomainEmpty {
			get {
				// The key has a lower-case "ids_ex_graph" prefix and takes no arguments.
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ex_graph_GraphAppCredential_DomainEmpty");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_GraphAppCredential_DomainEmptyObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_GraphAppCredential_DomainEmpty");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ConfigGroupSecGroupUsersDescr {
			get {
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ConfigGroupSecGroupUsersDescr");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ConfigGroupSecGroupUsersDescrObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ConfigGroupSecGroupUsersDescr");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_ExceptionUserNotFound(object arg0) {
			// The key is spelled "ids_exceptionUserNotFound" with a lower-case "exception". The
			// one argument fills {0}.
			return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionUserNotFound", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionUserNotFoundObj(object arg0) {
			return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionUserNotFound", arg0);
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_WellknownGroupXSAdminDescr {
			get {
				// Each read returns a freshly looked-up description for the administrator group.
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSAdminDescr");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSAdminDescrObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSAdminDescr");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_CollectionNotModifible {
			get {
				// The key keeps the spelling "Modifible", matching the member name. Correcting the
				// spelling in only one place would break the lookup.
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_collectionNotModifible");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_CollectionNotModifibleObj {
			get {
				// This is the deferred form of the same misspelled key, and it must stay identical
				// to the literal above.
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_collectionNotModifible");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static string Ids_RightDisplNameRoleCreate {
			get {
				// This uses the lower-case key "ids_rightDisplNameRoleCreate". Each read performs
				// a new lookup.
				return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameRoleCreate");
			}
		}
		
		/// <summary>
		///    resource extension with strongly typed access
		/// </summary>
		public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameRoleCreateObj {
			get {
				return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameRoleCreate");
			}
		}
	}
}
