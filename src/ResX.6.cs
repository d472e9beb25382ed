/*
 * Provides named static accessors for entries in the "AtlasSrv" resource table, so callers refer
 * to a text by member instead of by raw key. Properties without parameters fetch fixed text
 * through ATResourceServices.GetString. Methods with parameters pack their arguments, in order,
 * into an object array for ATResourceServices.Format. Most keys appear twice: once returning a
 * string, and once, with an Obj suffix, returning an ATResourceString built from the same table,
 * key and arguments. No state is kept, since every read or call goes back to ATResourceServices or
 * creates a new object, so members can be used in any order.
 */
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas
{
	internal sealed partial class ResX
	{
		/// <summary>
		/// Takes two arguments and places them in a two-element array as {arg0, arg1}, so swapping
		/// them at a call site swaps their positions in what the ATResourceString constructor
		/// receives. Unlike the keys that follow, this one has no string-returning companion next
		/// to it.
		/// </summary>
		public static ATResourceString Ids_LogADAuthSlowObj(object arg0, object arg1)
		{
			return new ATResourceString("AtlasSrv", "ids_LogADAuthSlow", new object[] { arg0, arg1 });
		}

		/// <summary>
		/// This is a getter, not a field: GetString runs again on every read. Nothing is cached
		/// here, so each read returns whatever ATResourceServices yields at that moment.
		/// </summary>
		public static string Ids_RightDescrSetAcl
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrSetAcl"); }
		}

		/// <summary>
		/// Uses the two-argument ATResourceString constructor, with no argument array, because this
		/// key takes no values. The new expression creates a distinct instance on every read, so
		/// two reads never give the same reference.
		/// </summary>
		public static ATResourceString Ids_RightDescrSetAclObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightDescrSetAcl"); }
		}

		/// <summary>
		/// The single parameter is typed object, so a value type such as an int is boxed before it
		/// goes into the one-element array passed to Format.
		/// </summary>
		public static string Ids_Ex_ATDirectoryUnknownObjectException(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_ex_ATDirectoryUnknownObjectException", new object[] { arg0 });
		}

		/// <summary>
		/// The key literal must stay identical to the one in
		/// Ids_Ex_ATDirectoryUnknownObjectException. If only one of the two is edited, the string
		/// form and the ATResourceString form would name different entries.
		/// </summary>
		public static ATResourceString Ids_Ex_ATDirectoryUnknownObjectExceptionObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_ex_ATDirectoryUnknownObjectException", new object[] { arg0 });
		}

		/// <summary>
		/// The two values go to Format in parameter order. For example, a call with (x, 7) builds
		/// the array {x, 7}, so x is element 0 and 7 is element 1.
		/// </summary>
		public static string Ids_LogSqlServerVirtualLogFilesCount(object arg0, object arg1)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_logSqlServerVirtualLogFilesCount", new object[] { arg0, arg1 });
		}

		public static ATResourceString Ids_LogSqlServerVirtualLogFilesCountObj(object arg0, object arg1)
		{
			return new ATResourceString("AtlasSrv", "ids_logSqlServerVirtualLogFilesCount", new object[] { arg0, arg1 });
		}

		/// <summary>
		/// The array length equals the parameter count. If a parameter is added to this method but
		/// not to the array, that value never reaches Format.
		/// </summary>
		public static string Ids_ExceptionGroupExistsDN(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_exceptionGroupExistsDN", new object[] { arg0 });
		}

		public static ATResourceString Ids_ExceptionGroupExistsDNObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_exceptionGroupExistsDN", new object[] { arg0 });
		}

		/// <summary>
		/// Returns the formatted text immediately. The Obj twin below serves callers that take an
		/// ATResourceString instead of a string.
		/// </summary>
		public static string Ids_LogWatchdogUnscheduledCleanUp(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_logWatchdogUnscheduledCleanUp", new object[] { arg0 });
		}

		public static ATResourceString Ids_LogWatchdogUnscheduledCleanUpObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_logWatchdogUnscheduledCleanUp", new object[] { arg0 });
		}

		/// <summary>
		/// The key begins with a lowercase "wellknown", while the member name says Wellknown. Key
		/// literals here carry their own casing, so a new entry must copy its key exactly and
		/// cannot derive it from the member name.
		/// </summary>
		public static string Ids_WellknownGroupXSAuthenticateDescr
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSAuthenticateDescr"); }
		}

		public static ATResourceString Ids_WellknownGroupXSAuthenticateDescrObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_wellknownGroupXSAuthenticateDescr"); }
		}

		/// <summary>
		/// This key keeps a capital L after the ids_ prefix, unlike the key of the entry just
		/// above. This is another case where casing is set per key, not by a rule.
		/// </summary>
		public static string Ids_LicenseRemoveLicenseUnknownUser(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_LicenseRemoveLicenseUnknownUser", new object[] { arg0 });
		}

		public static ATResourceString Ids_LicenseRemoveLicenseUnknownUserObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_LicenseRemoveLicenseUnknownUser", new object[] { arg0 });
		}

		public static string Ids_DescrLogCategoryContainer
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryContainer"); }
		}

		public static ATResourceString Ids_DescrLogCategoryContainerObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_descrLogCategoryContainer"); }
		}

		/// <summary>
		/// Nothing checks arg0 before it is stored in the array, so whatever the caller passes,
		/// null included, is the element Format receives.
		/// </summary>
		public static string Ids_ExceptionObjectstoreWrongDatatype(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_exceptionObjectstoreWrongDatatype", new object[] { arg0 });
		}

		public static ATResourceString Ids_ExceptionObjectstoreWrongDatatypeObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_exceptionObjectstoreWrongDatatype", new object[] { arg0 });
		}

		public static string Ids_RightRoleAssistantPlus
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightRoleAssistantPlus"); }
		}

		public static ATResourceString Ids_RightRoleAssistantPlusObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightRoleAssistantPlus"); }
		}

		/// <summary>
		/// Although the name reads like an error, this entry takes no arguments. It is therefore a
		/// property backed by GetString, not a method backed by Format.
		/// </summary>
		public static string Ids_ExceptionCreateSingleLicenseClientReload
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_ExceptionCreateSingleLicenseClientReload"); }
		}

		public static ATResourceString Ids_ExceptionCreateSingleLicenseClientReloadObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_ExceptionCreateSingleLicenseClientReload"); }
		}

		/// <summary>
		/// The underscore in the member name also appears in the key. Renaming the method leaves
		/// the key untouched, because the key is a separate string literal.
		/// </summary>
		public static string Ids_ActionType_Duplicate(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_ActionType_Duplicate", new object[] { arg0 });
		}

		public static ATResourceString Ids_ActionType_DuplicateObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_ActionType_Duplicate", new object[] { arg0 });
		}

		public static string Ids_ExceptionAdminNotUniqueName(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_ExceptionAdminNotUniqueName", new object[] { arg0 });
		}

		/// <summary>
		/// Builds a fresh one-element array on each call, so no array is shared between this method
		/// and its string twin above.
		/// </summary>
		public static ATResourceString Ids_ExceptionAdminNotUniqueNameObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_ExceptionAdminNotUniqueName", new object[] { arg0 });
		}

		public static string Ids_RightDescrUserResetPassword
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrUserResetPassword"); }
		}

		public static ATResourceString Ids_RightDescrUserResetPasswordObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightDescrUserResetPassword"); }
		}

		public static string Ids_BranchSecGroupUsers
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_BranchSecGroupUsers"); }
		}

		public static ATResourceString Ids_BranchSecGroupUsersObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_BranchSecGroupUsers"); }
		}

		/// <summary>
		/// The Url entries are read through GetString like any other label. This class makes no
		/// check on the shape of the returned text, so callers get whatever GetString returns.
		/// </summary>
		public static string Ids_UrlWebClientApi
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_UrlWebClientApi"); }
		}

		public static ATResourceString Ids_UrlWebClientApiObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_UrlWebClientApi"); }
		}

		public static string Ids_UrlSuperUserWebApi
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_UrlSuperUserWebApi"); }
		}

		public static ATResourceString Ids_UrlSuperUserWebApiObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_UrlSuperUserWebApi"); }
		}

		public static string Ids_UrlAuthorizationServerWebApi
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_UrlAuthorizationServerWebApi"); }
		}

		public static ATResourceString Ids_UrlAuthorizationServerWebApiObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_UrlAuthorizationServerWebApi"); }
		}

		/// <summary>
		/// This entry has no arguments and is a property, while Ids_LogLoadRoleEnd_Exception
		/// further down takes two values and is a method. Each member's form follows the argument
		/// count of its key.
		/// </summary>
		public static string Ids_LogLoadRoleBegin
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_logLoadRoleBegin"); }
		}

		public static ATResourceString Ids_LogLoadRoleBeginObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_logLoadRoleBegin"); }
		}

		public static string Ids_SrvSrv_Exception_NoHeader
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_SrvSrv_Exception_NoHeader"); }
		}

		public static ATResourceString Ids_SrvSrv_Exception_NoHeaderObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_SrvSrv_Exception_NoHeader"); }
		}

		public static string Ids_WellknownUserXSSystemDescr
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_wellknownUserXSSystemDescr"); }
		}

		public static ATResourceString Ids_WellknownUserXSSystemDescrObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_wellknownUserXSSystemDescr"); }
		}

		public static string Ids_RoleXSDefaultUserDisplName
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_roleXSDefaultUserDisplName"); }
		}

		public static ATResourceString Ids_RoleXSDefaultUserDisplNameObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_roleXSDefaultUserDisplName"); }
		}

		public static string Ids_ExceptionGroupNotFoundGuid(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_exceptionGroupNotFoundGuid", new object[] { arg0 });
		}

		public static ATResourceString Ids_ExceptionGroupNotFoundGuidObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_exceptionGroupNotFoundGuid", new object[] { arg0 });
		}

		/// <summary>
		/// Three arguments land at indexes 0, 1 and 2 in declared order. A call with (a, b, c)
		/// hands Format the array {a, b, c}.
		/// </summary>
		public static string Ids_Log_MSQLTruncateValue(object arg0, object arg1, object arg2)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_log_MSQLTruncateValue", new object[] { arg0, arg1, arg2 });
		}

		public static ATResourceString Ids_Log_MSQLTruncateValueObj(object arg0, object arg1, object arg2)
		{
			return new ATResourceString("AtlasSrv", "ids_log_MSQLTruncateValue", new object[] { arg0, arg1, arg2 });
		}

		public static string Ids_DefaultLanguageTemplateName
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_DefaultLanguageTemplateName"); }
		}

		public static ATResourceString Ids_DefaultLanguageTemplateNameObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_DefaultLanguageTemplateName"); }
		}

		public static string Ids_RightDescrGroupRead
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrGroupRead"); }
		}

		public static ATResourceString Ids_RightDescrGroupReadObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightDescrGroupRead"); }
		}

		/// <summary>
		/// The string and Obj forms must keep the same parameter order. Reordering only one of them
		/// would give the two forms differently ordered arrays for the same key.
		/// </summary>
		public static string Ids_LogRemotingPnPFailed(object arg0, object arg1, object arg2)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_logRemotingPnPFailed", new object[] { arg0, arg1, arg2 });
		}

		public static ATResourceString Ids_LogRemotingPnPFailedObj(object arg0, object arg1, object arg2)
		{
			return new ATResourceString("AtlasSrv", "ids_logRemotingPnPFailed", new object[] { arg0, arg1, arg2 });
		}

		public static string Ids_RightDisplNameRoleDelete
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameRoleDelete"); }
		}

		public static ATResourceString Ids_RightDisplNameRoleDeleteObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightDisplNameRoleDelete"); }
		}

		public static string Ids_ErrorLogHandlerFile(object arg0, object arg1, object arg2)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_errorLogHandlerFile", new object[] { arg0, arg1, arg2 });
		}

		public static ATResourceString Ids_ErrorLogHandlerFileObj(object arg0, object arg1, object arg2)
		{
			return new ATResourceString("AtlasSrv", "ids_errorLogHandlerFile", new object[] { arg0, arg1, arg2 });
		}

		/// <summary>
		/// The key is written as a literal both here and in the Obj twin below, so any change to it
		/// must be made in both places.
		/// </summary>
		public static string Ids_Ex_ATDirectoryRenameChangedRDNAttributeException(object arg0, object arg1, object arg2)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_ex_ATDirectoryRenameChangedRDNAttributeException", new object[] { arg0, arg1, arg2 });
		}

		public static ATResourceString Ids_Ex_ATDirectoryRenameChangedRDNAttributeExceptionObj(object arg0, object arg1, object arg2)
		{
			return new ATResourceString("AtlasSrv", "ids_ex_ATDirectoryRenameChangedRDNAttributeException", new object[] { arg0, arg1, arg2 });
		}

		/// <summary>
		/// The key keeps the lowercase "graph" segment and both underscores exactly as written in
		/// the literal.
		/// </summary>
		public static string Ids_Ex_graph_GraphWebhookManager_Error(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_ex_graph_GraphWebhookManager_Error", new object[] { arg0 });
		}

		public static ATResourceString Ids_Ex_graph_GraphWebhookManager_ErrorObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_ex_graph_GraphWebhookManager_Error", new object[] { arg0 });
		}

		/// <summary>
		/// The Obj form below builds its own new array on each call, so the array handed to
		/// ATResourceString is never the one built here.
		/// </summary>
		public static string Ids_LogEncryptionSlow(object arg0, object arg1)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_LogEncryptionSlow", new object[] { arg0, arg1 });
		}

		public static ATResourceString Ids_LogEncryptionSlowObj(object arg0, object arg1)
		{
			return new ATResourceString("AtlasSrv", "ids_LogEncryptionSlow", new object[] { arg0, arg1 });
		}

		/// <summary>
		/// The member and the key share the spelling NotSupporded. Changing the key literal would
		/// point this member at a different entry from its Obj twin unless both are changed
		/// together.
		/// </summary>
		public static string Ids_ExceptionNotSuppordedColumnType(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_ExceptionNotSuppordedColumnType", new object[] { arg0 });
		}

		public static ATResourceString Ids_ExceptionNotSuppordedColumnTypeObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_ExceptionNotSuppordedColumnType", new object[] { arg0 });
		}

		public static string Ids_RightDisplNameContainerWrite
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameContainerWrite"); }
		}

		public static ATResourceString Ids_RightDisplNameContainerWriteObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightDisplNameContainerWrite"); }
		}

		public static string Ids_RightFederationAllowScreenSharing
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightFederationAllowScreenSharing"); }
		}

		public static ATResourceString Ids_RightFederationAllowScreenSharingObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightFederationAllowScreenSharing"); }
		}

		/// <summary>
		/// This is a property, so the text carries no values. The remaining-days figure has its own
		/// one-argument method further down.
		/// </summary>
		public static string Ids_LogWatchdogLicensesExpireSoon
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_logWatchdogLicensesExpireSoon"); }
		}

		public static ATResourceString Ids_LogWatchdogLicensesExpireSoonObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_logWatchdogLicensesExpireSoon"); }
		}

		public static string Ids_RightDisplNameLogDataRead
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameLogDataRead"); }
		}

		public static ATResourceString Ids_RightDisplNameLogDataReadObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightDisplNameLogDataRead"); }
		}

		public static string Ids_BranchWebMeetingName
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_branchWebMeetingName"); }
		}

		public static ATResourceString Ids_BranchWebMeetingNameObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_branchWebMeetingName"); }
		}

		public static string Ids_ExceptionUserExistsAccount(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_exceptionUserExistsAccount", new object[] { arg0 });
		}

		public static ATResourceString Ids_ExceptionUserExistsAccountObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_exceptionUserExistsAccount", new object[] { arg0 });
		}

		public static string Ids_RightRoleObserver
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightRoleObserver"); }
		}

		public static ATResourceString Ids_RightRoleObserverObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightRoleObserver"); }
		}

		/// <summary>
		/// Pairs with Ids_LicenseExpiresInACoupleOfDaysTest further down. Both take two arguments
		/// in the same order but use separate keys, so their texts come from different entries.
		/// </summary>
		public static string Ids_LicenseExpiredSinceACoupleOfDaysTest(object arg0, object arg1)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_LicenseExpiredSinceACoupleOfDaysTest", new object[] { arg0, arg1 });
		}

		public static ATResourceString Ids_LicenseExpiredSinceACoupleOfDaysTestObj(object arg0, object arg1)
		{
			return new ATResourceString("AtlasSrv", "ids_LicenseExpiredSinceACoupleOfDaysTest", new object[] { arg0, arg1 });
		}

		public static string Ids_ATRegistryNoReadParent
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_ATRegistryNoReadParent"); }
		}

		public static ATResourceString Ids_ATRegistryNoReadParentObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_ATRegistryNoReadParent"); }
		}

		public static string Ids_DescriptionLicenseContainer
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_descriptionLicenseContainer"); }
		}

		public static ATResourceString Ids_DescriptionLicenseContainerObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_descriptionLicenseContainer"); }
		}

		/// <summary>
		/// Two arguments; the Obj method directly below takes the same pair and passes it in the
		/// same order.
		/// </summary>
		public static string Ids_LogLoadRoleEnd_Exception(object arg0, object arg1)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_logLoadRoleEnd_Exception", new object[] { arg0, arg1 });
		}

		public static ATResourceString Ids_LogLoadRoleEnd_ExceptionObj(object arg0, object arg1)
		{
			return new ATResourceString("AtlasSrv", "ids_logLoadRoleEnd_Exception", new object[] { arg0, arg1 });
		}

		public static string Ids_RightDescrLicenseChangeLicenseRight
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrLicenseChangeLicenseRight"); }
		}

		public static ATResourceString Ids_RightDescrLicenseChangeLicenseRightObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightDescrLicenseChangeLicenseRight"); }
		}

		public static string Ids_LicenseExpiresInACoupleOfDaysTest(object arg0, object arg1)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_LicenseExpiresInACoupleOfDaysTest", new object[] { arg0, arg1 });
		}

		public static ATResourceString Ids_LicenseExpiresInACoupleOfDaysTestObj(object arg0, object arg1)
		{
			return new ATResourceString("AtlasSrv", "ids_LicenseExpiresInACoupleOfDaysTest", new object[] { arg0, arg1 });
		}

		/// <summary>
		/// Each read repeats the GetString call, and each read of the Obj form below creates a new
		/// ATResourceString, so callers in loops repeat that work every time.
		/// </summary>
		public static string Ids_Finished
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_Finished"); }
		}

		public static ATResourceString Ids_FinishedObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_Finished"); }
		}

		public static string Ids_ExceptionConfigGroupUpdate
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_ExceptionConfigGroupUpdate"); }
		}

		public static ATResourceString Ids_ExceptionConfigGroupUpdateObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_ExceptionConfigGroupUpdate"); }
		}

		/// <summary>
		/// Even when arg0 is null, a one-element array is still built and passed, never a null
		/// array, because the array is created unconditionally here.
		/// </summary>
		public static string Ids_UserResetVoicemailPINException(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_UserResetVoicemailPINException", new object[] { arg0 });
		}

		public static ATResourceString Ids_UserResetVoicemailPINExceptionObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_UserResetVoicemailPINException", new object[] { arg0 });
		}

		public static string Ids_RightDisplNameSetOwner
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameSetOwner"); }
		}

		public static ATResourceString Ids_RightDisplNameSetOwnerObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightDisplNameSetOwner"); }
		}

		/// <summary>
		/// The remaining-days value is passed as object, so an integer count is boxed. How it is
		/// rendered is decided inside Format, not here.
		/// </summary>
		public static string Ids_LogWatchdogLicenseRemainingDays(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_logWatchdogLicenseRemainingDays", new object[] { arg0 });
		}

		public static ATResourceString Ids_LogWatchdogLicenseRemainingDaysObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_logWatchdogLicenseRemainingDays", new object[] { arg0 });
		}

		public static string Ids_ExceptionUnknowedObjectType(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_exceptionUnknowedObjectType", new object[] { arg0 });
		}

		public static ATResourceString Ids_ExceptionUnknowedObjectTypeObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_exceptionUnknowedObjectType", new object[] { arg0 });
		}

		public static string Ids_RightDescrLogDataEnumerate
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrLogDataEnumerate"); }
		}

		public static ATResourceString Ids_RightDescrLogDataEnumerateObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightDescrLogDataEnumerate"); }
		}

		public static string Ids_RoleXSAdminDescr
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_roleXSAdminDescr"); }
		}

		public static ATResourceString Ids_RoleXSAdminDescrObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_roleXSAdminDescr"); }
		}

		/// <summary>
		/// The parameter arrives as object and is passed on as is; this class performs no
		/// conversion to string.
		/// </summary>
		public static string Ids_ATLogExceptionWinEventHandlerParameters(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_ATLogExceptionWinEventHandlerParameters", new object[] { arg0 });
		}

		public static ATResourceString Ids_ATLogExceptionWinEventHandlerParametersObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_ATLogExceptionWinEventHandlerParameters", new object[] { arg0 });
		}

		public static string Ids_RightDisplNameTemplateRead
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameTemplateRead"); }
		}

		public static ATResourceString Ids_RightDisplNameTemplateReadObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightDisplNameTemplateRead"); }
		}

		public static string Ids_DescrLogCategoryObjectStore
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryObjectStore"); }
		}

		public static ATResourceString Ids_DescrLogCategoryObjectStoreObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_descrLogCategoryObjectStore"); }
		}

		/// <summary>
		/// Three fixed parameters, not a params array, so a call site supplying only two values
		/// does not compile.
		/// </summary>
		public static string Ids_ExceptionAskForLicenseReload(object arg0, object arg1, object arg2)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_ExceptionAskForLicenseReload", new object[] { arg0, arg1, arg2 });
		}

		public static ATResourceString Ids_ExceptionAskForLicenseReloadObj(object arg0, object arg1, object arg2)
		{
			return new ATResourceString("AtlasSrv", "ids_ExceptionAskForLicenseReload", new object[] { arg0, arg1, arg2 });
		}

		public static string Ids_DescrLogCategoryWatchdog
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryWatchdog"); }
		}

		public static ATResourceString Ids_DescrLogCategoryWatchdogObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_descrLogCategoryWatchdog"); }
		}

		public static string Ids_UserContactListReloadException
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_UserContactListReloadException"); }
		}

		public static ATResourceString Ids_UserContactListReloadExceptionObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_UserContactListReloadException"); }
		}

		/// <summary>
		/// A language name read through GetString on each access. This class passes no culture, so
		/// any choice of language rests inside ATResourceServices.
		/// </summary>
		public static string Ids_LanguageItalian
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_LanguageItalian"); }
		}

		public static ATResourceString Ids_LanguageItalianObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_LanguageItalian"); }
		}

		/// <summary>
		/// The key begins with a lowercase n while the member begins with N, so keep the literal
		/// exactly as it is when editing.
		/// </summary>
		public static string Ids_NoLicenseServerAccess_Exception(object arg0)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_noLicenseServerAccess_Exception", new object[] { arg0 });
		}

		public static ATResourceString Ids_NoLicenseServerAccess_ExceptionObj(object arg0)
		{
			return new ATResourceString("AtlasSrv", "ids_noLicenseServerAccess_Exception", new object[] { arg0 });
		}

		public static string Ids_RightDescrContainerRead
		{
			get { return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrContainerRead"); }
		}

		public static ATResourceString Ids_RightDescrContainerReadObj
		{
			get { return new ATResourceString("AtlasSrv", "ids_rightDescrContainerRead"); }
		}

		/// <summary>
		/// The last pair in the class: {arg0, arg1} goes to Format here and to the ATResourceString
		/// constructor in the Obj form below.
		/// </summary>
		public static string Ids_LogWatchdogPendingWcfCallsLimitReached(object arg0, object arg1)
		{
			return ATResourceServices.Format("AtlasSrv", "ids_LogWatchdogPendingWcfCallsLimitReached", new object[] { arg0, arg1 });
		}

		public static ATResourceString Ids_LogWatchdogPendingWcfCallsLimitReachedObj(object arg0, object arg1)
		{
			return new ATResourceString("AtlasSrv", "ids_LogWatchdogPendingWcfCallsLimitReached", new object[] { arg0, arg1 });
		}
	}
}
