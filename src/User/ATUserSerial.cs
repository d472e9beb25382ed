using System.IO;
using System.Xml.Serialization;
using System;
using CALBEREL.Atlas.Security;
using System.Xml.Schema;
using System.Collections.Generic;
using CALBEREL.Atlas.Directory;

namespace CALBEREL.Atlas.User
{
	//============================================================
	//Klasse: ATUserSerial
	//============================================================
	/// <summary>
	/// Serialstruktur des ATUserObject.
	/// </summary>
	[Serializable]
    public class ATUserSerial : IATDirectoryConfigObject, IATSecuredObjectSerial
	{
		//*****************
		//interne Felder ->
		//*****************
		/// <summary>
		/// Auf dem zu sichernden Objekt Operationen ausführen.
		/// </summary>
		private ATSecuredObjectImpl m_secObjImpl = null;

		/// <summary>
		/// Das Flag für den Vertriebskanal.
		/// </summary>
		private ATUserRelationshipRoleEnum m_relationshipRole;

        /// <summary>
        /// Flag ob der Benutzer ein Webbenutzer ist
        /// </summary>
        private bool m_isWebUser;

        /// <summary>
        /// Flag ob der Benutzer ein Administrator ist
        /// </summary>
        private bool m_isAdmin;

        /// <summary>
        /// Flag ob der Benutzer ein Benutzer aus dem Callcenter ist
        /// </summary>
        private bool m_isCallCenterUser;

        /// <summary>
        /// Die Administrator-Rolle des Benutzers
        /// </summary>
        private ATAdminRoleEnum m_adminRole;

        /// <summary>
        /// Liste von Zeichenketten die die Zugehoerigkeit des Objektes zu einer Objektklasse wiederspiegelt.
        /// </summary>
        private string[] m_objectClass = null;

        /// <summary>
        /// Der Guid des Objekts.
        /// </summary>
        private ATGuid m_objectGuid = null;

        /// <summary>
        /// Der Guid des Parentobjekts.
        /// Enthaelt den Guid Wert <see cref="ATGuid.EMPTY"/> fuer das 'Root'-Objekt.
        /// </summary>
        private ATGuid m_parentObjectGuid = null;

        /// <summary>
        /// Private Mailbox des Users.
        /// </summary>
        private ATGuid m_privateContainer = null;

        /// <summary>
        /// Public Mailbox des Users.
        /// </summary>
        private ATGuid m_publicContainer = null;

        /// <summary>
        /// Dynamischer Ordner
        /// </summary>
        private ATGuid m_ownSettings = null;

        /// <summary>
        /// Der User hat ein Photo.
        /// </summary>
        private bool m_hasPhoto = false;

		/// <summary>
		/// Beschreibung
		/// </summary>
		private string m_description;

        /// <summary>
        /// Gibt an, ob der User ein interner Anwender ist oder ob der User von extern kommt, einmalig nutzbar ist und beim Logout automatisch gelöscht wird.
        /// </summary>
        private bool m_internalUser;

		/// <summary>
		/// Der ursprüngliche Name. Wird von AgentAudio verwendet.
		/// </summary>
		private string m_name = null;

        /// <summary>
        /// Welche Art des Loginmodus der Anwender hat.
        /// </summary>
        private int m_loginMode;

        /// <summary>
        /// Sicherheitsmodus des Anwenders.
        /// </summary>
        private ATUserSecurityMode m_securityMode;

		/// <summary>
		/// Kurzform der DN
		/// </summary>
		private string m_readableDN;

		/// <summary>
		/// Die DN des Objekts im Directory.
		/// </summary>
		private string m_DN;

		/// <summary>
		/// Account Name
		/// </summary>
		private string m_accountName;

        /// <summary>
        /// Default-XMPP-Adresse für Chat.
        /// </summary>
        private string m_xmppAddress;

        /// <summary>
        /// Default-XMPP-Account for Chat.
        /// </summary>
        private string m_xmppAccount;

        /// <summary>
        /// Der erste Vorname.
        /// </summary>
        private string m_firstName = null;

		/// <summary>
		/// Der Nachname.
		/// </summary>
		private string m_lastName = null;

		/// <summary>
		/// Tz-Übersetzungswert.
		/// </summary>
		private string m_language = null;

        /// <summary>
        /// Next login password.
        /// </summary>
        private string m_password;

		/// <summary>
		/// Telephon Nr.
		/// </summary>
		private string m_telephoneNumber;

		/// <summary>
		/// Mobile Nr.
		/// </summary>
		private string m_mobileTelephoneNumber;

		/// <summary>
		/// Home Office Nr.
		/// </summary>
		private string m_homeOfficeNumber;

		/// <summary>
		/// Home Nr.
		/// </summary>
		private string m_homePhoneNumber;

		/// <summary>
		/// Fax Nr.
		/// </summary>
		private string m_faxNumber;

		/// <summary>
		/// Email address
		/// </summary>
		private string m_eMail;

		/// <summary>
		/// Department
		/// </summary>
		private string m_department;

		/// <summary>
		/// Company
		/// </summary>
		private string m_company;

		/// <summary>
		/// street
		/// </summary>
		private string m_street;

		/// <summary>
		/// postal code
		/// </summary>
		private string m_postalCode;

		/// <summary>
		/// city
		/// </summary>
		private string m_city;

		/// <summary>
		/// country
		/// </summary>
		private string m_country;

        /// <summary>
        /// salutation
        /// </summary>
        private string m_salutation;

        /// <summary>
        /// title
        /// </summary>
        private string m_title;
    
        /// <summary>
        /// position
        /// </summary>
        private string m_position;

		/// <summary>
		/// user-defined-1 property
		/// </summary>
		private string m_userDefined1;

		/// <summary>
		/// user-defined-2 property
		/// </summary>
		private string m_userDefined2;

