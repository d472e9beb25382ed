#pragma warning disable 1591

namespace CALBEREL.Atlas {
	/// <summary>
	///   Ein stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
	///   Diese Klasse wurde von einem Klassentool ähnlich ResGen bzw. Visual Studio automatisch generiert.
	///   Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen dann ResGen
	///   erneut aus.
	/// </summary>
	// Diese Klasse wurde automatisch von der StronglyTypedResourceBuilder-Klasse über ein Tool wie ResGen oder Visual Studio generiert.
	// Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei, und führen Sie dann ResGen mit der Option /str erneut aus,
	// oder erstellen Sie Ihr VS-Projekt neu.
	internal sealed partial class ResX {
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Der generische XmppDomain muss mindestens 3 Zeichen bis maximal 100 Zeichen lang sein
		///   (z. B. 'example.com' oder 'company.net').Sie können eine 0 eingeben, wenn die Einstellung nicht geändert werden soll und zum Speichern den Button rechts anklicken.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_InvalidGeneralXmppDomainObj {
			get {
				// Builds an ATResourceString from the "AtlasSrv" bundle name and the key instead
				// of returning text, so the value can be handed on before it is turned into text.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_InvalidGeneralXmppDomain");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die Privileged xs-admin ähnelt.
		/// </summary>
		public static string Ids_RoleXSAdminDisplName {
			get {
				// Resolved through ATResourceServices.GetString on every read; nothing is cached
				// in this class, so repeated reads go back to the resource service each time.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_roleXSAdminDisplName");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Privileged xs-admin.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_RoleXSAdminDisplNameObj {
			get {
				// Uses the same key as Ids_RoleXSAdminDisplName, so the string and object forms
				// always point at the same resource entry.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_roleXSAdminDisplName");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Die WMI-Datenbank {0} wurde für {1} gesperrt und auf den Standardwert zurückgesetzt&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die The WMI database {0} for {1} was locked and new reseted ähnelt.
		/// </summary>
		public static string Ids_Log_MSQLLockDownDatabaseInfo(object arg0, object arg1) {
			// The two arguments are placed in an array in order, so arg0 fills {0} (the database)
			// and arg1 fills {1}.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_log_MSQLLockDownDatabaseInfo", new object[] {
					arg0,
					arg1});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Die WMI-Datenbank {0} wurde für {1} gesperrt und auf den Standardwert zurückgesetzt&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: The WMI database {0} for {1} was locked and new reseted.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Log_MSQLLockDownDatabaseInfoObj(object arg0, object arg1) {
			// Keeps the key and the argument array together in the object, so the same two values
			// travel with the message.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_MSQLLockDownDatabaseInfo", new object[] {
					arg0,
					arg1});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;This Right is obsolete since PhoneOrder 8.8&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die This Right is obsolete since PhoneOrder 8.8 ähnelt.
		/// </summary>
		public static string Ids_PrivilegeAllAllowedDescr {
			get {
				// A plain lookup with no arguments; the looked-up text has no placeholders to
				// fill.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_privilegeAllAllowedDescr");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;This Right is obsolete since PhoneOrder 8.8&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: This Right is obsolete since PhoneOrder 8.8.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_PrivilegeAllAllowedDescrObj {
			get {
				// Same key as the string property above; if one is renamed, the other must be
				// renamed with it.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_privilegeAllAllowedDescr");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Sperren: {0}&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die Lock: {0} ähnelt.
		/// </summary>
		public static string Ids_ActionType_Lock(object arg0) {
			// A one-element array is passed, so the text may use only {0}; a {1} in a translation
			// would have no value to fill it.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ActionType_Lock", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Sperren: {0}&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Lock: {0}.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ActionType_LockObj(object arg0) {
			// Same key and single argument as Ids_ActionType_Lock, so both forms produce the same
			// message.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ActionType_Lock", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;No network adapter with the specified ID&apos;s is found in the collection&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die HardwareID.NetworkAdapterDoesNotExists(as an exception) ähnelt.
		/// </summary>
		public static string Ids_HardwareIdNetworkAdapterDoesNotExists {
			get {
				// The key is passed exactly as written here, in the same case, so the resource
				// file entry must use the same spelling.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_HardwareIdNetworkAdapterDoesNotExists");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;No network adapter with the specified ID&apos;s is found in the collection&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: HardwareID.NetworkAdapterDoesNotExists(as an exception).
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_HardwareIdNetworkAdapterDoesNotExistsObj {
			get {
				// Shares its key with Ids_HardwareIdNetworkAdapterDoesNotExists.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_HardwareIdNetworkAdapterDoesNotExists");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;The specified unitMember is not a valid one&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die WrongUnitMemberType(as exception) ähnelt.
		/// </summary>
		public static string Ids_ATRegistryWrongUnitMemberType {
			get {
				// The key starts with "ids_ATRegistry", so it is looked up with that exact
				// spelling.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ATRegistryWrongUnitMemberType");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;The specified unitMember is not a valid one&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: WrongUnitMemberType(as exception).
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ATRegistryWrongUnitMemberTypeObj {
			get {
				// Object form of Ids_ATRegistryWrongUnitMemberType, with the same key.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ATRegistryWrongUnitMemberType");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Der Watchdog hat mehr als 20 Datenbankabfragen aus der Zeit zwischen {0} und {1} angesammelt. Die Serverlast könnte ein Problem sein und das neue anmelden von Benutzer kann zu scheitern von Profilupdates führen.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die LogWatchdogPendingDBCallsLimit_Reached ähnelt.
		/// </summary>
		public static string Ids_LogWatchdogPendingDBCallsLimitReached(object arg0, object arg1) {
			// arg0 and arg1 fill {0} and {1} in that order, for example the start and end of the
			// time span.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LogWatchdogPendingDBCallsLimitReached", new object[] {
					arg0,
					arg1});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Der Watchdog hat mehr als 20 Datenbankabfragen aus der Zeit zwischen {0} und {1} angesammelt. Die Serverlast könnte ein Problem sein und das neue anmelden von Benutzer kann zu scheitern von Profilupdates führen.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: LogWatchdogPendingDBCallsLimit_Reached.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_LogWatchdogPendingDBCallsLimitReachedObj(object arg0, object arg1) {
			// Keeps both arguments in the same order as the formatting method, so the two forms
			// give the same text.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LogWatchdogPendingDBCallsLimitReached", new object[] {
					arg0,
					arg1});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Beziehung für andere Branches&quot;.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Beziehung für andere Branches.
		/// </summary>
		public static string Ids_DefaultRelationshipForOtheBranches {
			get {
				// This key starts with a capital "Ids_", unlike most keys in this class, and is
				// passed exactly as written.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "Ids_DefaultRelationshipForOtheBranches");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Beziehung für andere Branches&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Beziehung für andere Branches.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_DefaultRelationshipForOtheBranchesObj {
			get {
				// Uses the same capitalised key as the string property above.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "Ids_DefaultRelationshipForOtheBranches");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Der Atlas-Server hat Anfragen vom Client {0} erhalten.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die LogRemoting_UserIdentifiedAtlas ähnelt.
		/// </summary>
		public static string Ids_LogRemotingUserIdentifiedAtlas(object arg0) {
			// The key starts with a lower-case "ids_log" while the method name starts with
			// "Ids_Log"; lookups use the key exactly as written.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logRemotingUserIdentifiedAtlas", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Der Atlas-Server hat Anfragen vom Client {0} erhalten.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: LogRemoting_UserIdentifiedAtlas.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_LogRemotingUserIdentifiedAtlasObj(object arg0) {
			// Object form with the same key and single argument.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logRemotingUserIdentifiedAtlas", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;AGB-Zustimmung für Beratern aktiv?&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die ConfigGroup.SecGroupAssistantsDescr ähnelt.
		/// </summary>
		public static string Ids_ConfigGroupSecGroupAssistantsDescr {
			get {
				// Plain lookup; the text has no placeholders.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ConfigGroupSecGroupAssistantsDescr");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;AGB-Zustimmung für Beratern aktiv?&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: AGB-Zustimmung für Beratern aktiv?.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ConfigGroupSecGroupAssistantsDescrObj {
			get {
				// Same key as Ids_ConfigGroupSecGroupAssistantsDescr.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ConfigGroupSecGroupAssistantsDescr");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Es wurden keine PhoneOrder-Lizensen gefunden. Bitte installieren Sie alle vorhandenen Lizenzdateien erneut.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die License_DoNotExist ähnelt.
		/// </summary>
		public static string Ids_License_DoNotExist {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_License_DoNotExist");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Es wurden keine PhoneOrder-Lizensen gefunden. Bitte installieren Sie alle vorhandenen Lizenzdateien erneut.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: License_DoNotExist.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_License_DoNotExistObj {
			get {
				// Same key as Ids_License_DoNotExist.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_License_DoNotExist");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die Create ähnelt.
		/// </summary>
		public static string Ids_RightDescrGroupCreate {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrGroupCreate");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Create.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrGroupCreateObj {
			get {
				// Same key as Ids_RightDescrGroupCreate.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrGroupCreate");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die %CompanyName%{10020}%UserTitle%%UserName1% %UserName2% - Ihren %DocDescr% haben Sie erhalten. ähnelt.
		/// </summary>
		public static string Ids_TemplateFaxHeadline {
			get {
				// The text holds %…% markers and a braced number; no argument array is passed, so
				// GetString returns them unchanged for a later step to fill in.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_TemplateFaxHeadline");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: %CompanyName%{10020}%UserTitle%%UserName1% %UserName2% - Ihren %DocDescr% haben Sie erhalten..
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_TemplateFaxHeadlineObj {
			get {
				// Same key as Ids_TemplateFaxHeadline; the %…% markers are left in place here too.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_TemplateFaxHeadline");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Der Atlas-Server hat am {0} einen falschen Benutzername oder falsches Passwort vom Client {1} erhalten.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die LogRemotingInvalidPwd ähnelt.
		/// </summary>
		public static string Ids_LogRemotingInvalidPwd(object arg0, object arg1) {
			// arg0 fills {0}, the time, and arg1 fills {1}, the client; swapping the two would
			// swap them in the message.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logRemotingInvalidPwd", new object[] {
					arg0,
					arg1});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Der Atlas-Server hat am {0} einen falschen Benutzername oder falsches Passwort vom Client {1} erhalten.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: LogRemotingInvalidPwd.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_LogRemotingInvalidPwdObj(object arg0, object arg1) {
			// Same order of arguments as Ids_LogRemotingInvalidPwd.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logRemotingInvalidPwd", new object[] {
					arg0,
					arg1});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Die Datei {0} konnte aufgrund folgendem Fehler nicht gelöscht werden: {1}&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die Err.CantDeleteFile ähnelt.
		/// </summary>
		public static string Ids_CantDeleteFile(object arg0, object arg1) {
			// arg0 fills {0} with the file and arg1 fills {1} with the error.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_CantDeleteFile", new object[] {
					arg0,
					arg1});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Die Datei {0} konnte aufgrund folgendem Fehler nicht gelöscht werden: {1}&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Err.CantDeleteFile.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_CantDeleteFileObj(object arg0, object arg1) {
			// Object form with the same argument order.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_CantDeleteFile", new object[] {
					arg0,
					arg1});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die WrongCredentials ähnelt.
		/// </summary>
		public static string Ids_ConnectionInvalidCredentials {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_connectionInvalidCredentials");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: WrongCredentials.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ConnectionInvalidCredentialsObj {
			get {
				// Same key as Ids_ConnectionInvalidCredentials.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_connectionInvalidCredentials");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Erstellen: {0}&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die ActionType_Create ähnelt.
		/// </summary>
		public static string Ids_ActionType_Create(object arg0) {
			// A single argument fills {0}.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ActionType_Create", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Erstellen: {0}&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: ActionType_Create.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ActionType_CreateObj(object arg0) {
			// Same key and argument as Ids_ActionType_Create.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ActionType_Create", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die Err.satExceptionOrganisationQuery ähnelt.
		/// </summary>
		public static string Ids_ExceptionConfigGroupQuery {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ExceptionConfigGroupQuery");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Err.satExceptionOrganisationQuery.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionConfigGroupQueryObj {
			get {
				// Same key as Ids_ExceptionConfigGroupQuery.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionConfigGroupQuery");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Der Benutzer {0} wurde verändert, aber die geänderten Eigenschaften fehlen in der LDAP-Gruppe.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die Err.satExceptionUserModified ähnelt.
		/// </summary>
		public static string Ids_ExceptionUserModified(object arg0) {
			// The key starts with a lower-case "ids_exception", while the method name starts with
			// "Ids_Exception".
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionUserModified", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Der Benutzer {0} wurde verändert, aber die geänderten Eigenschaften fehlen in der LDAP-Gruppe.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Err.satExceptionUserModified.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionUserModifiedObj(object arg0) {
			// Same key and argument as Ids_ExceptionUserModified.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionUserModified", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die Err.satExceptionMapsCantBeNull ähnelt.
		/// </summary>
		public static string Ids_ExceptionMapsCantBeNull {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ExceptionMapsCantBeNull");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Err.satExceptionMapsCantBeNull.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionMapsCantBeNullObj {
			get {
				// Same key as Ids_ExceptionMapsCantBeNull.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ExceptionMapsCantBeNull");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Die ClientConfig des Benutzer &gt;{0}&lt; wurde auf Standardeinstellung zurückgesetzt.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die UserClientConfigResetToDefault ähnelt.
		/// </summary>
		public static string Ids_UserClientConfigResetToDefault(object arg0) {
			// arg0 is placed between the &gt; and &lt; markers in the text.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_UserClientConfigResetToDefault", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Die ClientConfig des Benutzer &gt;{0}&lt; wurde auf Standardeinstellung zurückgesetzt.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: UserClientConfigResetToDefault.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_UserClientConfigResetToDefaultObj(object arg0) {
			// Same key and argument as Ids_UserClientConfigResetToDefault.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UserClientConfigResetToDefault", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Sperren&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die Sperren ähnelt.
		/// </summary>
		public static string Ids_RightDescrUserLockAccount {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrUserLockAccount");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Sperren&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Sperren.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrUserLockAccountObj {
			get {
				// Same key as Ids_RightDescrUserLockAccount.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrUserLockAccount");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Eintrag {0} existiert schon.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die Ids_Ex_graph_GraphNotificationDataAccess_ErrorEntryDoesAlredyExist ähnelt.
		/// </summary>
		public static string Ids_Ex_graph_GraphNotificationDataAccess_ErrorEntryDoesAlredyExist(object arg0) {
			// The key is passed in lower case, with a single argument for {0}.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_graph_GraphNotificationDataAccess_ErrorEntryDoesAlredyExist", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Eintrag {0} existiert schon.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Ids_Ex_graph_GraphNotificationDataAccess_ErrorEntryDoesAlredyExist.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_GraphNotificationDataAccess_ErrorEntryDoesAlredyExistObj(object arg0) {
			// Same key and argument as the formatting method above.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_GraphNotificationDataAccess_ErrorEntryDoesAlredyExist", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die Called from IceWarp to make outgoing connections with user credentials ähnelt.
		/// </summary>
		public static string Ids_WellknownGroupXSUserDescr {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSUserDescr");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Called from IceWarp to make outgoing connections with user credentials.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSUserDescrObj {
			get {
				// Same key as Ids_WellknownGroupXSUserDescr.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSUserDescr");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die Wrong language or language not exist {0}!\n Should language be changed to {1}? ähnelt.
		/// </summary>
		public static string Ids_ErrorSetLanguage(object arg0, object arg1) {
			// arg0 fills {0}, the requested language, and arg1 fills {1}, the suggested one; the
			// "\n" in the text stays as part of the resource entry.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_errorSetLanguage", new object[] {
					arg0,
					arg1});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Wrong language or language not exist {0}!\n Should language be changed to {1}?.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ErrorSetLanguageObj(object arg0, object arg1) {
			// Same key and argument order as Ids_ErrorSetLanguage.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_errorSetLanguage", new object[] {
					arg0,
					arg1});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die Der Watchdog hat mehr als {0} fehlgeschlagene Verbindungsversuche mit der SQL-Datenbank {1} auf Server {2} festgestellt. Dieser Zählwert wir nach einer erfolgreichen Verbindung zurückgesetzt. Sollte die Server- und Datenbankeinstellung stimmen, könnte für bestehende oder das neue anmelden von Benutzer zu scheitern von Profilupdates führen ähnelt.
		/// </summary>
		public static string Ids_LogWatchdogSqlConnectionFailed(object arg0, object arg1, object arg2) {
			// Three arguments fill {0}, {1} and {2} in order: the count, the database and the
			// server.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logWatchdogSqlConnectionFailed", new object[] {
					arg0,
					arg1,
					arg2});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Der Watchdog hat mehr als {0} fehlgeschlagene Verbindungsversuche mit der SQL-Datenbank {1} auf Server {2} festgestellt. Dieser Zählwert wir nach einer erfolgreichen Verbindung zurückgesetzt. Sollte die Server- und Datenbankeinstellung stimmen, könnte für bestehende oder das neue anmelden von Benutzer zu scheitern von Profilupdates führen.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_LogWatchdogSqlConnectionFailedObj(object arg0, object arg1, object arg2) {
			// Keeps the same three arguments in the same order as the formatting method.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logWatchdogSqlConnectionFailed", new object[] {
					arg0,
					arg1,
					arg2});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Lesen&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die Lesen ähnelt.
		/// </summary>
		public static string Ids_RightDescrGroupEnumerate {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrGroupEnumerate");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Lesen&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Lesen.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrGroupEnumerateObj {
			get {
				// Same key as Ids_RightDescrGroupEnumerate.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrGroupEnumerate");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;System Settings&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die System Settings ähnelt.
		/// </summary>
		public static string Ids_NameSystemSettingsContainer {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_NameSystemSettingsContainer");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;System Settings&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: System Settings.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_NameSystemSettingsContainerObj {
			get {
				// Same key as Ids_NameSystemSettingsContainer.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_NameSystemSettingsContainer");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die Container ähnelt.
		/// </summary>
		public static string Ids_Log_Container {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_log_Container");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Container.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Log_ContainerObj {
			get {
				// Same key as Ids_Log_Container.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_log_Container");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Verzeichnis {0} konnte nicht gelesen werden.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die Ids_Ex_ATDirectoryNotReadException ähnelt.
		/// </summary>
		public static string Ids_Ex_ATDirectoryNotReadException(object arg0) {
			// A single argument fills {0}, the directory.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_ATDirectoryNotReadException", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Verzeichnis {0} konnte nicht gelesen werden.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Ids_Ex_ATDirectoryNotReadException.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_ATDirectoryNotReadExceptionObj(object arg0) {
			// Same key and argument as the formatting method above.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_ATDirectoryNotReadException", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die TeamDesk ähnelt.
		/// </summary>
		public static string Ids_DescrLogCategoryTeamDesk {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryTeamDesk");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: TeamDesk.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_DescrLogCategoryTeamDeskObj {
			get {
				// Same key as Ids_DescrLogCategoryTeamDesk.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descrLogCategoryTeamDesk");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die Reserved account to own xs-admin group ähnelt.
		/// </summary>
		public static string Ids_WellknownUserXSOwnerDisplName {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownUserXSOwnerDisplName");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Reserved account to own xs-admin group.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownUserXSOwnerDisplNameObj {
			get {
				// Same key as Ids_WellknownUserXSOwnerDisplName.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownUserXSOwnerDisplName");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;SQL Server or Database not properly setup!&lt;DBStructure Version=&quot;{0}&quot; Status=&quot;Error&quot; ErrorReason=&quot;This Version is from a LDAP-Server&quot; /&gt;&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die ATDirectoryDBAccessException ähnelt.
		/// </summary>
		public static string Ids_Ex_ATDirectoryDBAccessException(object arg0) {
			// arg0 goes inside the quoted Version attribute of the XML fragment in the text.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_ATDirectoryDBAccessException", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;SQL Server or Database not properly setup!&lt;DBStructure Version=&quot;{0}&quot; Status=&quot;Error&quot; ErrorReason=&quot;This Version is from a LDAP-Server&quot; /&gt;&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: ATDirectoryDBAccessException.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_ATDirectoryDBAccessExceptionObj(object arg0) {
			// Same key and argument as Ids_Ex_ATDirectoryDBAccessException.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_ATDirectoryDBAccessException", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die Container for User Accounts ähnelt.
		/// </summary>
		public static string Ids_DescriptionUsersContainer {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descriptionUsersContainer");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Container for User Accounts.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_DescriptionUsersContainerObj {
			get {
				// Same key as Ids_DescriptionUsersContainer.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descriptionUsersContainer");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Componente {0} konnte nicht initialisiert werden.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die Ids_Ex_graph_component_InitializeFailed ähnelt.
		/// </summary>
		public static string Ids_Ex_graph_component_InitializeFailed(object arg0, object arg1) {
			// Two arguments are passed, but the sample text shows only {0}; arg1 is used only if a
			// translation has {1}.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ex_graph_component_InitializeFailed", new object[] {
					arg0,
					arg1});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Componente {0} konnte nicht initialisiert werden.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Ids_Ex_graph_component_InitializeFailed.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_component_InitializeFailedObj(object arg0, object arg1) {
			// Passes the same two arguments as the formatting method above.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ex_graph_component_InitializeFailed", new object[] {
					arg0,
					arg1});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die TeamDesk Configuration ähnelt.
		/// </summary>
		public static string Ids_DescrLogLoader {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descrLogLoader");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: TeamDesk Configuration.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_DescrLogLoaderObj {
			get {
				// Same key as Ids_DescrLogLoader.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descrLogLoader");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;ObjectID doesn&apos;t exist: {0}{1}{2}&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die Err.LicenseErrorObjectID ähnelt.
		/// </summary>
		public static string Ids_LicenseErrorObjectID(object arg0, object arg1, object arg2) {
			// The three arguments are joined with no separator, as {0}{1}{2} in the text.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_LicenseErrorObjectID", new object[] {
					arg0,
					arg1,
					arg2});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;ObjectID doesn&apos;t exist: {0}{1}{2}&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Err.LicenseErrorObjectID.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_LicenseErrorObjectIDObj(object arg0, object arg1, object arg2) {
			// Same key and three arguments as Ids_LicenseErrorObjectID.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_LicenseErrorObjectID", new object[] {
					arg0,
					arg1,
					arg2});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die Enumerate ähnelt.
		/// </summary>
		public static string Ids_RightDescrLicenseEnumerate {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_rightDescrLicenseEnumerate");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Enumerate.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_RightDescrLicenseEnumerateObj {
			get {
				// Same key as Ids_RightDescrLicenseEnumerate.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_rightDescrLicenseEnumerate");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die PhoneOrder Server has leaved Safe Mode (repeated registry or additional database failures) ähnelt.
		/// </summary>
		public static string Ids_LogChangeLogLeaveSafeMode {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_logChangeLogLeaveSafeMode");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: PhoneOrder Server has leaved Safe Mode (repeated registry or additional database failures).
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_LogChangeLogLeaveSafeModeObj {
			get {
				// Same key as Ids_LogChangeLogLeaveSafeMode.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logChangeLogLeaveSafeMode");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die PhoneOrder Server was forced to enter Safe Mode: {0} ähnelt.
		/// </summary>
		public static string Ids_LogWatchdogEnterSafeMode(object arg0) {
			// arg0 fills {0}, the reason for entering safe mode.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_logWatchdogEnterSafeMode", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: PhoneOrder Server was forced to enter Safe Mode: {0}.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_LogWatchdogEnterSafeModeObj(object arg0) {
			// Same key and argument as Ids_LogWatchdogEnterSafeMode.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_logWatchdogEnterSafeMode", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Wrong old password.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die WrongPassword ähnelt.
		/// </summary>
		public static string Ids_WrongPassword {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_WrongPassword");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Wrong old password.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: WrongPassword.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_WrongPasswordObj {
			get {
				// Same key as Ids_WrongPassword.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_WrongPassword");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Contains all Voip call centers&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die BranchCallCenterDescription ähnelt.
		/// </summary>
		public static string Ids_BranchCallCenterDescription {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_branchCallCenterDescription");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Contains all Voip call centers&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: BranchCallCenterDescription.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_BranchCallCenterDescriptionObj {
			get {
				// Same key as Ids_BranchCallCenterDescription.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_branchCallCenterDescription");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die More than one template container found in {0} ähnelt.
		/// </summary>
		public static string Ids_ExceptionMultipleTemplateContainer(object arg0) {
			// A single argument fills {0}.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_exceptionMultipleTemplateContainer", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: More than one template container found in {0}.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ExceptionMultipleTemplateContainerObj(object arg0) {
			// Same key and argument as Ids_ExceptionMultipleTemplateContainer.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_exceptionMultipleTemplateContainer", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Id {0} ist schon vorhanden.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die Ids_Ex_graph_GraphAppRepositoryBase_IdAlreadyExists ähnelt.
		/// </summary>
		public static string Ids_Ex_graph_GraphAppRepositoryBase_IdAlreadyExists(object arg0) {
			// This key keeps the capital "Ex" after "ids_", unlike the other "ids_ex_" keys.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_Ex_graph_GraphAppRepositoryBase_IdAlreadyExists", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Id {0} ist schon vorhanden.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Ids_Ex_graph_GraphAppRepositoryBase_IdAlreadyExists.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Ex_graph_GraphAppRepositoryBase_IdAlreadyExistsObj(object arg0) {
			// Same key as the formatting method above.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_Ex_graph_GraphAppRepositoryBase_IdAlreadyExists", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;TeamDesk Changes&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die DescrLogCategoryTeamDeskConfig ähnelt.
		/// </summary>
		public static string Ids_DescrLogCategoryTeamDeskConfig {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_descrLogCategoryTeamDeskConfig");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;TeamDesk Changes&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: DescrLogCategoryTeamDeskConfig.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_DescrLogCategoryTeamDeskConfigObj {
			get {
				// Same key as Ids_DescrLogCategoryTeamDeskConfig.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_descrLogCategoryTeamDeskConfig");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die Internet ähnelt.
		/// </summary>
		public static string Ids_WellknownGroupXSInternetDescr {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_wellknownGroupXSInternetDescr");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Internet.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_WellknownGroupXSInternetDescrObj {
			get {
				// Same key as Ids_WellknownGroupXSInternetDescr.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_wellknownGroupXSInternetDescr");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Received client logs with no GUID. Please make sure that the server and clients are updated to the newest versions.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die ReceivedClientLogsEventWithoutGuid ähnelt.
		/// </summary>
		public static string Ids_ReceivedClientLogsEventWithoutGuid {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_ReceivedClientLogsEventWithoutGuid");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Received client logs with no GUID. Please make sure that the server and clients are updated to the newest versions.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: ReceivedClientLogsEventWithoutGuid.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ReceivedClientLogsEventWithoutGuidObj {
			get {
				// Same key as Ids_ReceivedClientLogsEventWithoutGuid.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ReceivedClientLogsEventWithoutGuid");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Erneut heruntergeladen und eingespielt: {0}&quot;.
		///   Ruft eine lokalisierte Zeichenfolge ab, die ActionType_Redownloaded ähnelt.
		/// </summary>
		public static string Ids_ActionType_DownloadedAndImported(object arg0) {
			// A single argument fills {0}.
			return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasSrv", "ids_ActionType_DownloadedAndImported", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Erneut heruntergeladen und eingespielt: {0}&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: ActionType_Redownloaded.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ActionType_DownloadedAndImportedObj(object arg0) {
			// Same key and argument as Ids_ActionType_DownloadedAndImported.
			return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_ActionType_DownloadedAndImported", new object[] {
					arg0});
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge ab, die ReverseProxy ähnelt.
		/// </summary>
		public static string Ids_UrlReverseProxy {
			get {
				// Plain lookup with no arguments.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "ids_UrlReverseProxy");
			}
		}
		
		/// <summary>
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: ReverseProxy.
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_UrlReverseProxyObj {
			get {
				// Same key as Ids_UrlReverseProxy.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "ids_UrlReverseProxy");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Die generische ReverseProxy muss mindestens 1 bis maximal 200 Zeichen lang sein (z.B.\'https://example.com/:2020\'). Sofern sie keine Änderung vornehmen möchten, tragen Sie eine 0 in das Feld ein und betätigen die Schaltfläche rechts zum Speichern.&quot;.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Der generische XmppDomain muss mindestens 3 Zeichen bis maximal 100 Zeichen lang sein (z. B. \&apos;example.com\&apos; oder \&apos;company.net\&apos;).Sie können eine 0 eingeben, wenn die Einstellung nicht geändert werden soll und zum Speichern den Button rechts anklicken..
		/// </summary>
		public static string Ids_InvalidGeneralUrlReverseProxy {
			get {
				// This key starts with a capital "Ids_" and is passed exactly as written.
				return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasSrv", "Ids_InvalidGeneralUrlReverseProxy");
			}
		}
		
		/// <summary>
		///   Übersetzt zum Beispiel in &quot;Die generische URL muss mindestens 1 bis maximal 200 Zeichen lang sein (z.B.\'https://example.com/:2020\'). Sofern sie keine Änderung vornehmen möchten, tragen Sie eine 0 in das Feld ein und betätigen die Schaltfläche rechts zum Speichern.&quot;.
		///   Ruft eine lokalisierte Zeichenfolge vom Typ ATResourceString ab.
		///   Sucht nach einer lokalisierten Zeichenfolge ähnlich dieser: Der generische XmppDomain muss mindestens 3 Zeichen bis maximal 100 Zeichen lang sein (z. B. \&apos;example.com\&apos; oder \&apos;company.net\&apos;).Sie können eine 0 eingeben, wenn die Einstellung nicht geändert werden soll und zum Speichern den Button rechts anklicken..
		/// </summary>
		public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_InvalidGeneralUrlReverseProxyObj {
			get {
				// Same capitalised key as Ids_InvalidGeneralUrlReverseProxy.
				return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasSrv", "Ids_InvalidGeneralUrlReverseProxy");
			}
		}
	}
}

#pragma warning restore 1591
