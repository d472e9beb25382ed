/*
 * Exposes each text of the "AtlasSrv" resource set as a pair of static members on the partial ResX
 * class: one yields a finished string, the other an ATResourceString object. Plain texts come from
 * properties that pass the set name and a fixed key to ATResourceServices.GetString on every read.
 * Texts with placeholders come from methods that pack their object arguments, in parameter order,
 * into a new array for ATResourceServices.Format. Each Obj twin hands the same set name, key and
 * argument array to a new ATResourceString instead of producing text. No member keeps state or
 * caches a result, so calls can come in any order, and in every pair shown both members spell out
 * the same key.
 */
#pragma warning disable 1591

namespace CALBEREL.Atlas {
    
    
    /// <summary>
    ///Helper class for retrieving strings and other resources defined for this project.
    ///</summary>
    internal sealed partial class ResX {
        
        /// <summary>
        ///This description is shown on the license container for team desk users
        ///</summary>
        public static string Ids_DescriptionLicenseContainerEs {
            // Every read makes a new GetString call with the set name and the key below. No field
            // holds the returned string, so nothing here remembers an earlier result.
            get {
                // The key writes "ids_" followed by a lowercase letter, while the property name
                // starts with "Ids_" and an uppercase letter. A new or renamed entry must copy the
                // key literal rather than derive it from the member name.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descriptionLicenseContainerEs");
            }
        }