		/// <summary>
		/// user-defined-3 property
		/// </summary>
		private string m_userDefined3;

		/// <summary>
		/// user-defined-4 property
		/// </summary>
		private string m_userDefined4;

		/// <summary>
		/// DesktopClientDisplayVersion
		/// </summary>
		private string m_desktopClientDisplayVersion;

		/// <summary>
		/// MobileClientDisplayVersion
		/// </summary>
		private string m_mobileClientDisplayVersion;

		/// <summary>
		/// MacClientDisplayVersion
		/// </summary>
		private string m_macClientDisplayVersion;

		/// <summary>
		/// LastLoginDate
		/// </summary>
		private string m_lastLoginDate;

		/// <summary>
		/// PrivilegeBits
		/// </summary>
		private ATPrivilegeBits m_privilegeBits;

		/// <summary>
		/// Der Interlock-Status des Objekts.
		/// </summary>
		private bool m_interlock;

        /// <summary>
        /// Die Interlock-Beschreibung des Objekts.
        /// </summary>
        private string m_interlockDescr;

		/// <summary>
		/// AuthUserLocked
		/// </summary>
		private bool m_authUserLocked;

		/// <summary>
		/// AuthUserUnlockDateTime
		/// </summary>
		private DateTime m_authUserUnlockDateTime= DateTime.MinValue;

		/// <summary>
		/// Zeitstempel der letzten Änderung.
		/// </summary>
		private DateTime m_modifyTimeStamp = DateTime.MinValue;

		/// <summary>
		/// Die Durchwahl des Benutzers.
		/// </summary>
		private string m_roomNumber;

		/// <summary>
		/// Das Sortierprefix des Benutzers.
		/// </summary>
		private string m_sortPrefix;

		/// <summary>
		/// Information über den Provider für den Benutzer.
		/// </summary>
		private string m_providerInfo;

		/// <summary>
		/// Das Windows-SID. Damit identifiziert AtlasCenter den AD-User.
		/// </summary>
		private string m_windowsSid;

		/// <summary>
		/// Vektor mit anderen Ids.
		/// </summary>
		private ATSearchListString m_listSystemIds;

        /// <summary>
        /// Gibt an obs sich um einen lokal geöffneten Benutzer handelt. Dies wird benötigt zum Löschen des Benutzers um nicht den Benutzer welcher gelöscht wird eingeloggt sein zu lassen.
        /// </summary>
        private bool m_allowDelete = true;

        /// <summary>
        /// Instanzfunktion.
        /// </summary>
        /// <param name="a_iif">Schnittstelle zur Initialisierung der Instanz.</param>
        public static ATUserSerial CreateInstance(IUserSerialInit a_iif)
        {
            return (new ATUserSerial(a_iif, false));
        }

        /// <summary>
        /// Instanzfunktion.
        /// </summary>
        /// <param name="a_iif">Schnittstelle zur Initialisierung der Instanz.</param>
        public static ATUserSerial CreateInstanceEnumerate(IUserSerialInit a_iif)
        {
            return (new ATUserSerial(a_iif, true));
        }

        /// <summary>
        /// A null a_other throws a NullReferenceException at the first field access.
        /// </summary>
        public static ATUserSerial CopyFrom(ATUserSerial a_other)
		{
        	// The copy starts from the two-GUID constructor and takes the security data, privilege
        	// bits and system ids as copies of its own. Interlock, object class, password and the
        	// auth-lock fields are not taken from a_other and keep that constructor's defaults.
        	ATUserSerial tmpU = new ATUserSerial(a_other.m_parentObjectGuid, a_other.m_objectGuid);
        	tmpU.m_secObjImpl.CopyMembersDeep(a_other.m_secObjImpl);
        	tmpU.m_privilegeBits = a_other.m_privilegeBits?.Clone();
        	if (a_other.m_listSystemIds != null) tmpU.m_listSystemIds.AddRange(a_other.m_listSystemIds);
        	tmpU.m_internalUser = a_other.m_internalUser;
        	tmpU.m_allowDelete = a_other.m_allowDelete;
        	tmpU.m_description = a_other.m_description;
        	tmpU.m_name =  a_other.m_name;
        	tmpU.m_readableDN = a_other.m_readableDN;
        	tmpU.m_DN = a_other.m_DN;
        	tmpU.m_modifyTimeStamp = a_other.m_modifyTimeStamp;
        	tmpU.m_firstName = a_other.m_firstName;
        	tmpU.m_lastName = a_other.m_lastName;
        	tmpU.m_language = a_other.m_language;
        	tmpU.m_roomNumber = a_other.m_roomNumber;
        	tmpU.m_sortPrefix = a_other.m_sortPrefix;
        	tmpU.m_providerInfo = a_other.m_providerInfo;
        	tmpU.m_telephoneNumber = a_other.m_telephoneNumber;
        	tmpU.m_mobileTelephoneNumber = a_other.m_mobileTelephoneNumber;
        	tmpU.m_homeOfficeNumber = a_other.m_homeOfficeNumber;
        	tmpU.m_homePhoneNumber = a_other.m_homePhoneNumber;
        	tmpU.m_faxNumber = a_other.m_faxNumber;
        	tmpU.m_eMail = a_other.m_eMail;
        	tmpU.m_position = a_other.m_position;
        	tmpU.m_title = a_other.m_title;
        	tmpU.m_salutation = a_other.m_salutation;
        	tmpU.m_department = a_other.m_department;
        	tmpU.m_company = a_other.m_company;
        	tmpU.m_street = a_other.m_street;
        	tmpU.m_postalCode = a_other.m_postalCode;
        	tmpU.m_city = a_other.m_city;
        	tmpU.m_country = a_other.m_country;
        	tmpU.m_userDefined1 = a_other.m_userDefined1;
        	tmpU.m_userDefined2 = a_other.m_userDefined2;
        	tmpU.m_userDefined3 = a_other.m_userDefined3;
        	tmpU.m_userDefined4 = a_other.m_userDefined4;
        	tmpU.m_mobileClientDisplayVersion = a_other.m_mobileClientDisplayVersion;
        	tmpU.m_desktopClientDisplayVersion = a_other.m_desktopClientDisplayVersion;
        	tmpU.m_macClientDisplayVersion = a_other.m_macClientDisplayVersion;
        	tmpU.m_lastLoginDate = a_other.m_lastLoginDate;
        	// The GUID references are copied as they are, not duplicated. Both instances refer to
        	// the same ATGuid objects.
        	tmpU.m_privateContainer = a_other.m_privateContainer;
        	tmpU.m_publicContainer = a_other.m_publicContainer;
        	tmpU.m_ownSettings = a_other.m_ownSettings;
        	tmpU.m_hasPhoto = a_other.m_hasPhoto;
        	tmpU.m_accountName = a_other.m_accountName;
        	tmpU.m_xmppAddress = a_other.m_xmppAddress;
        	tmpU.m_xmppAccount = a_other.m_xmppAccount;
        	tmpU.m_windowsSid = a_other.m_windowsSid;
        	tmpU.m_securityMode = a_other.m_securityMode;
        	tmpU.m_loginMode = a_other.m_loginMode;
        	tmpU.m_relationshipRole = a_other.m_relationshipRole;
        	tmpU.m_isWebUser = a_other.m_isWebUser;
        	tmpU.m_isAdmin = a_other.m_isAdmin;
        	tmpU.m_isCallCenterUser = a_other.m_isCallCenterUser;
        	tmpU.m_adminRole = a_other.m_adminRole;
			return tmpU;
        }

