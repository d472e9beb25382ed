/*
 * Collects the string keys under which user, group, settings, team and resource container data are
 * stored, plus two event argument types for user changes. ATUserServices only holds things: its
 * nested classes carry constants and filter enums, and most of them have private constructors so
 * they cannot be created. The only logic is the HasAnyFlag bit test and GetChangedValue, which
 * reads typed old and new values from the change data passed with a master data event.
 */
using System.Collections.Generic;

namespace CALBEREL.Atlas.User
{
	public static class ATUserServices
	{
		/// <summary>
		/// Most keys carry a calberelAtlas_user_ or calberelAtlas_group_ prefix. Values such as sn,
		/// givenName, l, co, mail and member are standard LDAP and Active Directory attribute
		/// names.
		/// </summary>
		public const string PropertyNameCalberelInternalUser = "calberelAtlas_user_internalUser";
		public const string PropertyNameCalberelAllowDelete = "calberelAtlas_user_allowDelete";
		public const string PropertyNameCalberelAtlasLoginMode = "calberelAtlas_user_loginMode";
		public const string PropertyNameCalberelAtlasSecurityMode = "calberelAtlas_user_securityMode";
		public const string PropertyNameCalberelAtlasAccountName = "calberelAtlas_user_accountName";
		public const string PropertyNameCalberelAtlasPassword = "calberelAtlas_user_password";
		public const string PropertyNameCalberelAtlasPasswordComplexity = "calberelAtlas_user_passwordComplexity";
		public const string PropertyNameCalberelAtlasInterlock = "calberelAtlas_user_interlock";
		public const string PropertyNameCalberelAtlasInterlockDescription = "calberelAtlas_user_interlockDescription";
		public const string PropertyNameCalberelAtlasLastLoginDate = "calberelAtlas_user_lastLoginDate";
		public const string PropertyNameCalberelAtlasGroupType = "calberelAtlas_group_groupType";
		public const string PropertyNameCalberelAtlasGroupName = "calberelAtlas_group_name";
		public const string PropertyNameCalberelAtlasVirtualGroup = "calberelAtlas_group_virtualGroup";
		public const string PropertyNameCalberelAtlasInternalGroup = "calberelAtlas_group_internalGroup";
		public const string PropertyNameCalberelAtlasAllowDelete = "calberelAtlas_group_calberelAtlasAllowDelete";
		public const string PropertyNameCalberelAtlasGroupPrivilege = "calberelAtlas_group_calberelAtlasPrivilege";
		/// <summary>
		/// Maps to the standard objectSid directory attribute rather than a calberelAtlas_ prefixed
		/// key.
		/// </summary>
		public const string PropertyNameCalberelAtlasWindowsSID = "objectSid";
		public const string PropertyNameCalberelAtlasSystemIds = "calberelAtlas_user_systemIds";
		public const string PropertyNameCalberelAtlasPrivilege = "calberelAtlas_user_privilege";
		public const string PropertyNameRoomNumber = "physicalDeliveryOfficeName";
		public const string PropertyNameLastName = "sn";
		public const string PropertyNameFirstName = "givenName";
		public const string PropertyNameTelephoneNumber = "telephoneNumber";
		public const string PropertyNameSyncTelephoneNumberWithCTI = "syncTelephoneNumberWithCTI";
		public const string PropertyNameMobileTelephoneNumber = "mobile";
		public const string PropertyNameHomeOffice = "homeOffice";
		public const string PropertyNameHomePhone = "homePhone";
		public const string PropertyNameFaxNumber = "facsimileTelephoneNumber";
		public const string PropertyNameMail = "mail";
		public const string PropertyNameDepartment = "department";
		public const string PropertyNameCompany = "company";
		public const string PropertyNameCountry = "co";
		public const string PropertyNameTitle = "title";
		public const string PropertyNameCity = "l";
		public const string PropertyNamePostalCode = "postalCode";
		public const string PropertyNamePostalStreetAddress = "streetAddress";
		public const string PropertyNameSalutation = "calberelAtlas_user_salutation";
		public const string PropertyNamePosition = "calberelAtlas_user_position";
		public const string PropertyNameUserDefined1 = "calberelAtlas_user_userDefined1";
		public const string PropertyNameUserDefined2 = "calberelAtlas_user_userDefined2";
		public const string PropertyNameUserDefined3 = "calberelAtlas_user_userDefined3";
		public const string PropertyNameUserDefined4 = "calberelAtlas_user_userDefined4";
		public const string PropertyNameDesktopClientDisplayVersion = "calberelAtlas_user_desktopClientDisplayVersion";
		public const string PropertyNameMobileClientDisplayVersion = "calberelAtlas_user_mobileClientDisplayVersion";
		public const string PropertyNameMacClientDisplayVersion = "calberelAtlas_user_macClientDisplayVersion";
		public const string PropertyNameCalberelPublicContainer = "calberelAtlas_user_publicContainerGuid";
		public const string PropertyNameCALBERELOwnSettings = "calberelAtlas_user_ownSettingsGuid";
		public const string PropertyNameCalberelPrivatContainer = "calberelAtlas_user_privateContainerGuid";
		public const string PropertyNameMember = "member";
		public const string PropertyNameMemberGuids = "calberelAtlas_group_memberGuids";
		public const string PropertyNameCalberelIsAdmin = "calberelAtlas_user_isAdmin";
		public const string PropertyNameCalberelAdminRole = "calberelAtlas_user_adminRole";
		public const string PropertyNameCalberelAtlasLicenseTimestamp = "calberelAtlas_user_licenseTimestamp";
		public const string PropertyNameCalberelLanguage = "calberelAtlas_user_language";
		public const string PropertyNameRoleHolderBlockedPerson = "calberelAtlas_user_roleHolderBlockedPerson";
		public const string PropertyNameRoleHolderUnknownPerson = "calberelAtlas_user_roleHolderUnknownPerson";
		public const string PropertyNameRoleHolderExternalPerson = "calberelAtlas_user_roleHolderExternalPerson";
		public const string PropertyNameRoleHolderCoworker = "calberelAtlas_user_roleHolderCoworker";
		public const string PropertyNameRoleHolderTeamMember = "calberelAtlas_user_roleHolderTeamMember";
		public const string PropertyNameRoleHolderAssistant = "calberelAtlas_user_roleHolderAssistant";
		public const string PropertyNameRoleHolderFriend = "calberelAtlas_user_roleHolderFriend";
		public const string PropertyNameRelationshipRole = "calberelAtlas_user_relationshipRole";
		public const string PropertyNameSortPrefix = "calberelAtlas_user_sortPrefix";
		public const string PropertyNameProviderInfo = "calberelAtlas_user_providerInfo";
		public const string PropertyNameCalberelUserKey = "calberelAtlas_user_userKey";