        /// <summary>
        /// Uses the same set name and key as the string property above but returns an
        /// ATResourceString built with new. Each read therefore gives a distinct instance, and two
        /// reads never return the same object.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescriptionLicenseContainerEsObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descriptionLicenseContainerEs");
            }
        }

        /// <summary>
        ///Read Rights for group
        ///</summary>
        public static string Ids_RightDisplNameGroupRead {
            get {
                // Key and property name differ only in the case of the prefix and of the letter
                // after it: Ids_RightDisplNameGroupRead reads "ids_rightDisplNameGroupRead".
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameGroupRead");
            }
        }

        /// <summary>
        /// Spells the key out a second time rather than sharing it with the string property.
        /// Changing the key means editing both members of the pair, or they will name different
        /// entries.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameGroupReadObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameGroupRead");
            }
        }

        /// <summary>
        ///Branch container has dependencies to usercontainer or roomcontainer. Delete this containers before branch deletion
        ///</summary>
        public static string Ids_ExceptionBranchDelete {
            get {
                // This key keeps the capital E of the member name ("ids_ExceptionBranchDelete"),
                // unlike the two entries above. Key casing in this class follows no single rule,
                // so each literal has to be kept exactly as written.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ExceptionBranchDelete");
            }
        }

        /// <summary>
        /// Carries the same key as Ids_ExceptionBranchDelete, so the object and the string form
        /// point at one entry.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionBranchDeleteObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionBranchDelete");
            }
        }

        /// <summary>
        ///Log {0} no active or available Threadpool Worker-Threads.If this Event appeares systemwide not enough threads are free to proceed futher server operations.
        ///</summary>
        public static string Ids_LogWatchdogThreadpoolWorkerThreadMedianReached(object arg0) {
            // The one argument goes into a one-element array handed to Format together with the
            // key. For example, a call with "Log1" passes { "Log1" }, which sits at index 0 and so
            // lines up with the {0} slot of the text.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logWatchdogThreadpoolWorkerThreadMedianReached", new object[]{arg0});
        }
        
        /// <summary>
        /// Builds the ATResourceString with the same key and a one-element array filled from arg0
        /// at this call, so the object holds whatever reference was passed in.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogWatchdogThreadpoolWorkerThreadMedianReachedObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logWatchdogThreadpoolWorkerThreadMedianReached", new object[]{arg0});
        }

        /// <summary>
        ///You maintain a link for web meeting of your company.
        ///</summary>
        public static string Ids_BranchWebMeetingDescription {
            get {
                // A parameterless property, so the lookup gets no argument array; the text comes
                // back exactly as GetString returns it.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_branchWebMeetingDescription");
            }
        }

        /// <summary>
        /// Object form of the web meeting description; the key literal matches the string
        /// property's character for character.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_BranchWebMeetingDescriptionObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_branchWebMeetingDescription");
            }
        }

        /// <summary>
        ///Operating-System-Filter expireddate format not formatable. Value = {0} and format {1}
        ///</summary>
        public static string Ids_WrongOSFilterDateFormat(object arg0, object arg1) {
            // arg0 and arg1 enter the array in parameter order, so swapping them at a call site
            // swaps the value and the format in the message. For example, ("abc", "yyyyMMdd")
            // becomes { "abc", "yyyyMMdd" }.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_wrongOSFilterDateFormat", new object[]{arg0, arg1});
        }
        
        /// <summary>
        /// Builds a fresh two-element array per call in the same order as the string method, so
        /// both forms place the value at index 0 and the format at index 1.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WrongOSFilterDateFormatObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wrongOSFilterDateFormat", new object[]{arg0, arg1});
        }

        /// <summary>
        ///Service Assistant Global Group
        ///</summary>
        public static string Ids_XSGroupSekDescription {
            get {
                // Unlike most keys here, "ids_XSGroupSekDescription" keeps the uppercase letters
                // after the prefix, matching the member name apart from the leading "I".
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_XSGroupSekDescription");
            }
        }

        /// <summary>
        /// Returns a new ATResourceString on every read; callers that compare two reads by
        /// reference will see different objects.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_XSGroupSekDescriptionObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_XSGroupSekDescription");
            }
        }

        /// <summary>
        ///licenses for Team-Desk clients
        ///</summary>
        public static string Ids_DescrLogCategoryTeamDeskLicense {
            get {
                // Fetched fresh on every read from "AtlasSrv"; the key lowercases only the first
                // letter after the prefix.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryTeamDeskLicense");
            }
        }

        /// <summary>
        /// Object form of the category description; it passes no argument array, like every other
        /// parameterless pair in this class.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescrLogCategoryTeamDeskLicenseObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descrLogCategoryTeamDeskLicense");
            }
        }

        /// <summary>
        ///Error by registry update {0}
        ///</summary>
        public static string Ids_ErrorByRegistryUpdate(object arg0) {
            // arg0 is typed object, so any value, null included, compiles at the call site. It
            // goes into the array unchanged, and how it is rendered is left to Format.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_errorByRegistryUpdate", new object[]{arg0});
        }
        
        /// <summary>
        /// Same single-element array as the string method; the ATResourceString receives it at
        /// construction.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ErrorByRegistryUpdateObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_errorByRegistryUpdate", new object[]{arg0});
        }

        /// <summary>
        ///Reload SAS licenses if a client with more seats license needed License
        ///</summary>
        public static string Ids_ExceptionCreateMultibleLicenseClientReload {
            get {
                // The key matches the member name exactly except for "ids_" versus "Ids_", so a
                // search for the member name with a case-sensitive tool will not find the key.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ExceptionCreateMultibleLicenseClientReload");
            }
        }

        /// <summary>
        /// Returns the object form of the same entry; no arguments are attached because the string
        /// form takes none.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionCreateMultibleLicenseClientReloadObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionCreateMultibleLicenseClientReload");
            }
        }

        /// <summary>
        ///Following properties are not allowed to query: {0}
        ///</summary>
        public static string Ids_ExceptionRightWillNotChecked(object arg0) {
            // Passes the single argument as { arg0 }. For example, with "Name, Mail" the whole
            // string fills index 0; a list of properties has to be joined by the caller before the
            // call.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionRightWillNotChecked", new object[]{arg0});
        }
        
        /// <summary>
        /// The object twin keeps the same one-element array, so joining the property list is again
        /// up to the caller.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionRightWillNotCheckedObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionRightWillNotChecked", new object[]{arg0});
        }

        /// <summary>
        ///Log [{0}] is the app credential updated successfully. appname [{1}], appid [{2}].
        ///</summary>
        public static string Ids_Log_graph_GraphAppManager_AppCredentialUpdated(object arg0, object arg1, object arg2) {
            // The three arguments are packed as { arg0, arg1, arg2 }, matching bracketed slots 0,
            // 1 and 2 of the text. For example, ("Upd", "App1", "42") becomes { "Upd", "App1",
            // "42" }.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_log_graph_GraphAppManager_AppCredentialUpdated", new object[]{arg0, arg1, arg2});
        }
        
        /// <summary>
        /// Three-argument object form; the array order must stay arg0, arg1, arg2 to match the
        /// string method.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_graph_GraphAppManager_AppCredentialUpdatedObj(object arg0, object arg1, object arg2) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_graph_GraphAppManager_AppCredentialUpdated", new object[]{arg0, arg1, arg2});
        }

        /// <summary>
        ///Assistants globally
        ///</summary>
        public static string Ids_WellknownGroupXSGlobalAssistantsDescr {
            get {
                // Key "ids_wellknownGroupXSGlobalAssistantsDescr" keeps "XS" uppercase but
                // lowercases the "w" after the prefix.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSGlobalAssistantsDescr");
            }
        }

        /// <summary>
        /// Returns a new ATResourceString for the global assistants text on each read.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSGlobalAssistantsDescrObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSGlobalAssistantsDescr");
            }
        }

        /// <summary>
        ///Read contacts XS right
        ///</summary>
        public static string Ids_RightDisplNameUserRead {
            get {
                // Looks up the read-contacts right label with no arguments, on every access.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameUserRead");
            }
        }

        /// <summary>
        /// Object form of the same right label; the key literal is repeated here and must move with
        /// the string property.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameUserReadObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameUserRead");
            }
        }

        /// <summary>
        ///DS role for default user
        ///</summary>
        public static string Ids_RoleholderXSDefaultUserDescr {
            get {
                // Each read calls GetString with "ids_roleholderXSDefaultUserDescr"; nothing is
                // cached between reads.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_roleholderXSDefaultUserDescr");
            }
        }

        /// <summary>
        /// Object twin of the default-user role description, returning a new instance per read.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RoleholderXSDefaultUserDescrObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_roleholderXSDefaultUserDescr");
            }
        }

        /// <summary>
        ///Write user contact-\'(!) {0}\' information that is online restricted.
        ///</summary>
        public static string Ids_RightDescrNameRestrictedWrite {
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrNameRestrictedWrite");
            }
        }

        /// <summary>
        /// Object form built from set name and key only; no argument array is attached.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrNameRestrictedWriteObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrNameRestrictedWrite");
            }
        }

        /// <summary>
        ///Allow remote user to see the last location of user
        ///</summary>
        public static string Ids_RightShowUserLocation {
            get {
                // A parameterless lookup of key "ids_rightShowUserLocation", issued again on every
                // read.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightShowUserLocation");
            }
        }

        /// <summary>
        /// Returns a new ATResourceString carrying the location-right key.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightShowUserLocationObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightShowUserLocation");
            }
        }

        /// <summary>
        ///XS Server: ContactList for user {0} cannot be repaired. Please get in contact with your software support.
        ///</summary>
        public static string Ids_UserContactListRepair(object arg0) {
            // Key "ids_UserContactListRepair" keeps the uppercase U of the member name. The user
            // value goes in as { arg0 }.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_UserContactListRepair", new object[]{arg0});
        }
        
        /// <summary>
        /// The object form binds the same one-element array at this call.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_UserContactListRepairObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UserContactListRepair", new object[]{arg0});
        }

        /// <summary>
        ///Incorrect license data: {0}
        ///</summary>
        public static string Ids_WrongLicenseDatas(object arg0) {
            // Passes { arg0 }. For example, a description of the bad field such as "seats" becomes
            // { "seats" } and fills index 0 of the text.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_wrongLicenseDatas", new object[]{arg0});
        }
        
        /// <summary>
        /// Object form of the license data message with the same single argument.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WrongLicenseDatasObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wrongLicenseDatas", new object[]{arg0});
        }

        /// <summary>
        ///User has administratative rights for all master data (contacts resp. users)
        ///</summary>
        public static string Ids_DescriptionAtlasAdmin {
            get {
                // Read-only lookup with no parameters; the key starts lowercase after the prefix.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descriptionAtlasAdmin");
            }
        }

        /// <summary>
        /// Builds a new object for the administrator description each time it is read.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescriptionAtlasAdminObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descriptionAtlasAdmin");
            }
        }

        /// <summary>
        ///component {0} must be first initialized. Check that the component and a manager were added in the unity initialization for GraphApp
        ///</summary>
        public static string Ids_Ex_graph_component_Initialized(object arg0) {
            // The component name passed as arg0 sits at index 0 of the array handed to Format with
            // key "ids_ex_graph_component_Initialized".
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_graph_component_Initialized", new object[]{arg0});
        }
        
        /// <summary>
        /// Object form of the same message; the key keeps its mixed lowercase and uppercase parts
        /// exactly.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_component_InitializedObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_component_Initialized", new object[]{arg0});
        }

        /// <summary>
        ///License file {0} is invalid {1}
        ///</summary>
        public static string Ids_LicenseFileInvalidException(object arg0, object arg1) {
            // Two arguments become { arg0, arg1 }: first the file, then the reason, in that order.
            // For example, ("a.lic", "expired") yields { "a.lic", "expired" }.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LicenseFileInvalidException", new object[]{arg0, arg1});
        }
        
        /// <summary>
        /// Same two-element order as the string method, built anew on every call.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseFileInvalidExceptionObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseFileInvalidException", new object[]{arg0, arg1});
        }

        /// <summary>
        ///configuration error, missing role in RoleGroup = {0}
        ///</summary>
        public static string Ids_Err_MissingRole_ConfigGroup(object arg0) {
            // The role group value is the only argument and occupies index 0; the key keeps the
            // uppercase "Err" of the member.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_Err_MissingRole_ConfigGroup", new object[]{arg0});
        }
        
        /// <summary>
        /// Object twin binding the same one-element array at call time.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Err_MissingRole_ConfigGroupObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_Err_MissingRole_ConfigGroup", new object[]{arg0});
        }

        /// <summary>
        ///Cannot read Database schema version.
        ///</summary>
        public static string Ids_CannotReadDBSchemaVersion {
            get {
                // A fixed lookup of "ids_CannotReadDBSchemaVersion" with no arguments; the key
                // keeps the member's casing after the prefix.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_CannotReadDBSchemaVersion");
            }
        }

        /// <summary>
        /// Returns a new ATResourceString for the schema version text per read.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_CannotReadDBSchemaVersionObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_CannotReadDBSchemaVersion");
            }
        }

        /// <summary>
        ///Module type from Database can\'t be parsed: [{0}]
        ///</summary>
        public static string Ids_Ex_graph_GraphModulePermissionRequirements_ModuleTypeNotParsable(object arg0) {
            // The unparsable value goes in at index 0. For example, "X9" is passed as { "X9" },
            // which fills the bracketed slot.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_graph_GraphModulePermissionRequirements_ModuleTypeNotParsable", new object[]{arg0});
        }
        
        /// <summary>
        /// Object form with the same single argument; the long key literal must match the string
        /// method's exactly.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_GraphModulePermissionRequirements_ModuleTypeNotParsableObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_GraphModulePermissionRequirements_ModuleTypeNotParsable", new object[]{arg0});
        }

        /// <summary>
        ///Cannot get reference to \"{0}\" container manager location (manager has not yet been registered?)
        ///</summary>
        public static string Ids_ExceptionCantGetContainerManagerRef(object arg0) {
            // The manager name passed as arg0 fills index 0, which the text shows between quotes.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionCantGetContainerManagerRef", new object[]{arg0});
        }
        
        /// <summary>
        /// Builds the object form with the same key and a one-element array.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionCantGetContainerManagerRefObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionCantGetContainerManagerRef", new object[]{arg0});
        }

        /// <summary>
        ///An App id {0} already delegated to this organization at Azure AD
        ///</summary>
        public static string Ids_Ex_graph_GraphAppManager_AppIdAlreadyExists(object arg0) {
            // Passes the app id as { arg0 }; the method itself does no duplicate check and only
            // produces the message text.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_graph_GraphAppManager_AppIdAlreadyExists", new object[]{arg0});
        }
        
        /// <summary>
        /// Object form of the app-id message, with the array created at this call.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_GraphAppManager_AppIdAlreadyExistsObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_GraphAppManager_AppIdAlreadyExists", new object[]{arg0});
        }

        /// <summary>
        ///Reset Voicemail PIN of user {0}
        ///</summary>
        public static string Ids_ActionType_ResetVoicemailPIN(object arg0) {
            // The user passed as arg0 is the single array element for key
            // "ids_ActionType_ResetVoicemailPIN".
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ActionType_ResetVoicemailPIN", new object[]{arg0});
        }
        
        /// <summary>
        /// Returns a new ATResourceString carrying the same key and user argument.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ActionType_ResetVoicemailPINObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ActionType_ResetVoicemailPIN", new object[]{arg0});
        }

        /// <summary>
        ///The xmpp address must be empty
        ///</summary>
        public static string Ids_XmppAddressMustBeEmpty {
            get {
                // A parameterless lookup, so nothing is substituted into this text by this code.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_XmppAddressMustBeEmpty");
            }
        }

        /// <summary>
        /// Object form of the empty-address text; no argument array is attached.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_XmppAddressMustBeEmptyObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_XmppAddressMustBeEmpty");
            }
        }

        /// <summary>
        ///There is more than one organization root container (RootType.Organization) defined
        ///</summary>
        public static string Ids_ExceptionMultipleOrganisationRootContainer(object arg0) {
            // Takes one argument and passes it as { arg0 }; the key begins with lowercase
            // "exception", while the member name has "Exception".
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionMultipleOrganisationRootContainer", new object[]{arg0});
        }

        /// <summary>
        /// Object form with the same key and one-element array.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionMultipleOrganisationRootContainerObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionMultipleOrganisationRootContainer", new object[]{arg0});
        }

        /// <summary>
        ///Log {0} no active or available Threadpool Completion-Port-Threads. If this Event appeares systemwide not enough threads are free to proceed futher server operations.
        ///</summary>
        public static string Ids_LogWatchdogThreadpoolCompletionPortThreadLimitReached(object arg0) {
            // The single argument fills index 0. This entry differs from the worker-thread message
            // above only in its key, so the two must not be swapped.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logWatchdogThreadpoolCompletionPortThreadLimitReached", new object[]{arg0});
        }

        /// <summary>
        /// Object twin of the completion-port message, built with a fresh one-element array.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogWatchdogThreadpoolCompletionPortThreadLimitReachedObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logWatchdogThreadpoolCompletionPortThreadLimitReached", new object[]{arg0});
        }

        /// <summary>
        ///Url scheme is not valid. Only http or https allowed.
        ///</summary>
        public static string Ids_InvalidGeneralUrlWebMeeting {
            get {
                // Fixed text with no arguments, read through GetString on each access.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_InvalidGeneralUrlWebMeeting");
            }
        }

        /// <summary>
        /// Returns a new ATResourceString for the URL scheme text.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_InvalidGeneralUrlWebMeetingObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_InvalidGeneralUrlWebMeeting");
            }
        }

        /// <summary>
        ///Exception: Not allowed for CallCenter-container, PhoneBook-container or Default-container name {0}
        ///</summary>
        public static string Ids_ExceptionCallCenterContainerName(object arg0) {
            // Passes the rejected container name as { arg0 }; the key keeps the uppercase "E" of
            // "Exception".
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionCallCenterContainerName", new object[]{arg0});
        }
        
        /// <summary>
        /// Same single-argument object form for the container name message.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionCallCenterContainerNameObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionCallCenterContainerName", new object[]{arg0});
        }

        /// <summary>
        ///Settings for requested user management server: ({0})
        ///</summary>
        public static string Ids_UrlUMSettings {
            get {
                // A property, so GetString receives only the set name and key, with no argument
                // array.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_UrlUMSettings");
            }
        }

        /// <summary>
        /// Object form of the settings text, created anew per read.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_UrlUMSettingsObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UrlUMSettings");
            }
        }

        /// <summary>
        ///Failure in index reorganization for database {0}. Error: {1}
        ///</summary>
        public static string Ids_IndexReorganizationError(object arg0, object arg1) {
            // Two arguments in fixed order: the database at index 0 and the error at index 1. For
            // example, ("Db1", "timeout") becomes { "Db1", "timeout" }.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_IndexReorganizationError", new object[]{arg0, arg1});
        }

        /// <summary>
        /// Object form that keeps the database-then-error order.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_IndexReorganizationErrorObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_IndexReorganizationError", new object[]{arg0, arg1});
        }

        /// <summary>
        ///Server-Server communication failed: {0}
        ///</summary>
        public static string Ids_SrvSrv_Error_Communication(object arg0) {
            // The failure detail is the one array element, at index 0.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_SrvSrv_Error_Communication", new object[]{arg0});
        }

        /// <summary>
        /// Object twin of the communication error, with its argument bound at this call.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_SrvSrv_Error_CommunicationObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_SrvSrv_Error_Communication", new object[]{arg0});
        }

        /// <summary>
        ///Log [{0}] Error to lockdown database.activation code [{1}], database [{2}], exception incl. message [{3}].
        ///</summary>
        public static string Ids_Log_MSQLLockDownDatabaseError(object arg0, object arg1, object arg2, object arg3) {
            // Four arguments become a four-element array, arg0 through arg3, matching slots 0 to
            // 3. For example, ("Log", "ac1", "Db1", "err") keeps exactly that order.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_log_MSQLLockDownDatabaseError", new object[]{arg0, arg1, arg2, arg3});
        }

        /// <summary>
        /// Object form with the same four-element order; a missing or reordered argument shifts
        /// every later slot.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_MSQLLockDownDatabaseErrorObj(object arg0, object arg1, object arg2, object arg3) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_MSQLLockDownDatabaseError", new object[]{arg0, arg1, arg2, arg3});
        }

        /// <summary>
        ///It is not allowed to use these charaters \" , @ / \\ [ ]
        ///</summary>
        public static string Ids_InvalidAccountName {
            get {
                // Parameterless lookup of the account-name text; no value is inserted.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_InvalidAccountName");
            }
        }

        /// <summary>
        /// Returns a new object for the account-name rule text.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_InvalidAccountNameObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_InvalidAccountName");
            }
        }

        /// <summary>
        ///It is not possible to maintain more than one root container of type {0} (maintained are {1})
        ///</summary>
        public static string Ids_ExceptionContainerInstallation(object arg0, object arg1) {
            // arg0 is the container type and arg1 what is already maintained, in that order. For
            // example, ("Config", 2) becomes { "Config", 2 }, so a number can be passed directly
            // as object.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionContainerInstallation", new object[]{arg0, arg1});
        }
        
        /// <summary>
        /// Object form that keeps the same two-element order.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionContainerInstallationObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionContainerInstallation", new object[]{arg0, arg1});
        }

        /// <summary>
        ///Failed to remove App Credential. appCredentialRemoveEndpoint [{0}] message [{1}] 
        ///</summary>
        public static string Ids_Ex_graph_GraphAppRepositoryBase_AppCredentialRemoveFailed(object arg0, object arg1) {
            // Two arguments: the endpoint at index 0 and the message at index 1, packed in that
            // order.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_graph_GraphAppRepositoryBase_AppCredentialRemoveFailed", new object[]{arg0, arg1});
        }
        
        /// <summary>
        /// Object twin of the removal failure, creating a fresh two-element array.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_GraphAppRepositoryBase_AppCredentialRemoveFailedObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_GraphAppRepositoryBase_AppCredentialRemoveFailed", new object[]{arg0, arg1});
        }

        /// <summary>
        ///Server event handler diagnostic
        ///</summary>
        public static string Ids_LogEventHandlerDiagnostic {
            get {
                // A fixed diagnostic label looked up on each read; key casing matches the member
                // after the prefix.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_LogEventHandlerDiagnostic");
            }
        }

        /// <summary>
        /// Returns a new ATResourceString for the diagnostic label.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogEventHandlerDiagnosticObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LogEventHandlerDiagnostic");
            }
        }

        /// <summary>
        ///DS role for common privates
        ///</summary>
        public static string Ids_DescrPrivResContainer {
            get {
                // Key "ids_descrPrivResContainer" lowercases the "D" of the member name after the
                // prefix.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descrPrivResContainer");
            }
        }

        /// <summary>
        /// Object form of the same description, created per read.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescrPrivResContainerObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descrPrivResContainer");
            }
        }

        /// <summary>
        ///rights for role external person
        ///</summary>
        public static string Ids_RightRoleExternalPerson {
            get {
                // A parameterless lookup of the external-person rights text.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightRoleExternalPerson");
            }
        }

        /// <summary>
        /// Returns a new object carrying the external-person key.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightRoleExternalPersonObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightRoleExternalPerson");
            }
        }

        /// <summary>
        ///IsAnnounced is not boolean {0}
        ///</summary>
        public static string Ids_ExceptionUserNotAnnouncedTableNull(object arg0) {
            // Go by the key here: "ids_exceptionUserNotAnnouncedTableNull" with one argument at
            // index 0, whatever the value passed.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionUserNotAnnouncedTableNull", new object[]{arg0});
        }
        
        /// <summary>
        /// Object form with the same key and single argument.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionUserNotAnnouncedTableNullObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionUserNotAnnouncedTableNull", new object[]{arg0});
        }

        /// <summary>
        ///Move users
        ///</summary>
        public static string Ids_RightDisplNameUserMove {
            get {
                // Label text for the move right, read fresh every time.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameUserMove");
            }
        }

        /// <summary>
        /// Object twin of the move right label.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameUserMoveObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameUserMove");
            }
        }

        /// <summary>
        ///roles (municipality, rights...)
        ///</summary>
        public static string Ids_DescrLogCategoryRole {
            // A fixed category description with no arguments.
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryRole");
            }
        }

        /// <summary>
        /// Returns a new ATResourceString for the role category text.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescrLogCategoryRoleObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descrLogCategoryRole");
            }
        }

        /// <summary>
        ///Reverse Proxy is disabled for XMPP service [{0}] in remoting compatible mode [{1}]. Reverse proxying only possible in wellknown mode. Ensure that UserV2 entpoint descriptor is published. Reverse proxy is not working without this descriptor.
        ///</summary>
        public static string Ids_LogRemotingPnPDisabled(object arg0, object arg1) {
            // Two arguments: the service at index 0 and the mode at index 1. For example,
            // ("xmpp1", true) becomes { "xmpp1", true }, with the bool boxed as object.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logRemotingPnPDisabled", new object[]{arg0, arg1});
        }
        
        /// <summary>
        /// Object form with the same service-then-mode order.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogRemotingPnPDisabledObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logRemotingPnPDisabled", new object[]{arg0, arg1});
        }

        /// <summary>
        ///Loading container end with exception [{0}]
        ///</summary>
        public static string Ids_LogLoadContainerEnd_Exception(object arg0) {
            // The exception passed as arg0 fills index 0; any object, including an exception
            // instance, is accepted because the parameter is object.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logLoadContainerEnd_Exception", new object[]{arg0});
        }
        
        /// <summary>
        /// Object twin binding the same exception reference at this call.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogLoadContainerEnd_ExceptionObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logLoadContainerEnd_Exception", new object[]{arg0});
        }

        /// <summary>
        ///GetOwnerName failed for container firstName: {0} lastname: {1} principal: {2} primarygroupuid: {3} userrole: {4} userstate: {5} guid: {6} containername - {7}
        ///</summary>
        public static string Ids_ExceptionGetOwnerName(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7) {
            // Eight arguments become an eight-element array in declaration order, arg0 at index 0
            // through arg7 at index 7. Passing them out of order misplaces fields such as the guid
            // and the container name in the text.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionGetOwnerName", new object[]{arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7});
        }
        
        /// <summary>
        /// Object form of the same eight-element array; its order must match the string method slot
        /// for slot.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionGetOwnerNameObj(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionGetOwnerName", new object[]{arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7});
        }

        /// <summary>
        ///Index reorganization successfully done for {0} (online server is up and running)
        ///</summary>
        public static string Ids_IndexReorganizationFinished(object arg0) {
            // The database passed as arg0 is the single array element at index 0.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_IndexReorganizationFinished", new object[]{arg0});
        }

        /// <summary>
        /// Object form of the success message, with a one-element array.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_IndexReorganizationFinishedObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_IndexReorganizationFinished", new object[]{arg0});
        }

        /// <summary>
        ///This description is shown on the container for users without contacts
        ///</summary>
        public static string Ids_DescriptionTemplateContainer {
            get {
                // Fixed description with no arguments, fetched on each read.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descriptionTemplateContainer");
            }
        }

        /// <summary>
        /// Returns a new object for the template container description.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescriptionTemplateContainerObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descriptionTemplateContainer");
            }
        }

        /// <summary>
        ///The watchdog thread has no problems detected to report.
        ///</summary>
        public static string Ids_LogWatchdogNoProblems {
            get {
                // Parameterless lookup; it inserts no value into the text.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_logWatchdogNoProblems");
            }
        }

        /// <summary>
        /// Object twin of the no-problems text.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogWatchdogNoProblemsObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logWatchdogNoProblems");
            }
        }

        /// <summary>
        ///Reset container {0}
        ///</summary>
        public static string Ids_ActionType_Reset(object arg0) {
            // The container goes in as { arg0 }; the key keeps the member's "ActionType_Reset"
            // casing.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ActionType_Reset", new object[]{arg0});
        }
        
        /// <summary>
        /// Object form with the same container argument.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ActionType_ResetObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ActionType_Reset", new object[]{arg0});
        }

        /// <summary>
        ///Change own and other user passwords
        ///</summary>
        public static string Ids_RightDisplNameUserChangePassword {
            get {
                // Label for the password right, looked up each time with no arguments.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameUserChangePassword");
            }
        }

        /// <summary>
        /// Returns a new ATResourceString for the password right label.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameUserChangePasswordObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameUserChangePassword");
            }
        }

        /// <summary>
        ///Container not found, Guid {0}
        ///</summary>
        public static string Ids_ExceptionContainerNotFoundGuid(object arg0) {
            // The guid passed as arg0 is boxed into the array as object; for example, a Guid value
            // becomes its only element.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionContainerNotFoundGuid", new object[]{arg0});
        }

        /// <summary>
        /// Object form carrying the same guid argument.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionContainerNotFoundGuidObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionContainerNotFoundGuid", new object[]{arg0});
        }

        /// <summary>
        ///There is more than one server configuration root container (RootType.Config) defined
        ///</summary>
        public static string Ids_ExceptionMultipleConfigurationRootContainer(object arg0) {
            // Takes one argument as { arg0 }; the key's lowercase "exception" differs from the
            // member name's "Exception".
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionMultipleConfigurationRootContainer", new object[]{arg0});
        }

        /// <summary>
        /// Object form with the same key and argument array.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionMultipleConfigurationRootContainerObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionMultipleConfigurationRootContainer", new object[]{arg0});
        }

        /// <summary>
        ///Group {0} does already exists, ignoring
        ///</summary>
        public static string Ids_ExceptionGroupExistsGuid(object arg0) {
            // The group passed as arg0 fills index 0 of the array handed to Format.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionGroupExistsGuid", new object[]{arg0});
        }

        /// <summary>
        /// Object twin of the group message, with the array built at this call.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionGroupExistsGuidObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionGroupExistsGuid", new object[]{arg0});
        }

        public static string Ids_WellknownGroupXSAnonymDescr {
            // Reads key "ids_wellknownGroupXSAnonymDescr" through GetString; the key is the only
            // reference to which entry is returned.
            get {
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSAnonymDescr");
            }
        }

        /// <summary>
        /// Returns a new ATResourceString for the same key on each read.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSAnonymDescrObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSAnonymDescr");
            }
        }

        /// <summary>
        ///French
        ///</summary>
        public static string Ids_LanguageFrench {
            get {
                // A fixed language name looked up without arguments.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_languageFrench");
            }
        }

        /// <summary>
        /// Object form of the language name, created per read.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LanguageFrenchObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_languageFrench");
            }
        }

        /// <summary>
        ///Expireddate='{0}' can not format to 'yyyyMMdd'
        ///</summary>
        public static string Ids_WrongExpiredDateFormat(object arg0) {
            // The rejected value goes in as { arg0 }. For example, "abc" fills the quoted slot,
            // while the pattern text stays part of the stored entry.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_wrongExpiredDateFormat", new object[]{arg0});
        }
        
        /// <summary>
        /// Object form with the same one-element array.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WrongExpiredDateFormatObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wrongExpiredDateFormat", new object[]{arg0});
        }

        /// <summary>
        ///Cannot update App Credentials. App ID is empty.
        ///</summary>
        public static string Ids_Ex_graph_GraphAppCredential_AppIdEmpty {
            get {
                // A parameterless lookup; the key keeps "GraphAppCredential_AppIdEmpty" exactly as
                // written.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ex_graph_GraphAppCredential_AppIdEmpty");
            }
        }

        /// <summary>
        /// Returns a new object for the empty app id text.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_GraphAppCredential_AppIdEmptyObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_GraphAppCredential_AppIdEmpty");
            }
        }

        /// <summary>
        ///Log [{0}] Database Probing successfully done.activation code [{1}].
        ///</summary>
        public static string Ids_Log_MSQLConnectProbingSuccess(object arg0, object arg1) {
            // Two arguments in order, the log tag at index 0 and the activation code at index 1.
            // For example, ("Log", "ac1") becomes { "Log", "ac1" }.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_log_MSQLConnectProbingSuccess", new object[]{arg0, arg1});
        }
        
        /// <summary>
        /// Object twin keeping the tag-then-code order in a fresh array.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_MSQLConnectProbingSuccessObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_MSQLConnectProbingSuccess", new object[]{arg0, arg1});
        }

        /// <summary>
        ///Allow to create new user in Atlas database - Atlas-Server create XS-User
        ///</summary>
        public static string Ids_RightDescrUserCreate {
            get {
                // Fixed description of the user-creation right, looked up on every read.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrUserCreate");
            }
        }

        /// <summary>
        /// Returns a new ATResourceString for the same key; like every Obj member here, it produces
        /// no text itself.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrUserCreateObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrUserCreate");
            }
        }
    }
}