		/// <summary>
		///  read from stream
		/// </summary>
		public ATUserSerial()
		{
            // Presetting the password to "" keeps the rule that Password never returns null,
            // including for instances created for deserialization.
            m_password = "";
		}

		/// <summary>
		/// default constructor
		/// </summary>
		public ATUserSerial(ATGuid a_parentGuid, ATGuid a_objectGuid) : this()
		{
            // This is the only constructor path that, besides the init path, creates a
            // secured-object implementation. An instance built with the parameterless constructor
            // has a null m_secObjImpl, and the ACL members below would throw on it.
            m_secObjImpl = new ATSecuredObjectImpl();
            m_parentObjectGuid = a_parentGuid;
			m_objectGuid = a_objectGuid;
			//
			// Default-Properties
			//
			m_name = "";
			m_readableDN = "";
			m_DN = "";
			m_description = "";
			m_accountName = "";
            m_xmppAddress = "";
            m_xmppAccount = "";
            m_firstName = "";
			m_lastName = "";
			m_language = "";

			m_interlock = false;
            m_interlockDescr = "";
			m_relationshipRole = ATUserRelationshipRoleEnum.Default;

			// A new user defaults to a local security mode with login mode 0.
			m_securityMode = ATUserSecurityMode.LocalUser;
			m_loginMode = 0;

			m_windowsSid = "";
			//
			// 1:N = Vektorbeziehungen
			//
			m_listSystemIds = new ATSearchListString();

			//
			// Properties
			//
			m_privilegeBits = new ATPrivilegeBits();
			// Containers default to an empty GUID, not null, so callers can call ToString or
			// compare them without a null check.
			m_privateContainer = ATGuid.EmptyGuid(); 
			m_publicContainer  = ATGuid.EmptyGuid(); 
			m_ownSettings = ATGuid.EmptyGuid();
			m_hasPhoto = false;
			m_roomNumber = "";
			m_sortPrefix = "";
			m_providerInfo = "";
			m_eMail="";
			m_telephoneNumber = "";
			m_mobileTelephoneNumber = "";
			m_homeOfficeNumber = "";
			// m_faxNumber, m_department, m_company, the address fields, salutation, title,
			// position, the user-defined fields, the client versions and m_lastLoginDate are not
			// preset here and stay null until set.
			m_homePhoneNumber = "";			
		}