		/// <summary>
		/// This can be an extension method because ATUserServices is a top-level non-generic static
		/// class. It returns true when the two values share at least one set bit: 0b0101 with
		/// 0b0110 gives 0b0100, so true. Passing zero as a_flags always gives false.
		/// </summary>
		public static bool HasAnyFlag(this ATUserIncludeFlag a_this, ATUserIncludeFlag a_flags)
		{
			return (a_this & a_flags) != 0;
		}

		/// <summary>
		/// Benutzer
		/// </summary>
		public class User
		{
			/// <summary>
			/// Holds an object class name and a type label. With the private constructor below,
			/// User serves only as a container for these constants and Filter.
			/// </summary>
			public const string ClassName   = "user";
			public const string ObjectType  = "ATUserServices.User";

			private User() { }

			/// <summary>
			/// None is 0, so a default Filter value is None.
			/// </summary>
			public enum Filter
			{
				None,
				AccountName,
				FirstName,
				Fax,
				Email,
				Phone,
				MobileNumber
			}
		}

		public class ResourceContainer
		{
			/// <summary>
			/// Only a class name constant; the private constructor stops instances.
			/// </summary>
			public const string ClassName = "calberelAtlas_UsrResourceContainer";

			private ResourceContainer() { }
		}

		/// <summary>
		/// Systemwerte
		/// </summary>
		public class Settings
		{
			/// <summary>
			/// calberelAtlasUsrSettings
			/// </summary>
			public const string ClassName = "calberelAtlasUsrSettings";

			/// <summary>
			/// Each property name here is the class name followed by an underscore and the setting.
			/// </summary>
			public const string PropertyNameCreateUserByFirstLogin = "calberelAtlasUsrSettings_CreateUserByFirstLogin";

			public const string PropertyNameAskWinLoginInformation = "calberelAtlasUsrSettings_AskForWinLoginInformation";

			public const string PropertyNameAskXServerLoginInformation = "calberelAtlasUsrSettings_AskForXServerLoginInformation";

			public const string PropertyNameUserSecurityMode = "calberelAtlasUsrSettings_UserSecurityMode";

			public const string PropertyNameDefaultValuePasswort = "calberelAtlasUsrSettings_DefaultValuePasswort";

			public const string PropertyNameDefaultValueLineAssignmentMode = "calberelAtlasUsrSettings_DefaultValueLineAssignmentMode";

			public const string PropertyNameAnonymousAccess = "calberelAtlasUsrSettings_AnonymousAccess";

			public const string PropertyNameSyncADProxyAddresses = "calberelAtlasUsrSettings_SyncADProxyAddresses";

			public const string PropertyNameSyncADProxyAddressesSID = "calberelAtlasUsrSettings_SyncADProxyAddressesSID";

			public const string PropertyNameSyncADProxyAddressesDomainList = "calberelAtlasUsrSettings_SyncADProxyAddressesDomainList";

			private Settings() { }
		}

		/// <summary>
		/// Unlike its neighbours, OwnSettings declares no constructor, so it gets C#'s implicit
		/// public parameterless constructor.
		/// </summary>
		public class OwnSettings
		{
			/// <summary>
			/// calberelAtlasUsrOwnSettings
			/// </summary>
			public const string ClassName = "calberelAtlasUsrOwnSettings";

