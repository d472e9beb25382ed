/*
 * Exposes text entries as static members of ResX, all drawn from one resource table whose name is
 * repeated as a literal in every member. Each key gets two members. The plain one calls
 * ATResourceServices at once and returns a string. The one suffixed Obj only builds an
 * ATResourceString from the same table and key. Keys without arguments become properties that call
 * GetString, while keys with arguments become methods that copy their object parameters, in order,
 * into a fresh array for Format or for the ATResourceString constructor. No member here keeps a
 * field or caches a result, so every read repeats the call or the construction, and the members
 * can be called in any order.
 */
namespace CALBEREL.Atlas
{
	using System.Text;
	
	using CALBEREL.Atlas.Resource;
	
	internal sealed partial class ResX
	{
		/// <summary>
		/// Calls GetString on every read and stores nothing, so each access returns whatever
		/// ATResourceServices yields for this table and key at that moment.
		/// </summary>
		public static string Ids_LicenseWrongSignature {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_LicenseWrongSignature");
			}
		}
		
		/// <summary>
		/// Returns an ATResourceString carrying the same table and key as Ids_LicenseWrongSignature
		/// instead of a looked-up string. The two literals must stay identical or the pair will
		/// name different entries.
		/// </summary>
		public static ATResourceString Ids_LicenseWrongSignatureObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_LicenseWrongSignature");
			}
		}
		
		/// <summary>
		/// Wraps arg0 in a new one-element array and passes it with the key to Format. Because arg0
		/// is a plain object parameter and not params, an object[] argument is not spread.
		/// Ids_ActionType_Move(new object[] { a, b }) sends an outer array of length 1 whose only
		/// element is the inner array.
		/// </summary>
		public static string Ids_ActionType_Move(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_ActionType_Move", new object[] {
						arg0});
		}
		
		/// <summary>
		/// Uses the same key and the same one-element packing as Ids_ActionType_Move, but formats
		/// nothing. The array goes to the ATResourceString constructor together with the table and
		/// key.
		/// </summary>
		public static ATResourceString Ids_ActionType_MoveObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_ActionType_Move", new object[] {
						arg0});
		}
		
		/// <summary>
		/// The key is passed exactly as written, with a lower-case letter after the prefix, while
		/// the property name is capitalised. Renaming the property leaves the lookup unchanged, and
		/// changing the key means editing this literal and the one in the Obj property.
		/// </summary>
		public static string Ids_RightDisplNameRoleHolderDelete {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameRoleHolderDelete");
			}
		}
		
		/// <summary>
		/// Each read runs new, so two reads return two distinct instances. A reference comparison
		/// between them is false even though both hold the same table and key.
		/// </summary>
		public static ATResourceString Ids_RightDisplNameRoleHolderDeleteObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_rightDisplNameRoleHolderDelete");
			}
		}
		
		/// <summary>
		/// Like every no-argument accessor here, this passes only the table and key to GetString.
		/// No argument array is built, so this member cannot supply values to the entry.
		/// </summary>
		public static string Ids_LogChangeLogEnterSafeMode {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_logChangeLogEnterSafeMode");
			}
		}
		
		/// <summary>
		/// Constructs a fresh object on each read. Callers that keep one should store the returned
		/// reference rather than expect the property to hand back the same instance.
		/// </summary>
		public static ATResourceString Ids_LogChangeLogEnterSafeModeObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_logChangeLogEnterSafeMode");
			}
		}
		
		public static string Ids_RightRoleObservedUser {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_rightRoleObservedUser");
			}
		}
		
		public static ATResourceString Ids_RightRoleObservedUserObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_rightRoleObservedUser");
			}
		}
		
		/// <summary>
		/// A property, not a method, because the key takes no arguments here. The lookup goes
		/// through GetString rather than Format, and nothing is appended to the returned text.
		/// </summary>
		public static string Ids_Ex_graph_GraphAppCredential_DomainInvalid {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_ex_graph_GraphAppCredential_DomainInvalid");
			}
		}
		
		/// <summary>
		/// Holds the same key literal as the GetString property above it. Both literals must be
		/// changed together if the entry is renamed.
		/// </summary>
		public static ATResourceString Ids_Ex_graph_GraphAppCredential_DomainInvalidObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_ex_graph_GraphAppCredential_DomainInvalid");
			}
		}
		
		/// <summary>
		/// Single-argument call to Format. A null arg0 still produces a one-element array whose
		/// element is null, so the array handed on is never itself null.
		/// </summary>
		public static string Ids_ExceptionMultipleLogContainer(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_exceptionMultipleLogContainer", new object[] {
						arg0});
		}
		
		/// <summary>
		/// The array passed to the constructor is created inside this method. It is never shared
		/// with the one built by Ids_ExceptionMultipleLogContainer, even for the same argument.
		/// </summary>
		public static ATResourceString Ids_ExceptionMultipleLogContainerObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_exceptionMultipleLogContainer", new object[] {
						arg0});
		}
		
		public static string Ids_TemplateWorkstationDefaultDescription {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_TemplateWorkstationDefaultDescription");
			}
		}
		
		public static ATResourceString Ids_TemplateWorkstationDefaultDescriptionObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_TemplateWorkstationDefaultDescription");
			}
		}
		
		/// <summary>
		/// The three parameters are copied in declaration order. Ids_LogLoadContainerEnd(x, y, z)
		/// passes { x, y, z }, so x is element 0 and z is element 2. Swapping arguments at a call
		/// site swaps their positions in the array.
		/// </summary>
		public static string Ids_LogLoadContainerEnd(object arg0, object arg1, object arg2) {
			return ATResourceServices.Format("AtlasSrv", "ids_logLoadContainerEnd", new object[] {
						arg0,
						arg1,
						arg2});
		}
		
		/// <summary>
		/// Mirrors Ids_LogLoadContainerEnd with the same three-element ordering but hands the array
		/// to ATResourceString. The two parameter lists are declared separately, so adding an
		/// argument to one does not change the other.
		/// </summary>
		public static ATResourceString Ids_LogLoadContainerEndObj(object arg0, object arg1, object arg2) {
			return new ATResourceString("AtlasSrv", "ids_logLoadContainerEnd", new object[] {
						arg0,
						arg1,
						arg2});
		}
		
		public static string Ids_MonitorNumbersAfterTeamPickup {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_MonitorNumbersAfterTeamPickup");
			}
		}
		
		public static ATResourceString Ids_MonitorNumbersAfterTeamPickupObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_MonitorNumbersAfterTeamPickup");
			}
		}
		
		/// <summary>
		/// Another argument-free getter. The result depends only on the two string literals and on
		/// what GetString returns for them.
		/// </summary>
		public static string Ids_DefaultParmLogEVHDB {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_DefaultParmLogEVHDB");
			}
		}
		
		public static ATResourceString Ids_DefaultParmLogEVHDBObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_DefaultParmLogEVHDB");
			}
		}
		
		/// <summary>
		/// Value-type arguments are boxed when passed as object. Ids_ActionType_Update(5) therefore
		/// stores a boxed 5 in element 0 of the array given to Format.
		/// </summary>
		public static string Ids_ActionType_Update(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_ActionType_Update", new object[] {
						arg0});
		}
		
		public static ATResourceString Ids_ActionType_UpdateObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_ActionType_Update", new object[] {
						arg0});
		}
		
		/// <summary>
		/// Each read performs a new lookup. Code that reads this in a loop makes one GetString call
		/// per iteration.
		/// </summary>
		public static string Ids_ExceptionRemotingLocal {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_ExceptionRemotingLocal");
			}
		}
		
		public static ATResourceString Ids_ExceptionRemotingLocalObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_ExceptionRemotingLocal");
			}
		}
		
		/// <summary>
		/// The key literal is the only link to the entry. A typo in it changes which entry is
		/// requested, and the compiler cannot catch that.
		/// </summary>
		public static string Ids_WellknownUserXSSystemDisplName {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_wellknownUserXSSystemDisplName");
			}
		}
		
		public static ATResourceString Ids_WellknownUserXSSystemDisplNameObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_wellknownUserXSSystemDisplName");
			}
		}
		
		/// <summary>
		/// Returns the GetString result directly. This member performs no null or empty check of
		/// its own on what comes back.
		/// </summary>
		public static string Ids_EmptyEmailAddress {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_EmptyEmailAddress");
			}
		}
		
		public static ATResourceString Ids_EmptyEmailAddressObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_EmptyEmailAddress");
			}
		}
		
		public static string Ids_DescrLogCategoryRegistry {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryRegistry");
			}
		}
		
		public static ATResourceString Ids_DescrLogCategoryRegistryObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_descrLogCategoryRegistry");
			}
		}
		
		/// <summary>
		/// Forwards arg0 to Format without inspecting it. Whatever the caller passes, including
		/// null, reaches ATResourceServices as element 0.
		/// </summary>
		public static string Ids_NotSupportedLanguage(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_notSupportedLanguage", new object[] {
						arg0});
		}
		
		public static ATResourceString Ids_NotSupportedLanguageObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_notSupportedLanguage", new object[] {
						arg0});
		}
		
		public static string Ids_RightDisplNameLogDataChange {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameLogDataChange");
			}
		}
		
		public static ATResourceString Ids_RightDisplNameLogDataChangeObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_rightDisplNameLogDataChange");
			}
		}
		
		/// <summary>
		/// The plain form returns a string. The Obj form below returns an ATResourceString, so the
		/// two are not interchangeable at call sites expecting one type.
		/// </summary>
		public static string Ids_RightDescrRoleDelete {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrRoleDelete");
			}
		}
		
		public static ATResourceString Ids_RightDescrRoleDeleteObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_rightDescrRoleDelete");
			}
		}
		
		/// <summary>
		/// Three positional values, packed as arg0, arg1, arg2. Callers must keep that order, since
		/// the array carries only positions and not names.
		/// </summary>
		public static string Ids_LogCannotLoadWellknownGroup_Exception(object arg0, object arg1, object arg2) {
			return ATResourceServices.Format("AtlasSrv", "ids_logCannotLoadWellknownGroup_Exception", new object[] {
						arg0,
						arg1,
						arg2});
		}
		
		/// <summary>
		/// Builds its own three-element array from the same parameters, in the same order, as
		/// Ids_LogCannotLoadWellknownGroup_Exception.
		/// </summary>
		public static ATResourceString Ids_LogCannotLoadWellknownGroup_ExceptionObj(object arg0, object arg1, object arg2) {
			return new ATResourceString("AtlasSrv", "ids_logCannotLoadWellknownGroup_Exception", new object[] {
						arg0,
						arg1,
						arg2});
		}
		
		/// <summary>
		/// Single-value overload pattern again: a one-element array is created for Format on every
		/// call.
		/// </summary>
		public static string Ids_ExceptionBranchNotUnique(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_ExceptionBranchNotUnique", new object[] {
						arg0});
		}
		
		public static ATResourceString Ids_ExceptionBranchNotUniqueObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_ExceptionBranchNotUnique", new object[] {
						arg0});
		}

		/// <summary>
		/// Two-argument form. The array length is 2, arg0 first and arg1 second, and a null in
		/// either slot stays a null element.
		/// </summary>
		public static string Ids_LogRemotingPnPSuccess(object arg0, object arg1)
        {
			return ATResourceServices.Format("AtlasSrv", "ids_logRemotingPnPSuccess", new object[] {
						arg0,
						arg1});
        }

		/// <summary>
		/// Same two-element ordering as Ids_LogRemotingPnPSuccess, passed to the ATResourceString
		/// constructor instead of Format.
		/// </summary>
		public static ATResourceString Ids_LogRemotingPnPSuccessObj(object arg0, object arg1)
        {
			return new ATResourceString("AtlasSrv", "ids_logRemotingPnPSuccess", new object[] {
						arg0,
						arg1});
		}

		/// <summary>
		/// Copies three arguments into the array. Ids_LogCannotLoadContainer_Exception(a, b, c)
		/// yields { a, b, c } for Format.
		/// </summary>
		public static string Ids_LogCannotLoadContainer_Exception(object arg0, object arg1, object arg2) {
			return ATResourceServices.Format("AtlasSrv", "ids_logCannotLoadContainer_Exception", new object[] {
						arg0,
						arg1,
						arg2});
		}
		
		public static ATResourceString Ids_LogCannotLoadContainer_ExceptionObj(object arg0, object arg1, object arg2) {
			return new ATResourceString("AtlasSrv", "ids_logCannotLoadContainer_Exception", new object[] {
						arg0,
						arg1,
						arg2});
		}
		
		public static string Ids_RightDescrGroupDelete {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrGroupDelete");
			}
		}
		
		public static ATResourceString Ids_RightDescrGroupDeleteObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_rightDescrGroupDelete");
			}
		}
		
		/// <summary>
		/// Argument-free accessor. The getter body is a single GetString call with two literals and
		/// no branching.
		/// </summary>
		public static string Ids_LicenseExpiresTomorrowProduct {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_LicenseExpiresTomorrowProduct");
			}
		}
		
		public static ATResourceString Ids_LicenseExpiresTomorrowProductObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_LicenseExpiresTomorrowProduct");
			}
		}
		
		public static string Ids_DescrLogCategoryDictionary {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryDictionary");
			}
		}
		
		public static ATResourceString Ids_DescrLogCategoryDictionaryObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_descrLogCategoryDictionary");
			}
		}
		
		/// <summary>
		/// One argument goes to Format. An integer passed here is boxed before it is placed in the
		/// array.
		/// </summary>
		public static string Ids_LogWatchdogThreadpoolCompletionPortThreadMedianReached(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_logWatchdogThreadpoolCompletionPortThreadMedianReached", new object[] {
						arg0});
		}
		
		public static ATResourceString Ids_LogWatchdogThreadpoolCompletionPortThreadMedianReachedObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_logWatchdogThreadpoolCompletionPortThreadMedianReached", new object[] {
						arg0});
		}
		
		/// <summary>
		/// arg0 lands in element 0 and arg1 in element 1. Reversing them at the call site reverses
		/// what Format receives.
		/// </summary>
		public static string Ids_LicenseFileNotProcessedWrongHardwareId(object arg0, object arg1) {
			return ATResourceServices.Format("AtlasSrv", "ids_LicenseFileNotProcessedWrongHardwareId", new object[] {
						arg0,
						arg1});
		}
		
		public static ATResourceString Ids_LicenseFileNotProcessedWrongHardwareIdObj(object arg0, object arg1) {
			return new ATResourceString("AtlasSrv", "ids_LicenseFileNotProcessedWrongHardwareId", new object[] {
						arg0,
						arg1});
		}
		
		/// <summary>
		/// Both arguments are forwarded untouched. This method adds nothing and removes nothing
		/// before calling Format.
		/// </summary>
		public static string Ids_LogRemotingUnknownUser(object arg0, object arg1) {
			return ATResourceServices.Format("AtlasSrv", "ids_logRemotingUnknownUser", new object[] {
						arg0,
						arg1});
		}
		
		public static ATResourceString Ids_LogRemotingUnknownUserObj(object arg0, object arg1) {
			return new ATResourceString("AtlasSrv", "ids_logRemotingUnknownUser", new object[] {
						arg0,
						arg1});
		}
		
		public static string Ids_WellknownGroupXSAnonymDisplName {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSAnonymDisplName");
			}
		}
		
		public static ATResourceString Ids_WellknownGroupXSAnonymDisplNameObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_wellknownGroupXSAnonymDisplName");
			}
		}
		
		/// <summary>
		/// Wraps arg0 in a new one-element array on every call. Repeated calls allocate a new array
		/// each time.
		/// </summary>
		public static string Ids_Log_ModuleStart(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_log_ModuleStart", new object[] {
						arg0});
		}
		
		public static ATResourceString Ids_Log_ModuleStartObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_log_ModuleStart", new object[] {
						arg0});
		}
		
		/// <summary>
		/// The getter keeps no local state. Two reads in a row make two independent GetString
		/// calls.
		/// </summary>
		public static string Ids_ExceptionAccessDeniedX {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_ExceptionAccessDeniedX");
			}
		}
		
		public static ATResourceString Ids_ExceptionAccessDeniedXObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_ExceptionAccessDeniedX");
			}
		}
		
		/// <summary>
		/// The plain accessor returns the looked-up string, while its Obj sibling returns an object
		/// naming the same key.
		/// </summary>
		public static string Ids_ExceptionUserGetAccessTokenIsEmptyGuid {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_ExceptionUserGetAccessTokenIsEmptyGuid");
			}
		}
		
		public static ATResourceString Ids_ExceptionUserGetAccessTokenIsEmptyGuidObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_ExceptionUserGetAccessTokenIsEmptyGuid");
			}
		}

		/// <summary>
		/// Only the brace layout differs from the members above. The getter still performs a fresh
		/// GetString call on every read.
		/// </summary>
		public static string Ids_RoleholderXSAdminDescr
        {
			get
			{
				return ATResourceServices.GetString("AtlasSrv", "ids_roleholderXSAdminDescr");
			}
		}

		/// <summary>
		/// Like the other Obj properties, this constructs a new ATResourceString from the table and
		/// key on each read.
		/// </summary>
		public static ATResourceString Ids_RoleholderXSAdminDescrObj
        {
			get
			{
				return new ATResourceString("AtlasSrv", "ids_roleholderXSAdminDescr");
			}
		}

		/// <summary>
		/// Returns the GetString result unchanged. Any check on the returned text is left to the
		/// caller.
		/// </summary>
		public static string Ids_UrlDocumentation
        {
            get
            {
				return ATResourceServices.GetString("AtlasSrv", "ids_UrlDocumentation");
			}
		}

		public static ATResourceString Ids_UrlDocumentationObj
        {
            get
            {
				return new ATResourceString("AtlasSrv", "ids_UrlDocumentation");
			}
		}

		public static string Ids_RightDisplNameEnumerate
        {
            get
            {
				return ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameEnumerate");
			}
		}

		public static ATResourceString Ids_RightDisplNameEnumerateObj
        {
            get
            {
				return new ATResourceString("AtlasSrv", "ids_rightDisplNameEnumerate");
			}
		}

		/// <summary>
		/// The property and the key share the same spelling after the prefix. Renaming the entry
		/// requires changing this literal and the one in the Obj property together.
		/// </summary>
		public static string Ids_DemoLicenenseValidUntil
        {
            get
            {
				return ATResourceServices.GetString("AtlasSrv", "ids_DemoLicenenseValidUntil");
			}
		}

		public static ATResourceString Ids_DemoLicenenseValidUntilObj
        {
            get
            {
				return new ATResourceString("AtlasSrv", "ids_DemoLicenenseValidUntil");
			}
		}

		public static string Ids_LicenseExpiresTomorrowTest
        {
            get
            {
				return ATResourceServices.GetString("AtlasSrv", "ids_LicenseExpiresTomorrowTest");
			}
		}

		public static ATResourceString Ids_LicenseExpiresTomorrowTestObj
        {
            get
            {
				return new ATResourceString("AtlasSrv", "ids_LicenseExpiresTomorrowTest");
			}
		}

		/// <summary>
		/// The key literal begins with a lower-case letter after the prefix, unlike the property
		/// name, and is passed exactly as written.
		/// </summary>
		public static string Ids_NameRoleContainer
        {
            get
            {
				return ATResourceServices.GetString("AtlasSrv", "ids_nameRoleContainer");
			}
		}

		public static ATResourceString Ids_NameRoleContainerObj
        {
            get
            {
				return new ATResourceString("AtlasSrv", "ids_nameRoleContainer");
			}
		}

		public static string Ids_DescriptionConfigurationRootContainer
        {
            get
            {
				return ATResourceServices.GetString("AtlasSrv", "ids_descriptionConfigurationRootContainer");
			}
		}

		public static ATResourceString Ids_DescriptionConfigurationRootContainerObj
        {
            get
            {
				return new ATResourceString("AtlasSrv", "ids_descriptionConfigurationRootContainer");
			}
		}

		public static string Ids_RightDisplNameContainerEnumerate
        {
            get
            {
				return ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameContainerEnumerate");
			}
		}

		public static ATResourceString Ids_RightDisplNameContainerEnumerateObj
        {
            get
            {
				return new ATResourceString("AtlasSrv", "ids_rightDisplNameContainerEnumerate");
			}
		}

		public static string Ids_WellknownGroupXSGlobalAssistantsDisplName
        {
            get
            {
				return ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSGlobalAssistantsDisplName");
			}
		}

		public static ATResourceString Ids_WellknownGroupXSGlobalAssistantsDisplNameObj
        {
            get
            {
				return new ATResourceString("AtlasSrv", "ids_wellknownGroupXSGlobalAssistantsDisplName");
			}
		}

		/// <summary>
		/// The widest argument list here: four values packed in order, so arg3 is element 3 of a
		/// four-element array passed to Format.
		/// </summary>
		public static string Ids_Ex_graph_GraphAppRepositoryBase_AppCredentialUpdateFailed(object arg0, object arg1, object arg2, object arg3) {
			return ATResourceServices.Format("AtlasSrv", "ids_ex_graph_GraphAppRepositoryBase_AppCredentialUpdateFailed", new object[] {
						arg0,
						arg1,
						arg2,
						arg3});
		}
		
		/// <summary>
		/// Builds the matching four-element array for ATResourceString. Its parameter order must
		/// stay aligned with the string method above for both to describe the same entry.
		/// </summary>
		public static ATResourceString Ids_Ex_graph_GraphAppRepositoryBase_AppCredentialUpdateFailedObj(object arg0, object arg1, object arg2, object arg3) {
			return new ATResourceString("AtlasSrv", "ids_ex_graph_GraphAppRepositoryBase_AppCredentialUpdateFailed", new object[] {
						arg0,
						arg1,
						arg2,
						arg3});
		}
		
		/// <summary>
		/// Single-argument Format call. Passing an object[] as arg0 nests it as one element rather
		/// than spreading it.
		/// </summary>
		public static string Ids_Ex_ATDirectoryUnknownParentException(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_ex_ATDirectoryUnknownParentException", new object[] {
						arg0});
		}
		
		public static ATResourceString Ids_Ex_ATDirectoryUnknownParentExceptionObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_ex_ATDirectoryUnknownParentException", new object[] {
						arg0});
		}
		
		public static string Ids_WrongHandlerClass(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_WrongHandlerClass", new object[] {
						arg0});
		}
		
		public static ATResourceString Ids_WrongHandlerClassObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_WrongHandlerClass", new object[] {
						arg0});
		}
		
		public static string Ids_BranchFederationExtDescription {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_branchFederationExtDescription");
			}
		}
		
		public static ATResourceString Ids_BranchFederationExtDescriptionObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_branchFederationExtDescription");
			}
		}
		
		public static string Ids_DescrLogCategoryEfDataModel {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryEfDataModel");
			}
		}
		
		public static ATResourceString Ids_DescrLogCategoryEfDataModelObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_descrLogCategoryEfDataModel");
			}
		}

		/// <summary>
		/// Three-argument form. Ids_LogWatchdogDbSizeWillBeReached(p, q, r) gives { p, q, r } with
		/// p at index 0.
		/// </summary>
		public static string Ids_LogWatchdogDbSizeWillBeReached(object arg0, object arg1, object arg2) {
			return ATResourceServices.Format("AtlasSrv", "ids_logWatchdogDbSizeWillBeReached", new object[] {
						arg0,
						arg1,
						arg2});
		}
		
		public static ATResourceString Ids_LogWatchdogDbSizeWillBeReachedObj(object arg0, object arg1, object arg2) {
			return new ATResourceString("AtlasSrv", "ids_logWatchdogDbSizeWillBeReached", new object[] {
						arg0,
						arg1,
						arg2});
		}
		
		public static string Ids_ExceptionRoleHolderExistsGuid(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_ExceptionRoleHolderExistsGuid", new object[] {
						arg0});
		}
		
		public static ATResourceString Ids_ExceptionRoleHolderExistsGuidObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_ExceptionRoleHolderExistsGuid", new object[] {
						arg0});
		}
		
		/// <summary>
		/// arg0 and arg1 become elements 0 and 1. No argument is validated before the Format call.
		/// </summary>
		public static string Ids_ObjectTableCreationException(object arg0, object arg1) {
			return ATResourceServices.Format("AtlasSrv", "ids_ObjectTableCreationException", new object[] {
						arg0,
						arg1});
		}
		
		public static ATResourceString Ids_ObjectTableCreationExceptionObj(object arg0, object arg1) {
			return new ATResourceString("AtlasSrv", "ids_ObjectTableCreationException", new object[] {
						arg0,
						arg1});
		}
		
		public static string Ids_DescrLogCategoryUser {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryUser");
			}
		}
		
		public static ATResourceString Ids_DescrLogCategoryUserObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_descrLogCategoryUser");
			}
		}
		
		public static string Ids_NotEqualAccountNameAndXmppAddress {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_NotEqualAccountNameAndXmppAddress");
			}
		}
		
		public static ATResourceString Ids_NotEqualAccountNameAndXmppAddressObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_NotEqualAccountNameAndXmppAddress");
			}
		}
		
		public static string Ids_ExceptionUnknownedClass(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_exceptionUnknownedClass", new object[] {
						arg0});
		}
		
		public static ATResourceString Ids_ExceptionUnknownedClassObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_exceptionUnknownedClass", new object[] {
						arg0});
		}
		
		public static string Ids_DefaultConfigGroupDescr {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_DefaultConfigGroupDescr");
			}
		}
		
		public static ATResourceString Ids_DefaultConfigGroupDescrObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_DefaultConfigGroupDescr");
			}
		}
		
		/// <summary>
		/// The argument is forwarded as-is inside a fresh one-element array.
		/// </summary>
		public static string Ids_ExceptionUserExistsWindowsSid(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_exceptionUserExistsWindowsSid", new object[] {
						arg0});
		}
		
		public static ATResourceString Ids_ExceptionUserExistsWindowsSidObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_exceptionUserExistsWindowsSid", new object[] {
						arg0});
		}
		
		public static string Ids_ATDataDBAccessException(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_ATDataDBAccessException", new object[] {
						arg0});
		}
		
		public static ATResourceString Ids_ATDataDBAccessExceptionObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_ATDataDBAccessException", new object[] {
						arg0});
		}
		
		public static string Ids_LicenseCleanUpStop {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_LicenseCleanUpStop");
			}
		}
		
		public static ATResourceString Ids_LicenseCleanUpStopObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_LicenseCleanUpStop");
			}
		}
		
		public static string Ids_RightDescrLogDataRead {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_rightDescrLogDataRead");
			}
		}
		
		public static ATResourceString Ids_RightDescrLogDataReadObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_rightDescrLogDataRead");
			}
		}
		
		public static string Ids_DescrLogCategoryGrpc {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryGrpc");
			}
		}
		
		public static ATResourceString Ids_DescrLogCategoryGrpcObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_descrLogCategoryGrpc");
			}
		}
		
		/// <summary>
		/// Two-argument form with a new array per call. The order of arg0 and arg1 fixes their
		/// positions.
		/// </summary>
		public static string Ids_ATLogExceptionMailHandler(object arg0, object arg1) {
			return ATResourceServices.Format("AtlasSrv", "ids_ATLogExceptionMailHandler", new object[] {
						arg0,
						arg1});
		}
		
		public static ATResourceString Ids_ATLogExceptionMailHandlerObj(object arg0, object arg1) {
			return new ATResourceString("AtlasSrv", "ids_ATLogExceptionMailHandler", new object[] {
						arg0,
						arg1});
		}
		
		/// <summary>
		/// One-element array built from arg0, as in the other single-argument methods.
		/// </summary>
		public static string Ids_ActionType_ResetGateway(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_ActionType_ResetGateway", new object[] {
						arg0});
		}
		
		public static ATResourceString Ids_ActionType_ResetGatewayObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_ActionType_ResetGateway", new object[] {
						arg0});
		}
		
		public static string Ids_ExceptionRightNotFoundInAttributeDefinition(object arg0) {
			return ATResourceServices.Format("AtlasSrv", "ids_ExceptionRightNotFoundInAttributeDefinition", new object[] {
						arg0});
		}
		
		public static ATResourceString Ids_ExceptionRightNotFoundInAttributeDefinitionObj(object arg0) {
			return new ATResourceString("AtlasSrv", "ids_ExceptionRightNotFoundInAttributeDefinition", new object[] {
						arg0});
		}
		
		public static string Ids_ModuleDisplayName {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_ModuleDisplayName");
			}
		}
		
		public static ATResourceString Ids_ModuleDisplayNameObj {
			get {
				return new ATResourceString("AtlasSrv", "ids_ModuleDisplayName");
			}
		}

		/// <summary>
		/// Same getter pattern with a different brace layout: one GetString call, no caching.
		/// </summary>
		public static string Ids_RegistryNameNotInEnum
        {
			get
			{
				return ATResourceServices.GetString("AtlasSrv", "ids_RegistryNameNotInEnum");
			}
		}

		public static ATResourceString Ids_RegistryNameNotInEnumObj
        {
			get
			{
				return new ATResourceString("AtlasSrv", "ids_RegistryNameNotInEnum");
			}
		}

		/// <summary>
		/// Only a string accessor is declared for this key. Like the other GetString properties, it
		/// repeats the lookup on every read and keeps no copy.
		/// </summary>
		public static string Ids_ATLogExceptionWrongAttributeParameters {
			get {
				return ATResourceServices.GetString("AtlasSrv", "ids_ATLogExceptionWrongAttributeParameters");
			}
		}

	}
}