		/// <summary>
		/// Hilfskonstruktor.
		/// </summary>
        private ATUserSerial(IUserSerialInit a_iif, bool a_enumerate) : this() 
		{ 
			//************
			// Init static data from IUserSerialInit interface
			//************
			// SecObj-Implementierung
			m_secObjImpl = new ATSecuredObjectImpl();
			// The AC map and owner are taken from the init interface into a new secured-object
			// implementation owned by this instance.
			m_secObjImpl.SetACMap(a_iif.Acm);
			m_secObjImpl.Owner = a_iif.Owner;
		
			//Die Objektklassenhierachie abfragen.
			//IUserInit hat keine ObjektClass
			m_objectClass =a_iif.ObjectClass;
		
			//Init --> m_objectId
			m_objectGuid = a_iif.ObjectGuid;

            m_internalUser = a_iif.iif_InternalUser;
            m_allowDelete = a_iif.iif_AllowDelete;

			//Init --> Uplink
			m_parentObjectGuid = a_iif.ParentObjectGuid;
		
			m_description = a_iif.Description;
			m_name = a_iif.ObjectName;
			m_readableDN = a_iif.iif_ReadableDN;
			m_DN = a_iif.iif_DN;
			// A failing ModifyTimeStamp read is swallowed and replaced by DateTime.MinValue, so
			// construction never fails on that value.
			try 
            {
                m_modifyTimeStamp = a_iif.ModifyTimeStamp;
            }
			catch
            {
                m_modifyTimeStamp = DateTime.MinValue;
            }
			
			//
			// Properties initialisieren
			//
			m_firstName = a_iif.iif_FirstName;
			m_lastName = a_iif.iif_LastName;
			m_language = a_iif.iif_Language;
			m_roomNumber = a_iif.iif_RoomNumber;
			m_sortPrefix = a_iif.iif_SortPrefix;
			m_providerInfo = a_iif.iif_ProviderInfo;
			m_telephoneNumber = a_iif.iif_TelephoneNumber;
			m_mobileTelephoneNumber = a_iif.iif_MobileTelephoneNumber;
			m_homeOfficeNumber = a_iif.iif_HomeOfficeNumber;
			m_homePhoneNumber = a_iif.iif_HomePhoneNumber;
			m_faxNumber = a_iif.iif_FaxNumber;
			m_eMail = a_iif.iif_Email;

            m_position = a_iif.iif_Position;
            m_title = a_iif.iif_Title;
            m_salutation = a_iif.iif_Salutation;

			m_department = a_iif.iif_Department;
			m_company = a_iif.iif_Company;
			m_street = a_iif.iif_Street;
			m_postalCode = a_iif.iif_PostalCode;
			m_city = a_iif.iif_City;
			m_country = a_iif.iif_Country;

			//
			// userdefined properties
			//
			m_userDefined1 = a_iif.iif_UserDefined1;
			m_userDefined2 = a_iif.iif_UserDefined2;
			m_userDefined3 = a_iif.iif_UserDefined3;
			m_userDefined4 = a_iif.iif_UserDefined4;

			m_mobileClientDisplayVersion = a_iif.iif_MobileClientDisplayVersion;
			m_desktopClientDisplayVersion = a_iif.iif_DesktopClientDisplayVersion;
			m_macClientDisplayVersion = a_iif.iif_MacClientDisplayVersion;
			m_lastLoginDate = a_iif.iif_LastLoginDate;
			m_privateContainer = a_iif.iif_PrivateContainer; 
			m_publicContainer = a_iif.iif_PublicContainer;
			m_ownSettings = a_iif.iif_OwnSettings;
			m_hasPhoto = a_iif.iif_HasPhoto;

            // Enumeration skips account, chat, SID, system ids, interlock, privileges, security
            // and login mode. Those fields then keep the values from the parameterless
            // constructor: null strings, a null list, a null privilege set, a default enum value
            // and login mode 0. Code that reads them from an enumerated instance must tolerate
            // that.
            if (!a_enumerate)
            {
                //nicht bei enumerate
                m_accountName = a_iif.iif_AccountName;
                m_xmppAddress = a_iif.iif_XmppAddress;
                m_xmppAccount = a_iif.iif_XmppAccount;
                m_windowsSid = a_iif.iif_WindowsSid;
                // The list is assigned by reference, so this instance shares it with whatever
                // a_iif returned.
                m_listSystemIds = a_iif.iif_ListOtherSystemIds;

                // Both interlock fields are filled through out parameters in one call, so they
                // come from the same read.
                a_iif.iif_GetInterlock(out m_interlock, out m_interlockDescr);

                m_privilegeBits = a_iif.iif_PrivilegeBits;
                m_securityMode = a_iif.iif_SecurityMode;
                m_loginMode = a_iif.iif_LoginMode;
            }

			// RelationshipRole and AdminRole are cast without a range check. An out-of-range
			// integer becomes an undefined enum value instead of an error.
			m_relationshipRole = (ATUserRelationshipRoleEnum)a_iif.RelationshipRole;
            m_isWebUser = a_iif.IsWebUser;
            m_isAdmin = a_iif.IsAdmin;
            m_isCallCenterUser = a_iif.IsCallCenterUser;
            m_adminRole = (ATAdminRoleEnum)a_iif.AdminRole;
			}
		//****************************************
		//KopieIdRefs => interne Implementierungen
		//****************************************

        public ATACMap Acm
        {
            get 
            {
                // The security members lock on this instance. Any other code that locks the same
                // object shares this lock.
                lock (this)
                {
                    return m_secObjImpl.Acm;
                }
            }
            set
            {
                lock (this)
                {
                    // The map is handed to the implementation, which decides whether it is stored
                    // by reference or copied.
                    m_secObjImpl.SetACMap(value);
                }
            }
        }

        public ATGuid Owner
        {
            get
            {
                lock (this)
                {
                    return m_secObjImpl.Owner;
                }
            }
            set
            {
                lock (this)
                {
                    m_secObjImpl.Owner = value;
                }
            }
        }

        /// <summary>
        /// Löscht die AC Map.
        /// </summary>
        public void ClearACMap()
        {
            lock (this)
            {
                m_secObjImpl.ClearACMap();
            }
        }

        /// <summary>
        /// Fügt einen ACE (Access Control Entry) ans Ende der ACL (Access Control List) an.
        /// </summary>
        /// <param name="a_right">Name der <see cref="ATRightObject"/>.</param>
        /// <param name="a_id">Guid des <see cref="ATAccessible"/> dem die Rechte zugewiesen bzw. verboten werden.</param>
        /// <param name="a_bAllowed">bestimmt ob die Rechte zugewiesen oder verboten werden.</param>
        public void AddACE(string a_right, ATGuid a_id, bool a_bAllowed)
        {
            lock (this)
            {
                m_secObjImpl.AddACE(a_right, a_id, a_bAllowed);
            }
        }

        /// <summary>
        /// Fügt einen ACE (Access Control Entry) in die ACL (Access Control List) ein.
        /// </summary>
        /// <param name="a_right">Name der <see cref="ATRightObject"/>.</param>
        /// <param name="a_id">Guid des <see cref="ATAccessible"/> dem die Rechte zugewiesen bzw. verboten werden.</param>
        /// <param name="a_bAllowed">bestimmt ob die Rechte zugewiesen oder verboten werden.</param>
        public void InsertACE(string a_right, ATGuid a_id, bool a_bAllowed)
        {
            lock (this)
            {
                m_secObjImpl.InsertACE(a_right, a_id, a_bAllowed);
            }
        }
        /// <summary>
        /// Liste von Zeichenketten die die Zugehoerigkeit des Objektes zu einer Objektklasse wiederspiegelt.
        /// </summary>
        /// <remarks>Dieses Attribut kann nicht gesetzt werden.</remarks>
        public string[] ObjectClass
		{
            get
			{
				return m_objectClass;
			}
		}