			/// <summary>
			/// Pairs the object class name with a table name. The property names again use the
			/// class name plus an underscore.
			/// </summary>
			public const string TableName = "t_userOwnSettings";

			public const string PropertyNamePhoto = "calberelAtlasUsrOwnSettings_Photo";

			public const string PropertyNameClientData = "calberelAtlasUsrOwnSettings_ClientData";
		}

		/// <summary>
		/// Gruppe
		/// </summary>
		public class Group
		{
			public const string ClassName  = "group";
			public const string ObjectType = "ATUserServices.Group";

			private Group() { }

			/// <summary>
			/// None is 0 and the default; GroupName is 1.
			/// </summary>
			public enum Filter
			{
				None,
				GroupName
			}
		}

		/// <summary>
		/// Declared static, so it needs no private constructor to block instances.
		/// </summary>
		public static class Team
		{
			public const string ClassName = "calberelAtlasTeam";

			public const string TableName = "t_team";

			public const string PropertyNameName = "calberelAtlasTeam_name";

			public const string PropertyNameCategory = "calberelAtlasTeam_category";

			/// <summary>
			/// There are two security group slots and two role holder slots, numbered 1 and 2.
			/// </summary>
			public const string PropertyNameSecGroup1 = "calberelAtlasTeam_secGroup1";

			public const string PropertyNameSecGroup2 = "calberelAtlasTeam_secGroup2";

			public const string PropertyNameRoleHolder1 = "calberelAtlasTeam_roleHolder1";

			public const string PropertyNameRoleHolder2 = "calberelAtlasTeam_roleHolder2";

			public static class Categories
			{
				public const string Unknown   = "";
				public const string AdminTeam = "AdminTeam";
				public const string UserTeam  = "UserTeam";
			}
		}
	}

	/// <summary>
	/// Immutable from outside: all three values are set once in the constructor and have private
	/// setters.
	/// </summary>
	public class ATOnUserTemplateChangedEventArgs : System.EventArgs
	{
		public ATOnUserTemplateChangedEventArgs(ATGuid a_configGroup, ATGuid a_user, EnAction a_action)
		{
			ConfigGroup = a_configGroup;
			User        = a_user;
			Action      = a_action;
		}

		public ATGuid User        { get; private set; }
		public ATGuid ConfigGroup { get; private set; }

		public EnAction Action { get; private set; }

		/// <summary>
		/// None is 0, the value an EnAction field holds if it is never set.
		/// </summary>
		public enum EnAction
		{
			None,
			Created,
			Moved,
			Deleted,
			Locked,
			Unlocked
		}
	}

	public class ATOnUserMasterdataChangedEventArgs : System.EventArgs
	{
		/// <summary>
		/// Keeps a_data as given rather than copying it, so later changes by the caller show
		/// through GetChangedValue.
		/// </summary>
		public ATOnUserMasterdataChangedEventArgs(ATGuid a_configGroup, ATGuid a_user, EnChanged a_changed, Dictionary<EnChanged, System.Tuple<object, object>> a_data)
		{
			ConfigGroup = a_configGroup;
			User        = a_user;
			Changed     = a_changed;
			m_data      = a_data;
		}

		public ATGuid User        { get; private set; }
		public ATGuid ConfigGroup { get; private set; }

		public EnChanged Changed { get; private set; }

		/// <summary>
		/// Each member is one distinct bit, so members can be combined: MobileNumber | Email is 2 |
		/// 16 = 18, and Changed may hold such a combination.
		/// </summary>
		[System.Flags]
		public enum EnChanged
		{
			None                    = 0,
			OfficeNumber            = 1 << 0,
			MobileNumber            = 1 << 1,
			HomeOfficeNumber        = 1 << 2,
			PrivateNumber           = 1 << 3,
			Email                   = 1 << 4,
		}

		/// <summary>
		/// Looks up a_changed as an exact dictionary key. A combined value like MobileNumber |
		/// Email finds only an entry stored under 18, not the separate MobileNumber and Email
		/// entries, so pass a single flag to read one field.
		/// </summary>
		public bool GetChangedValue(EnChanged a_changed, out string a_old, out string a_new)
		{
			// The outputs are set first so they are defined and empty on every false return.
			a_old = string.Empty;
			a_new = string.Empty;

			if(m_data.TryGetValue(a_changed, out System.Tuple<object, object> valueChanged)==false)
				return false;

			// A null on either side, or a non-string such as a boxed number, makes this return
			// false with empty outputs.
			if((valueChanged.Item1 is string) ==false || (valueChanged.Item2 is string) == false)
				return false;

			// Example: an entry holding ("old", "new") returns true with a_old "old" and a_new
			// "new".
			a_old = (string)valueChanged.Item1;
			a_new = (string)valueChanged.Item2;
			return true;
		}

		private readonly Dictionary<EnChanged, System.Tuple<object, object>> m_data;
	}
}
