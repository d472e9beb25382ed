namespace CALBEREL.Atlas {
    using CALBEREL.Atlas;

    internal sealed partial class ResX {

        /// <summary>
        /// 
        ///        looks up a localized string similar to Graph credential entry dose already exist with an other type than APPLICATION_CREDENTIAL: {0}.
        ///      
        /// </summary>
        public static string Ids_Ex_graph_GraphCredentialDataAccess_ErrorEntryDoesAlredyExist(object arg0) {
            // Formats the text at call time in the current culture. The one argument fills {0},
            // which carries the conflicting entry. The key starts with a lower-case "ids_" while
            // the member starts with "Ids_", so renaming the member must leave the key string
            // unchanged or the lookup no longer matches the resource.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_graph_GraphCredentialDataAccess_ErrorEntryDoesAlredyExist", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Graph credential entry dose already exist with an other type than APPLICATION_CREDENTIAL: {0}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_GraphCredentialDataAccess_ErrorEntryDoesAlredyExistObj(object arg0) {
            // Deferred twin of the method above. It stores the resource set name, the key and the
            // argument array, and produces no text until it is resolved. Both methods must use the
            // same key so that the ready and deferred forms show the same message.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_GraphCredentialDataAccess_ErrorEntryDoesAlredyExist", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to No public notification-url for the graph webhook endpoint was given..
        ///      
        /// </summary>
        public static string Ids_Log_graph_GraphWebhookManager_InvalidNotificationUrl {
            get {
                // The key is passed as it stands to the "AtlasSrv" resource set. Each read of this
                // property performs a new lookup, and nothing is cached here.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_log_graph_GraphWebhookManager_InvalidNotificationUrl");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to No public notification-url for the graph webhook endpoint was given..
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_graph_GraphWebhookManager_InvalidNotificationUrlObj {
            get {
                // Each read builds a new deferred object, so two reads never return the same
                // instance.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_graph_GraphWebhookManager_InvalidNotificationUrl");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Enumerate RoleHolder rights.
        ///      
        /// </summary>
        public static string Ids_RightDescrRoleHolderRead {
            get {
                // Every property in this class names the resource set "AtlasSrv" explicitly.
                // Moving a key to another set means changing both the plain member and its Obj
                // twin.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrRoleHolderRead");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Enumerate RoleHolder rights.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrRoleHolderReadObj {
            get {
                // Deferred form of the right description. It keeps the key, not the text, so the
                // language is picked when the object is resolved rather than when it is created.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrRoleHolderRead");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Role {0} users directly contains multiple containers.
        ///      
        /// </summary>
        public static string Ids_ExceptionMultipleContainers(object arg0) {
            // Formats the text now. arg0 fills {0}, which carries the role in the message.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionMultipleContainers", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Role {0} users directly contains multiple containers.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionMultipleContainersObj(object arg0) {
            // The argument is captured in a new one-element array at creation. The text is
            // formatted only when the object is resolved.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionMultipleContainers", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// Returns the display name of the template write right, looked up by key at each read.
        /// </summary>
        public static string Ids_RightDisplNameTemplateWrite {
            get {
                // Unlike most keys here, this one has no description summary. The member and the
                // key still differ only in the case of the first letter.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameTemplateWrite");
            }
        }
        
        /// <summary>
        /// Deferred twin of the template write display name. It shares the same key.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameTemplateWriteObj {
            get {
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameTemplateWrite");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Flag whether the user is a landing page group leader within the system.
        ///      
        /// </summary>
        public static string Ids_XSGroupChefDescription {
            get {
                // The member name and the key differ only in the case of the leading "I".
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_XSGroupChefDescription");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Flag whether the user is a landing page group leader within the system.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_XSGroupChefDescriptionObj {
            get {
                // Deferred form that keeps the key. Its text follows the language active when it
                // is resolved.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_XSGroupChefDescription");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Enumerate rights.
        ///      
        /// </summary>
        public static string Ids_RightDisplNameRoleHolderEnumerate {
            get {
                // Display name of the role holder enumerate right, resolved now.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameRoleHolderEnumerate");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Enumerate rights.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameRoleHolderEnumerateObj {
            get {
                // Deferred display name that shares the key with the property above.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameRoleHolderEnumerate");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to System alert on basis of erorrs from container manager : {0}.
        ///      
        /// </summary>
        public static string Ids_LogAlertContainerManager(object arg0) {
            // Formats now. arg0 fills {0}, which carries the error detail from the container
            // manager.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logAlertContainerManager", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to System alert on basis of erorrs from container manager : {0}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogAlertContainerManagerObj(object arg0) {
            // Deferred alert text. The argument array is built once per call and is resolved
            // later.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logAlertContainerManager", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Rights required to delete object.
        ///      
        /// </summary>
        public static string Ids_RightDescrContainerDelete {
            get {
                // Description of the container delete right.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrContainerDelete");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Rights required to delete object.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrContainerDeleteObj {
            get {
                // Deferred twin of the container delete description.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrContainerDelete");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Error in config file descriptor "{0}" of ATLocalFileLogHandler.
        ///      
        /// </summary>
        public static string Ids_ErrorConfigLogHandlerFile(object arg0) {
            // Formats now. arg0 fills the quoted {0}, which is the descriptor that failed.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_errorConfigLogHandlerFile", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Error in config file descriptor "{0}" of ATLocalFileLogHandler.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ErrorConfigLogHandlerFileObj(object arg0) {
            // Deferred form that keeps arg0 for later formatting.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_errorConfigLogHandlerFile", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Language template for {0}.
        ///      
        /// </summary>
        public static string Ids_ProductLanguageInfo1(object arg0) {
            // Formats now. arg0 fills {0}, for example a language name, giving "Language template
            // for <arg0>".
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ProductLanguageInfo1", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Language template for {0}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ProductLanguageInfo1Obj(object arg0) {
            // Deferred form with the same key and one argument.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ProductLanguageInfo1", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Enumerate template rights.
        ///      
        /// </summary>
        public static string Ids_RightDescrTemplateRead {
            get {
                // Description of the template read right.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrTemplateRead");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Enumerate template rights.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrTemplateReadObj {
            get {
                // Deferred twin of the template read description.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrTemplateRead");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Invalid global URL in Mobile Client config file: {0}.
        ///      
        /// </summary>
        public static string Ids_InvalidGeneralUrlMobile {
            get {
                // This is a parameterless lookup, so the returned text goes through no formatting
                // step here.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_InvalidGeneralUrlMobile");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Invalid global URL in Mobile Client config file: {0}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_InvalidGeneralUrlMobileObj {
            get {
                // Deferred form built from the key alone, with no argument array.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_InvalidGeneralUrlMobile");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Role allows to access system package features..
        ///      
        /// </summary>
        public static string Ids_RightRoleCoworker {
            get {
                // Description text for the coworker role.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightRoleCoworker");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Role allows to access system package features..
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightRoleCoworkerObj {
            get {
                // Deferred twin of the coworker role description.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightRoleCoworker");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to SqlInstance {0} of job {1} has no connection service on instance {2}.
        ///      
        /// </summary>
        public static string Ids_ATMSSQLDataServices_NoSqlConnection {
            get {
                // Returned without formatting. Callers receive the raw template text.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ATMSSQLDataServices_NoSqlConnection");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to SqlInstance {0} of job {1} has no connection service on instance {2}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATMSSQLDataServices_NoSqlConnectionObj {
            get {
                // Deferred form built without arguments.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATMSSQLDataServices_NoSqlConnection");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Right change chat protocol.
        ///      
        /// </summary>
        public static string Ids_RightFederationAllowChat {
            get {
                // Text for the federation chat right.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightFederationAllowChat");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Right change chat protocol.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightFederationAllowChatObj {
            get {
                // Deferred twin of the federation chat right text.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightFederationAllowChat");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Objectstore (Guid): {0} not found..
        ///      
        /// </summary>
        public static string Ids_ExceptionObjectstoreGuidNotFound(object arg0) {
            // Formats now. arg0 fills {0}, which carries the object store identifier that was not
            // found.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionObjectstoreGuidNotFound", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Objectstore (Guid): {0} not found..
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionObjectstoreGuidNotFoundObj(object arg0) {
            // Deferred form that keeps the identifier argument.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionObjectstoreGuidNotFound", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Role-ID {0}: more than one object directly contained by role..
        ///      
        /// </summary>
        public static string Ids_ExceptionMultipleRoleContainer(object arg0) {
            // Formats now. arg0 fills {0}, which carries the role ID. This is a separate key from
            // the one used for "multiple containers".
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionMultipleRoleContainer", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Role-ID {0}: more than one object directly contained by role..
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionMultipleRoleContainerObj(object arg0) {
            // Deferred form of the role ID message.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionMultipleRoleContainer", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Enumerate log entries.
        ///      
        /// </summary>
        public static string Ids_RightDisplNameLogDataEnumerate {
            get {
                // Display name of the log data enumerate right.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameLogDataEnumerate");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Enumerate log entries.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameLogDataEnumerateObj {
            get {
                // Deferred twin of the log data enumerate display name.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameLogDataEnumerate");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Contact list of user {0} does not have V-Directory entries. Cannot rebuild..
        ///      
        /// </summary>
        public static string Ids_UserContactListRepairWrongVDirContacts(object arg0) {
            // Formats now. arg0 fills {0}, which carries the user whose contact list cannot be
            // rebuilt.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_UserContactListRepairWrongVDirContacts", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Contact list of user {0} does not have V-Directory entries. Cannot rebuild..
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_UserContactListRepairWrongVDirContactsObj(object arg0) {
            // Deferred form that keeps the user argument.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UserContactListRepairWrongVDirContacts", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Invalid call of 'AtomizerService:Login', security hash verification failed..
        ///      
        /// </summary>
        public static string Ids_SrvSrv_Exception_WrongSecurityHash {
            get {
                // Message for a login call whose security hash check failed. It takes no
                // arguments.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_SrvSrv_Exception_WrongSecurityHash");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Invalid call of 'AtomizerService:Login', security hash verification failed..
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_SrvSrv_Exception_WrongSecurityHashObj {
            get {
                // Deferred twin of the login hash failure message.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_SrvSrv_Exception_WrongSecurityHash");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Template with language settings of system defaults..
        ///      
        /// </summary>
        public static string Ids_DefaultLanguageTemplateDescription {
            get {
                // Description text for the default language template.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_DefaultLanguageTemplateDescription");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Template with language settings of system defaults..
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DefaultLanguageTemplateDescriptionObj {
            get {
                // Deferred twin of the default language template description.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_DefaultLanguageTemplateDescription");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to License file {0} not processed: file already exists. Please remove the file and start again: {1}.
        ///      
        /// </summary>
        public static string Ids_LicenseFileNotProcessedExists(object arg0, object arg1) {
            // Formats now. The arguments are positional: arg0 fills {0}, the file, and arg1 fills
            // {1}, the detail. Swapping them swaps them in the text.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LicenseFileNotProcessedExists", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to License file {0} not processed: file already exists. Please remove the file and start again: {1}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseFileNotProcessedExistsObj(object arg0, object arg1) {
            // Deferred form. The two-element array keeps the order arg0, arg1.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseFileNotProcessedExists", new object[] {
                        arg0,
                        arg1});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to No action: System default user is always activated: {0}.
        ///      
        /// </summary>
        public static string Ids_ExceptionCantUpdateUserForSystemAccess(object arg0) {
            // Formats now. arg0 fills {0}, which carries the user in question.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionCantUpdateUserForSystemAccess", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to No action: System default user is always activated: {0}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionCantUpdateUserForSystemAccessObj(object arg0) {
            // Deferred form that keeps the user argument.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionCantUpdateUserForSystemAccess", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// Formats now with two positional arguments, arg0 then arg1, in that order.
        /// </summary>
        public static string Ids_ExceptionRightNotFoundInMetaDatasOfClass(object arg0, object arg1) {
            // The key keeps the spelling "MetaDatas" exactly. It must match the resource entry
            // character for character.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionRightNotFoundInMetaDatasOfClass", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Deferred twin with the same argument order.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionRightNotFoundInMetaDatasOfClassObj(object arg0, object arg1) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionRightNotFoundInMetaDatasOfClass", new object[] {
                        arg0,
                        arg1});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to User Name not unique (code:1000)..
        ///      
        /// </summary>
        public static string Ids_ExceptionAdminNotUniqueAccount(object arg0) {
            // Formats now. arg0 is passed even though the summary text shows no placeholder.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionAdminNotUniqueAccount", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to User Name not unique (code:1000)..
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionAdminNotUniqueAccountObj(object arg0) {
            // Deferred form that carries the same single argument.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionAdminNotUniqueAccount", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to {0} Event-ID: {1} {2}.
        ///      
        /// </summary>
        public static string Ids_LogMessageWinEvent(object arg0, object arg1, object arg2) {
            // Formats now. arg0 fills {0}, the leading text, arg1 fills {1}, the event ID, and
            // arg2 fills {2}. For example ("Svc", 7, "stopped") gives "Svc Event-ID: 7 stopped".
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LogMessageWinEvent", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to {0} Event-ID: {1} {2}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogMessageWinEventObj(object arg0, object arg1, object arg2) {
            // Deferred form that keeps the three arguments in order.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LogMessageWinEvent", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to License file {0} not processed: wrong MAC number: {1}.
        ///      
        /// </summary>
        public static string Ids_LicenseFileNotProcessedWrongMAC(object arg0, object arg1) {
            // Formats now. arg0 fills {0}, the file, and arg1 fills {1}, the detail about the MAC
            // number.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LicenseFileNotProcessedWrongMAC", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to License file {0} not processed: wrong MAC number: {1}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseFileNotProcessedWrongMACObj(object arg0, object arg1) {
            // Deferred form that keeps both arguments in order.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseFileNotProcessedWrongMAC", new object[] {
                        arg0,
                        arg1});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Cant get TemplateManager class from CLSID {0}, ProgId {1}.
        ///      
        /// </summary>
        public static string Ids_ExceptionCantGetTemplateManagerRef(object arg0, object arg1) {
            // Formats now. arg0 fills {0}, the CLSID, and arg1 fills {1}, the ProgId.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionCantGetTemplateManagerRef", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Cant get TemplateManager class from CLSID {0}, ProgId {1}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionCantGetTemplateManagerRefObj(object arg0, object arg1) {
            // Deferred form that keeps the CLSID and ProgId order.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionCantGetTemplateManagerRef", new object[] {
                        arg0,
                        arg1});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Predefined Container for user XS_ADs.
        ///      
        /// </summary>
        public static string Ids_DescriptionBuiltinContainer {
            get {
                // The key begins "ids_description" in lower case while the member begins
                // "Ids_Description".
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descriptionBuiltinContainer");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Predefined Container for user XS_ADs.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescriptionBuiltinContainerObj {
            get {
                // Deferred twin of the built-in container description.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descriptionBuiltinContainer");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Wrong registry path param in %s: %s.
        ///      
        /// </summary>
        public static string Ids_ATRegistryWrongRootPath(object arg0) {
            // Formats with one argument in the array.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ATRegistryWrongRootPath", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Wrong registry path param in %s: %s.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ATRegistryWrongRootPathObj(object arg0) {
            // Deferred form with a one-element argument array.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATRegistryWrongRootPath", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to User not announced: {0}.
        ///      
        /// </summary>
        public static string Ids_ExceptionUserNotAnnounced(object arg0) {
            // Formats now. arg0 fills {0}, which carries the user.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionUserNotAnnounced", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to User not announced: {0}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionUserNotAnnouncedObj(object arg0) {
            // Deferred form that keeps the user argument.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionUserNotAnnounced", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Error entering J-Entry for object {0}: {1}.
        ///      
        /// </summary>
        public static string Ids_ExceptionAddJEntry(object arg0, object arg1) {
            // Formats now. arg0 fills {0}, the object, and arg1 fills {1}, the error. The summary
            // text matches Ids_ExceptionSqlAddJEntry, but the two use separate keys, so their
            // translations can differ.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionAddJEntry", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Error entering J-Entry for object {0}: {1}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionAddJEntryObj(object arg0, object arg1) {
            // Deferred form that keeps the arguments in order.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionAddJEntry", new object[] {
                        arg0,
                        arg1});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to DB connection must stop -&gt; restart ATLAS service.
        ///      
        /// </summary>
        public static string Ids_Err_DBConfigModified {
            get {
                // The resource text holds "-&gt;" only in this XML summary. The lookup returns the
                // stored text.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_Err_DBConfigModified");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to DB connection must stop -&gt; restart ATLAS service.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Err_DBConfigModifiedObj {
            get {
                // Deferred twin of the DB configuration message.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_Err_DBConfigModified");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to create new container.
        ///      
        /// </summary>
        public static string Ids_RightDisplNameContainerCreate {
            get {
                // Display name of the container create right.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameContainerCreate");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to create new container.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameContainerCreateObj {
            get {
                // Deferred twin of the container create display name.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameContainerCreate");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Standard user authentication through XS of type User (XSUser) is assigned to role holders, operates as an auxiliary class.
        ///      
        /// </summary>
        public static string Ids_RoleholderXSUserStandardRoleDescr {
            get {
                // The key starts with lower-case "roleholder" while the member uses "Roleholder".
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_roleholderXSUserStandardRoleDescr");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Standard user authentication through XS of type User (XSUser) is assigned to role holders, operates as an auxiliary class.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RoleholderXSUserStandardRoleDescrObj {
            get {
                // Deferred twin of the role holder description.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_roleholderXSUserStandardRoleDescr");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to {0} {1}.
        ///      
        /// </summary>
        public static string Ids_LogMessageMail(object arg0, object arg1) {
            // The template is "{0} {1}", so the output is arg0 and arg1 joined by one space. For
            // example ("a", "b") gives "a b".
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LogMessageMail", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to {0} {1}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogMessageMailObj(object arg0, object arg1) {
            // Deferred form that keeps both arguments.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LogMessageMail", new object[] {
                        arg0,
                        arg1});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to License for {0} is expiring in {1} days Please contact the software provider..
        ///      
        /// </summary>
        public static string Ids_LicenseExpiresInACoupleOfDaysProduct(object arg0, object arg1) {
            // Formats now. arg0 fills {0}, the product, and arg1 fills {1}, the day count. For
            // example ("X", 5) gives "...for X is expiring in 5 days...".
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LicenseExpiresInACoupleOfDaysProduct", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to License for {0} is expiring in {1} days Please contact the software provider..
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseExpiresInACoupleOfDaysProductObj(object arg0, object arg1) {
            // Deferred form that keeps the product and day count in order.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseExpiresInACoupleOfDaysProduct", new object[] {
                        arg0,
                        arg1});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Administrators may not be deleted.
        ///      
        /// </summary>
        public static string Ids_ExceptionAdminRole {
            get {
                // Message used when an attempt is made to delete administrators.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ExceptionAdminRole");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Administrators may not be deleted.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionAdminRoleObj {
            get {
                // Deferred twin of the administrator delete message.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionAdminRole");
            }
        }
               
        /// <summary>
        /// Formats now with a single argument for {0}.
        /// </summary>
        public static string Ids_Ex_graph_GraphAppManager_UpdateAndSavePermissionsOfAllAppCredentialsFailed(object arg0) {
            // The key repeats the full member name after the lower-case "ids_ex_" prefix.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_graph_GraphAppManager_UpdateAndSavePermissionsOfAllAppCredentialsFailed", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Deferred twin that shares the same key.
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_GraphAppManager_UpdateAndSavePermissionsOfAllAppCredentialsFailedObj(object arg0) {
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_GraphAppManager_UpdateAndSavePermissionsOfAllAppCredentialsFailed", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to SqlConnection {0} failed: State {1}, Error {2}..
        ///      
        /// </summary>
        public static string Ids_LogWatchdogSqlConnectionFailedShort(object arg0, object arg1, object arg2) {
            // Formats now. arg0 fills {0}, the connection, arg1 fills {1}, the state, and arg2
            // fills {2}, the error.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logWatchdogSqlConnectionFailedShort", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to SqlConnection {0} failed: State {1}, Error {2}..
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogWatchdogSqlConnectionFailedShortObj(object arg0, object arg1, object arg2) {
            // Deferred form that keeps the three arguments in order.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logWatchdogSqlConnectionFailedShort", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Flag whether the user is allowed to change group user assignments.
        ///      
        /// </summary>
        public static string Ids_ConfigGroupSecGroupUsers {
            get {
                // Description text for the group user assignment flag.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ConfigGroupSecGroupUsers");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Flag whether the user is allowed to change group user assignments.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ConfigGroupSecGroupUsersObj {
            get {
                // Deferred twin of the group user assignment description.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ConfigGroupSecGroupUsers");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to ByLoad: Error while loading object {0}.
        ///      
        /// </summary>
        public static string Ids_ExceptionByLoadContainer(object arg0) {
            // Formats now. arg0 fills {0}, which carries the object that failed to load.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionByLoadContainer", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to ByLoad: Error while loading object {0}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionByLoadContainerObj(object arg0) {
            // Deferred form that keeps the object argument.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionByLoadContainer", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to XS internal error: invalid announce from client/service..
        ///      
        /// </summary>
        public static string Ids_ExceptionInternInvalidAnnounce {
            get {
                // Message for an invalid announce. It takes no arguments.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_exceptionInternInvalidAnnounce");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to XS internal error: invalid announce from client/service..
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionInternInvalidAnnounceObj {
            get {
                // Deferred twin of the invalid announce message.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionInternInvalidAnnounce");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Enumerate Role-DNs.
        ///      
        /// </summary>
        public static string Ids_RightDisplNameRoleEnumerate {
            get {
                // Display name of the role enumerate right.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameRoleEnumerate");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Enumerate Role-DNs.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameRoleEnumerateObj {
            get {
                // Deferred twin of the role enumerate display name.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameRoleEnumerate");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Error entering J-Entry for object {0}: {1}.
        ///      
        /// </summary>
        public static string Ids_ExceptionSqlAddJEntry(object arg0, object arg1) {
            // Same text as Ids_ExceptionAddJEntry but a separate key. Keeping them apart lets the
            // two messages be translated independently.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionSqlAddJEntry", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Error entering J-Entry for object {0}: {1}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionSqlAddJEntryObj(object arg0, object arg1) {
            // Deferred form that keeps the arguments in order.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionSqlAddJEntry", new object[] {
                        arg0,
                        arg1});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Cannot delete predefined container: {0}.
        ///      
        /// </summary>
        public static string Ids_ExceptionDeletePredefinedContainer(object arg0) {
            // Formats now. arg0 fills {0}, which carries the container that cannot be deleted.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionDeletePredefinedContainer", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Cannot delete predefined container: {0}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionDeletePredefinedContainerObj(object arg0) {
            // Deferred form that keeps the container argument.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionDeletePredefinedContainer", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Landing page for intranet applications.
        ///      
        /// </summary>
        public static string Ids_WellknownGroupXSIntranetDisplName {
            get {
                // Display name of the intranet landing page group.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSIntranetDisplName");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Landing page for intranet applications.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSIntranetDisplNameObj {
            get {
                // Deferred twin of the intranet landing page display name.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSIntranetDisplName");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Landing page for Authentication.
        ///      
        /// </summary>
        public static string Ids_WellknownGroupXSAuthenticateDisplName {
            get {
                // Display name of the authentication landing page group.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSAuthenticateDisplName");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Landing page for Authentication.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSAuthenticateDisplNameObj {
            get {
                // Deferred twin of the authentication landing page display name.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSAuthenticateDisplName");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Cannot set value for {0}.
        ///      
        /// </summary>
        public static string Ids_CannotSetValue(object arg0) {
            // Formats now. arg0 fills {0}, which carries the target whose value cannot be set.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_CannotSetValue", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Cannot set value for {0}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_CannotSetValueObj(object arg0) {
            // Deferred form that keeps the target argument.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_CannotSetValue", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to More than one object directly contained by type {0} ..
        ///      
        /// </summary>
        public static string Ids_ExceptionMultipleBuildInFromTyp(object arg0) {
            // Formats now. arg0 fills {0}, which carries the type. The key keeps the spelling
            // "BuildInFromTyp" exactly.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionMultipleBuildInFromTyp", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to More than one object directly contained by type {0} ..
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionMultipleBuildInFromTypObj(object arg0) {
            // Deferred form that keeps the type argument.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionMultipleBuildInFromTyp", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Delete user rights.
        ///      
        /// </summary>
        public static string Ids_RightDisplNameUserDelete {
            get {
                // Display name of the user delete right.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameUserDelete");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Delete user rights.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameUserDeleteObj {
            get {
                // Deferred twin of the user delete display name.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameUserDelete");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to usermanagement.
        ///      
        /// </summary>
        public static string Ids_DescrLogCategoryData {
            get {
                // Name text for the data log category.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryData");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to usermanagement.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescrLogCategoryDataObj {
            get {
                // Deferred twin of the data log category name.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descrLogCategoryData");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Load of user {0} completed. Execution time: {1} ms.
        ///      
        /// </summary>
        public static string Ids_LogLoadUserEnd(object arg0, object arg1) {
            // Formats now. arg0 fills {0}, the user, and arg1 fills {1}, the milliseconds. For
            // example ("u1", 42) gives "Load of user u1 completed. Execution time: 42 ms".
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logLoadUserEnd", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Load of user {0} completed. Execution time: {1} ms.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogLoadUserEndObj(object arg0, object arg1) {
            // Deferred form that keeps the user and time in order.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logLoadUserEnd", new object[] {
                        arg0,
                        arg1});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Applications.
        ///      
        /// </summary>
        public static string Ids_WinEventDefaultApplicationFolder {
            get {
                // Default folder name text for Windows events.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_winEventDefaultApplicationFolder");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Applications.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_WinEventDefaultApplicationFolderObj {
            get {
                // Deferred twin of the default folder name.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_winEventDefaultApplicationFolder");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Set container acl.
        ///      
        /// </summary>
        public static string Ids_RightDisplNameSetAcl {
            get {
                // Display name of the set ACL right.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDisplNameSetAcl");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Set container acl.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_RightDisplNameSetAclObj {
            get {
                // Deferred twin of the set ACL display name.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDisplNameSetAcl");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Check documentation for correct system package names in license file:
        ///&quot;{0}&quot;: {1}.
        ///      
        /// </summary>
        public static string Ids_ExceptionCheckLicensePackage(object arg0, object arg1) {
            // Formats now. The template spans two lines, with arg0 in the quotes as {0} and arg1
            // after the colon as {1}.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionCheckLicensePackage", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Check documentation for correct system package names in license file:
        ///        &quot;{0}&quot;: {1}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionCheckLicensePackageObj(object arg0, object arg1) {
            // Deferred form that keeps both arguments in order.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionCheckLicensePackage", new object[] {
                        arg0,
                        arg1});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to {0}.
        ///      
        /// </summary>
        public static string Ids_ActionType_Read(object arg0) {
            // The template is only "{0}", so in the default text the output is arg0 as text.
            // Localized versions can add words around it.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ActionType_Read", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to {0}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ActionType_ReadObj(object arg0) {
            // Deferred form that keeps the single argument.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ActionType_Read", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Predefined Container for user XS_Roles.
        ///      
        /// </summary>
        public static string Ids_DescriptionRoleContainer {
            get {
                // Description text for the role container.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descriptionRoleContainer");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Predefined Container for user XS_Roles.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_DescriptionRoleContainerObj {
            get {
                // Deferred twin of the role container description.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descriptionRoleContainer");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to No action: Administrator cannot be deactivated: {0}.
        ///      
        /// </summary>
        public static string Ids_ExceptionActualisationOfAdministrator(object arg0) {
            // Formats now. arg0 fills {0}, which carries the administrator account.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ExceptionActualisationOfAdministrator", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to No action: Administrator cannot be deactivated: {0}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionActualisationOfAdministratorObj(object arg0) {
            // Deferred form that keeps the administrator argument.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionActualisationOfAdministrator", new object[] {
                        arg0});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Cannot load wellknown user {0}: {1} {2}.
        ///      
        /// </summary>
        public static string Ids_LogCannotLoadWellknownUser_Exception(object arg0, object arg1, object arg2) {
            // Formats now. arg0 fills {0}, the user, then arg1 and arg2 follow as {1} and {2}.
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logCannotLoadWellknownUser_Exception", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Cannot load wellknown user {0}: {1} {2}.
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_LogCannotLoadWellknownUser_ExceptionObj(object arg0, object arg1, object arg2) {
            // Deferred form that keeps the three arguments in order.
            return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logCannotLoadWellknownUser_Exception", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Graph webhook endpoint successfully initialized..
        ///      
        /// </summary>
        public static string Ids_Log_graph_GraphWebhookManager_Initialized {
            get {
                // Log text for a successful webhook initialization. It takes no arguments.
                return CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_log_graph_GraphWebhookManager_Initialized");
            }
        }
        
        /// <summary>
        /// 
        ///        Looks up a CALBEREL.Atlas.Resource.ATResourceString similar to Graph webhook endpoint successfully initialized..
        ///      
        /// </summary>
        public static CALBEREL.Atlas.Resource.ATResourceString Ids_Log_graph_GraphWebhookManager_InitializedObj {
            get {
                // Deferred twin of the webhook initialization text.
                return new CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_graph_GraphWebhookManager_Initialized");
            }
        }
               
        /// <summary>
        /// 
        ///        looks up a localized string similar to Slow Active Directory logon for user {0}: {1}ms.
        ///      
        /// </summary>
        public static string Ids_LogADAuthSlow(object arg0, object arg1) {
            // Formats now. arg0 fills {0}, the user, and arg1 fills {1}, the duration. The
            // template appends "ms" with no space, so ("u1", 900) gives "...for user u1: 900ms".
            return CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LogADAuthSlow", new object[] {
                        arg0,
                        arg1});
        }
    }
}