        /// <summary>
		/// Jedes Objekt einer abgeleiteten Klasse muss den Typ als String zurückliefern können
        /// </summary>
        public string ObjectType
		{
			// This constant type string identifies the object as a user. Changing it would break
			// anything that matches on this exact text.
			get{return "ATUserServices.User";}
		}

        /// <summary>
        /// Der Guid des Objekts.
        /// </summary>
        public ATGuid ObjectGuid
		{
			get {return m_objectGuid;}
			set {m_objectGuid = value;}
		}
        
		/// <summary>
		/// UserProperty Uplink
		/// </summary>
		public ATGuid ParentObjectGuid
		{
			get {return m_parentObjectGuid;}
			set {m_parentObjectGuid = value;}
		}

		/// <summary>
		///  Beschreibung liefern.
		/// </summary>
		public string Description
		{
			get {return m_description;}     
			set 
			{
				// Null is normalized to "", so the getter never returns null once the property has
				// been set.
				if (value == null) {m_description = "";}
				else  m_description = value;
			}            
		}

		/// <summary>
		/// Loginmode des Anwenders
		/// </summary>
		public int LoginMode
		{
			get{return m_loginMode;}
			set { m_loginMode = value; }
		}

        public bool InternalUser
        {
            get { return m_internalUser; }
            set { m_internalUser = value; }
        }

        public bool AllowDelete
        {
            get { return m_allowDelete;}
            set { m_allowDelete = value; }
        }

        /// <summary>
        /// Flag ob der Benutzer ein Webbenutzer ist
        /// </summary>
        public bool IsWebUser
        {
            get { return m_isWebUser; }
            set { m_isWebUser= value;}
        }

        /// <summary>
        /// Flag ob der Benutzer ein Administrator ist
        /// </summary>
        public bool IsAdmin
        {
            get { return m_isAdmin; }
            set { m_isAdmin = value; }
        }

        /// <summary>
        /// Flag ob der Benutzer ein Benutzer aus dem Callcenter ist
        /// </summary>
        public bool IsCallCenterUser
        {
            get { return m_isCallCenterUser; }
            set { m_isCallCenterUser = value; }
        }

        /// <summary>
        /// Die Administratorrolle 
        /// </summary>
        public ATAdminRoleEnum AdminRole
        {
            get { return m_adminRole; }
            set { m_adminRole = value; }
        }


        /// <summary>
        /// Der Privatcontainer des Benutzers.
        /// </summary>
        public ATGuid PrivateContainer
        {
            set { m_privateContainer = value; }
            get { return m_privateContainer; }
        }

        /// <summary>
        /// Der Publiccontainer des Benutzers.
        /// </summary>
        public ATGuid PublicContainer
        {
            set { m_publicContainer = value; }
            get { return m_publicContainer; }
        }

        /// <summary>
        /// Der Dynamische Ordner
        /// </summary>
        public ATGuid OwnSettings
        {
            set { m_ownSettings = value; }
            get { return m_ownSettings; }
        }

        /// <summary>
        /// Benutzer hat ein Photo.
        /// </summary>
        public bool HasPhoto
        {
            set { m_hasPhoto = value; }
            get { return m_hasPhoto; }
        }

		/// <summary>
		/// SecurityMode.
		/// </summary>
		public ATUserSecurityMode SecurityMode
		{
			get{return m_securityMode;}
			set{m_securityMode = value;}
		}

        /// <summary>
        /// Account Name.
        /// </summary>
        public string AccountName
        {
            get { return m_accountName; }
            // Null is stored as "", so the getter never returns null after a set.
            set { m_accountName = value == null ? "" : value; }
        }

        /// <summary>
        /// Default-XMPPAddress.
        /// </summary>
        public string XmppAddress
        {
            get { return m_xmppAddress; }
            set { m_xmppAddress = value == null ? "" : value; }
        }

        /// <summary>
        /// Default-XMPPAccount.
        /// </summary>
        public string XmppAccount
        {
            get { return m_xmppAccount; }
            set { m_xmppAccount = value == null ? "" : value; }
        }

        /// <summary>
        /// Next login password.
        /// </summary>
        public string Password
        {
            get { return m_password; }
            set 
            {
                if (value == null)
                    m_password = "";
                else
                    m_password = value;
            }
        }
        /// <summary>
		/// Name in DIN A. Die Namenskomponenten jeweils im Format
		/// zuerst Vorname danach Nachname
		/// ohne Trennszeichen
		/// </summary>
		public string ObjectName
		{
			get {return m_name;}
			set 
			{
				// The stored name keeps null out. The constructors and CopyFrom, however, may
				// still store a null taken from their source.
				if (value == null) {m_name = "";}
				else  m_name = value;
			}                         
		}

		/// <summary>
		/// Set or get the WindowsSid property of the user.
		/// The WindowsSid is used by AtlasCenter to authenticate a certain user
		/// by means of logging in through the windows accounts.
		/// </summary>
		public string WindowsSid
		{
			get {return m_windowsSid;}
			set 
			{
				if (value == null) {m_windowsSid = "";}
				else  m_windowsSid = value;
			}                         
		}

		/// <summary>
		/// get readable DN
		/// </summary>
		public string ReadableDN
		{
			get 
			{
				// The stored short DN is converted on every read. Any exception from the
				// conversion yields String.Empty, so callers cannot tell a failure from an empty
				// DN.
				try
				{
					string readableDN = String.Empty;
					ATDirectoryServices.GetHumanReadableDN(m_readableDN, ref readableDN);
					return readableDN;
				}
				catch //compatibility
				{
					return String.Empty;
				}
			}
		}
        /// <summary>
		/// get the Directory distinguished name
		/// </summary>
		public string DN
		{
			// The DN is read-only here. It is set only by the constructors and CopyFrom.
			get {return m_DN;}
		}
		
		/// <summary>
		/// Der Vorname.
		/// </summary>
		public string FirstName
		{
			get {return m_firstName;}     
			set 
			{
				if (value == null) {m_firstName = "";}
				else  m_firstName = value;
			}            
		}

		/// <summary>
		/// Der Nachname.
		/// </summary>
		public string LastName
		{
			get {return m_lastName;}
			set 
			{
				if (value == null) {m_lastName = "";}
				else  m_lastName = value;
			}
		}

		/// <summary>
		/// Sprachenkürzel, für die Tz.
		/// </summary>
		public string Language
		{
			get {return m_language;}
			set 
            {
                // Unlike the other string setters, whitespace-only input is also normalized to
                // empty, so " " is stored as "".
                if (string.IsNullOrWhiteSpace(value))
                {
                    m_language = string.Empty;
                    return;
                }
                m_language = value;
            }
		}

		/// <summary>
		/// get or set the phone number
		/// </summary>
		public string TelephoneNumber
		{
			get {return m_telephoneNumber;}
			set 
			{
				if (value == null) {m_telephoneNumber = "";}
				else  m_telephoneNumber = value;
			}
		}               

		/// <summary>
		/// get or set the phone number
		/// </summary>
		public string MobileTelephoneNumber
		{
			get {return m_mobileTelephoneNumber;}
			set 
			{
				if (value == null) {m_mobileTelephoneNumber = "";}
				else  m_mobileTelephoneNumber = value;
			}
		}        

		/// <summary>
		/// get or set the phone number
		/// </summary>
		public string HomeOfficeNumber
		{
			get {return m_homeOfficeNumber;}
			set 
			{
				if (value == null) {m_homeOfficeNumber = "";}
				else  m_homeOfficeNumber = value;
			}
		}

		/// <summary>
		/// get or set the phone number
		/// </summary>
		public string HomePhoneNumber
		{
			get {return m_homePhoneNumber;}
			set 
			{
				if (value == null) {m_homePhoneNumber = "";}
				else  m_homePhoneNumber = value;
			}
		}	
		
		/// <summary>
		/// get or set position
		/// </summary>
		public string Position
		{
			get {return m_position;}
			set 
			{
				if (value == null) {m_position = "";}
				else  m_position = value;
			}
		}
		
		/// <summary>
		/// get or set title
		/// </summary>
		public string Title
		{
			get {return m_title;}
			set 
			{
				if (value == null) {m_title = "";}
				else  m_title = value;
			}
		}
		
		/// <summary>
		/// get or set salutation
		/// </summary>
		public string Salutation
		{
			get {return m_salutation;}
			set 
			{
				if (value == null) {m_salutation = "";}
				else  m_salutation = value;
			}
		}
				
		/// <summary>
		/// get or set the fax number
		/// </summary>
		public string FaxNumber
		{
			get {return m_faxNumber;}
			set 
			{
				if (value == null) {m_faxNumber = "";}
				else  m_faxNumber = value;
			}
		}			

		/// <summary>
		/// get or set email address
		/// </summary>
		public string Email
		{
			get {return m_eMail;}
			set 
			{
				if (value == null) {m_eMail = "";}
				else  m_eMail = value;
			}
		}    

		/// <summary>
		/// get or set department
		/// </summary>
		public string Department
		{
			get {return m_department;}
			set 
			{
				if (value == null) {m_department = "";}
				else  m_department = value;
			}
		}    
		
		/// <summary>
		/// get or set the company the user works for
		/// </summary>
		public string Company
		{
			get {return m_company;}
			set 
			{
				if (value == null) {m_company = "";}
				else  m_company = value;
			}
		}    

		/// <summary>
		/// get or set the street
		/// </summary>
		public string Street
		{
			get {return m_street;}
			set 
			{
				if (value == null) {m_street = "";}
				else  m_street = value;
			}
		}    

		/// <summary>
		/// get or set the postalCode
		/// </summary>
		public string PostalCode
		{
			get {return m_postalCode;}
			set 
			{
				if (value == null) {m_postalCode = "";}
				else  m_postalCode = value;
			}
		}    


		/// <summary>
		/// get or set city
		/// </summary>
		public string City
		{
			get {return m_city;}
			set 
			{
				if (value == null) {m_city = "";}
				else  m_city = value;
			}
		}    

		/// <summary>
		/// get or set country
		/// </summary>
		public string Country
		{
			get {return m_country;}
			set 
			{
				if (value == null) {m_country = "";}
				else  m_country = value;
			}
		}    
		
		public string UserDefined1
		{
			get {return m_userDefined1;}
			set 
			{
				if (value == null) {m_userDefined1 = "";}
				else  m_userDefined1 = value;
			}
		}    

		public string UserDefined2
		{
			get {return m_userDefined2;}
			set 
			{
				if (value == null) {m_userDefined2 = "";}
				else  m_userDefined2 = value;
			}
		}    
		
		public string UserDefined3
		{
			get {return m_userDefined3;}
			set 
			{
				if (value == null) {m_userDefined3 = "";}
				else  m_userDefined3 = value;
			}
		}    

		public string UserDefined4
		{
			get {return m_userDefined4;}
			set 
			{
				if (value == null) {m_userDefined4 = "";}
				else  m_userDefined4 = value;
			}
		}    

		/// <summary>
		/// Versionsstring des Desktop-Clients
		/// </summary>
		public string DesktopClientDisplayVersion
		{
			get {return m_desktopClientDisplayVersion;}
			set 
			{
				if (value == null) {m_desktopClientDisplayVersion = "";}
				else  m_desktopClientDisplayVersion = value;
			}
		}    

		/// <summary>
		/// Versionsstring des Mobile-Clients
		/// </summary>
		public string MobileClientDisplayVersion
		{
			get {return m_mobileClientDisplayVersion;}
			set 
			{
				if (value == null) {m_mobileClientDisplayVersion = "";}
				else  m_mobileClientDisplayVersion = value;
			}
		}

		/// <summary>
		/// Versionsstring des Mac-Clients
		/// </summary>
		public string MacClientDisplayVersion
		{
			get {return m_macClientDisplayVersion;}
			set 
			{
				if (value == null) {m_macClientDisplayVersion = "";}
				else  m_macClientDisplayVersion = value;
			}
		}

		/// <summary>
		/// Datum des letzten Logins
		/// </summary>
		public string LastLoginDate
		{
			get {return m_lastLoginDate;}
			set 
			{
				if (value == null) 
				{
					m_lastLoginDate = "";
				}   
				else  
				{
					m_lastLoginDate = value;
				}
			}
		}

        /// <summary>
        /// Privilegienbits für ein bestimmtes Feature
        /// </summary>
        public ATPrivilegeBits PrivilegeBits
        {
            get 
            {
                lock (this)
                {
                    return m_privilegeBits;
                }
            }
            set
            {
                lock (this)
                {
                    // A null assignment keeps the existing instance and calls Remove on it instead
                    // of replacing it. Anyone holding the old reference sees that change.
                    if (value == null)
                    {
                        m_privilegeBits.Remove();
                    }
                    else
                    {
                        m_privilegeBits = value;
                    }
                    // The return only leaves the lock block. The setter has nothing after it.
                    return;
                }
            }
        }

		/// <summary>
		/// ListOtherSystemIds.
		/// </summary>
		public ATSearchListString ListOtherSystemIds
		{
			get 
            {
                lock (this)
                {
                    return m_listSystemIds;
                }
            }
			set
			{
				lock (this)
				{
					// The cast to object forces a reference null check, bypassing any == operator
					// overloaded by ATSearchListString.
					if ((object)value == null)
					{
						// A null assignment clears the current list in place instead of storing
						// null. This throws if the field is still null, as it is after
						// enumeration.
						m_listSystemIds.Clear();
					}
					else
					{
						m_listSystemIds = value;
					}
					return;
				}
			}
		}

        /// <summary>
        /// Get or set interlock property.
        /// </summary>
        public bool Interlock
        {
            get { return m_interlock; }
            set { m_interlock = value; }
        }

		/// <summary>
		/// Get or set the AuthUserLocked flag.
		/// </summary>
		public bool AuthUserLocked
		{
			get { return m_authUserLocked; }
			set { m_authUserLocked = value; }
		}

		/// <summary>
		/// Get or set the AuthUserUnlockDateTime.
		/// </summary>
		public DateTime AuthUserUnlockDateTime
		{
			get { return m_authUserUnlockDateTime; }
			set { m_authUserUnlockDateTime = value; }
		}

		/// <summary>
		/// Vertriebskanal.
		/// </summary>
		public ATUserRelationshipRoleEnum RelationshipRole
		{
			get { return m_relationshipRole; }
			set { m_relationshipRole = value; }
		}

		/// <summary>
		/// get or set interlock description.
		/// </summary>
		public string InterlockDescr
		{
			get {return m_interlockDescr;}     
			set 
			{
                if (value == null) { m_interlockDescr = ""; }
                else m_interlockDescr = value;
			}            
		}

		/// <summary>
		/// Get or set the RoomNumber.
		/// </summary>
		public string RoomNumber
		{
			get{return m_roomNumber;}
			set 
			{
				if (value == null) {m_roomNumber = "";}
				else  m_roomNumber = value;
			}
		}

		/// <summary>
		/// Get or set the SortPrefix.
		/// </summary>
		public string SortPrefix
		{
			get{return m_sortPrefix;}
			set 
			{
				if (value == null) {m_sortPrefix = "";}
				else  m_sortPrefix = value;
			}
		}

		/// <summary>
		/// Get or set the ProviderInfo.
		/// </summary>
		public string ProviderInfo
		{
			get{return m_providerInfo;}
			set 
			{
				if (value == null) {m_providerInfo = "";}
				else  m_providerInfo = value;
			}
		}

        /// <summary>
        /// get/set modification time stamp.
        /// </summary>
        public DateTime ModifyTimeStamp
        {
            get { return m_modifyTimeStamp; }
            set { m_modifyTimeStamp = value; }
        }

        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // Deserialized timestamps are marked as UTC without being converted. The stored ticks
            // are taken to already be UTC.
            m_modifyTimeStamp = DateTime.SpecifyKind(m_modifyTimeStamp, DateTimeKind.Utc);
        }

        #region Implementierung IATConfigObject
        /// <summary>
        /// Daten in den clientseitigen Master-Datensatz hinein kopieren
        /// </summary>
        /// <param name="aConfiguration">Datensatz</param>
        /// <param name="aUserLanguage">Benutzerspezfische Sprache</param>
        /// <param name="aUserPhoto">Benutzerfoto</param>
        /// <exception cref="ArgumentNullException">aConfiguration is null.</exception>
        public void CopyToClientConfigMasterData(Dictionary<string, string> aConfiguration, string aUserLanguage, byte[] aUserPhoto)
        {
            // Only the dictionary is checked. A null ObjectGuid throws a NullReferenceException on
            // the next line.
            if (aConfiguration == null)
            {
                throw new ArgumentNullException("aConfiguration");
            }
            //Guid
            aConfiguration["md/Guid"] = ObjectGuid.ToString();
            //Vorname, Nachname
            aConfiguration["md/FirstName"] = FirstName;
            aConfiguration["md/LastName"] = LastName;
            //für die Anmeldung
            aConfiguration["md/AccountName"] = AccountName;
            aConfiguration["md/XmppAddress"] = XmppAddress;
            aConfiguration["md/XmppAccount"] = XmppAccount;
            aConfiguration["md/WindowsSid"] = WindowsSid;
            //Signatur
            aConfiguration["md/TelephoneNumber"] = TelephoneNumber;
            aConfiguration["md/MobileTelephoneNumber"] = MobileTelephoneNumber;
            aConfiguration["md/HomeOfficeNumber"] = HomeOfficeNumber;
            aConfiguration["md/HomePhoneNumber"] = HomePhoneNumber;
            aConfiguration["md/FaxNumber"] = FaxNumber;
            aConfiguration["md/Email"] = Email;
            //Eine Contactzeile HR
            aConfiguration["md/Department"] = Department;
            aConfiguration["md/Company"] = Company;
            aConfiguration["md/Street"] = Street;
            aConfiguration["md/PostalCode"] = PostalCode;
            aConfiguration["md/City"] = City;
            aConfiguration["md/Country"] = Country;
            aConfiguration["md/Salutation"] = Salutation;
            aConfiguration["md/Title"] = Title;
            aConfiguration["md/Position"] = Position;
            aConfiguration["md/RoomNumber"] = RoomNumber;
            //weitere Informationen
            aConfiguration["md/HasPhoto"] = HasPhoto.ToString();
            //sicherheitstechnische Informationen
            aConfiguration["md/LoginMode"] = LoginMode.ToString();
            // Enums are stored as their integer value, so the keys stay stable if enum member
            // names change. For example, a value with underlying 2 is written as "2".
            aConfiguration["md/SecurityMode"] = ((int)SecurityMode).ToString();
            aConfiguration["md/RelationshipRole"] = ((int)RelationshipRole).ToString();
            // User defined properties 
            aConfiguration["md/UserDefined1"] = UserDefined1;
            aConfiguration["md/UserDefined2"] = UserDefined2;
            aConfiguration["md/UserDefined3"] = UserDefined3;
            aConfiguration["md/UserDefined4"] = UserDefined4;
            //aus AtScopeUser
            aConfiguration["md/Language"] = aUserLanguage;
            //Photo
            aConfiguration["md/Photo"] = ATPhotoHelper.ConvertToBase64(aUserPhoto);
        }

        /// <summary>
        /// Ermitten ob sich die im Cache befindliche Konfiguration und das übergebene Benutzerobjekt unterscheiden
        /// </summary>
        /// <param name="aUserUpdate">Benutzerobjekt</param>
        /// <returns>True wenn sich die Konfoguration unterscheidet</returns>
        public bool ClientConfigMasterDataChanged(ATUserSerial aUserUpdate)
        {
            // Any exception during the comparison counts as "changed", so the caller requests a
            // fresh configuration rather than keeping a stale one. A null aUserUpdate therefore
            // yields true instead of throwing.
            try
            {
                // String comparisons use value equality. Because the setters map null to "", null
                // and "" compare equal once set through the properties, but a field left null by
                // construction differs from "".
                if (FirstName != aUserUpdate.FirstName) return true;
                if (LastName != aUserUpdate.LastName) return true;
                if (AccountName != aUserUpdate.AccountName) return true;
                if (XmppAddress != aUserUpdate.XmppAddress) return true;
                if (WindowsSid != aUserUpdate.WindowsSid) return true;
                if (HasPhoto != aUserUpdate.HasPhoto) return true;
                if (LoginMode != aUserUpdate.LoginMode) return true;
                if (SecurityMode != aUserUpdate.SecurityMode) return true;
                if (RelationshipRole != aUserUpdate.RelationshipRole) return true;
                //
                if (TelephoneNumber != aUserUpdate.TelephoneNumber) return true;
                if (MobileTelephoneNumber != aUserUpdate.MobileTelephoneNumber) return true;
                if (HomeOfficeNumber != aUserUpdate.HomeOfficeNumber) return true;
                if (HomePhoneNumber != aUserUpdate.HomePhoneNumber) return true;
                if (FaxNumber != aUserUpdate.FaxNumber) return true;
                if (Email != aUserUpdate.Email) return true;
                if (Department != aUserUpdate.Department) return true;
                if (Company != aUserUpdate.Company) return true;
                if (Street != aUserUpdate.Street) return true;
                if (PostalCode != aUserUpdate.PostalCode) return true;
                if (City != aUserUpdate.City) return true;
                if (Country != aUserUpdate.Country) return true;
                if (XmppAccount != aUserUpdate.XmppAccount) return true;
                if (Salutation != aUserUpdate.Salutation) return true;
                if (Title != aUserUpdate.Title) return true;
                if (Position != aUserUpdate.Position) return true;
                if (RoomNumber != aUserUpdate.RoomNumber) return true;
                //
                if (UserDefined1 != aUserUpdate.UserDefined1) return true;
                if (UserDefined2 != aUserUpdate.UserDefined2) return true;
                if (UserDefined3 != aUserUpdate.UserDefined3) return true;
                if (UserDefined4 != aUserUpdate.UserDefined4) return true;
                //
                if (ObjectGuid != aUserUpdate.ObjectGuid) return true;

                // Language is written by CopyToClientConfigMasterData from its parameter, not from
                // this object, so it is not compared here.
                return false;
            }
            catch
            {
                //Sicherheitshalber, im schlimmsten Falle muss neue Konfiguration angefordert werden 
                return true;
            }
        }
        #endregion
    }//End of class ATUserSerial
}
