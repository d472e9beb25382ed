using System;
using System.Collections;
using System.Collections.Generic;
using CALBEREL.Atlas.Container;
using CALBEREL.Atlas.Security;
using CALBEREL.Atlas.EfDataModel;
using CALBEREL.Atlas.Log;
using CALBEREL.Atlas.Telephony;
using Microsoft.Extensions.Logging;
using System.Linq;

namespace CALBEREL.Atlas.User
{
    /// <summary>
    /// Interface of the Manager class.
    /// </summary>
    public interface IATUserManager : IATAdministratorManager, IATBranchManager, IATUserRelationshipManager, IATBranchRelationshipManager, IATUserPhotoManager, IATUserClientDataManager, IATWebUserManager, IATFederationExtUserManager, IATCallCenterUserManager
    {
        /// <summary>
        /// Handlers stay attached until removed, so a subscriber stays reachable for as long as it
        /// is subscribed.
        /// </summary>
        event EventHandler<ATOnUserTemplateChangedEventArgs> OnUserTemplateChanged;
        event EventHandler<ATOnUserMasterdataChangedEventArgs> OnUserMasterdataChanged;

        // ------------
        ATGuid[] UserOrAdminGetAll();
        /// <summary>
        /// Only normal users match by default. Pass a wider ATUserIncludeFlag to also match other
        /// user kinds.
        /// </summary>
        bool UserOrAdminExists(ATGuid a_userGuid, out ATGuid a_userParentGuid, out string a_userDn, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.NormalUser);
        bool UserExistsExceptAdmin(ATGuid a_userGuid, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.NormalUser);
        /// <summary>
        /// Include and exclude are separate flag sets. Soft-deleted web users are opted into
        /// through a_bSoftDeletedWebUser, which defaults to false.
        /// </summary>
        bool UserExists(ATGuid a_userGuid, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.NormalUser, bool a_bSoftDeletedWebUser = false, ATUserIncludeFlag a_userExcludeFlag = ATUserIncludeFlag.Empty);
        /// <summary>
        /// Both kinds are reported in one call through two out flags instead of a return value, so
        /// read both.
        /// </summary>
        void UserOrGuestExists(ATGuid a_userGuid, out bool a_isXPhoneUser, out bool a_isGuest);
        bool GuestExists(ATGuid a_userGuid);
        /// <summary>
        /// This overload and the next differ only in the type of the second out argument. The
        /// declared type of the variable passed picks the overload.
        /// </summary>
        bool UserExists(ATGuid a_userGuid, out ATGuid a_branchGuid, out ATConfigGroup a_configGroup, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.NormalUser);
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Returns the information the current license valid from date time of the queried user.
        /// </summary>
        /// <param name="a_userGuid">The system global id of the queried user. Type "ManagerGuid" references the branch
        /// information "license current until" to this reference date (ISO, DIN 5008).</param>
        /// <param name="a_branchGuid">The output parameter "BranchGuid" is the internal system global id of the branch object the user is assigned to.</param>
        /// <param name="a_licenseTimestamp">The output parameter "LicenseTimestamp" contains the string of the licence current until, converted into current date/time format of the interface.</param>
        /// <returns>The return value is a boolean "true" if the user exists and no communication error occurred. Otherwise the return value is "false".</returns>
        bool UserExists(ATGuid a_userGuid, out ATGuid a_branchGuid, out string a_licenseTimestamp, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.NormalUser);
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Retrieves the complete information of a known user.
        /// </summary>
        /// <param name="a_userGuid">The system global id of a known user object whose information shall be retrieved.</param>
        /// <returns>The return value is the user serial containing all information about the queried user.</returns>
        ATUserSerial UserGet(ATGuid a_userGuid, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.NormalUser, bool a_bSoftDeletedWebUser = false, ATUserIncludeFlag a_userExcludeFlag = ATUserIncludeFlag.Empty);
        bool UserHasPhoto(ATGuid a_userGuid, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.NormalUser);
        /// <summary>
        /// Unlike the existence checks above, the name getters default to AllUsers and include
        /// soft-deleted web users, so names still resolve for guests and removed web users.
        /// </summary>
        string UserGetDisplayName(ATGuid a_userGuid, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.AllUsers, bool a_bSoftDeletedWebUser = true);
        bool UserGetNamesAndCompanyAndDepartment(ATGuid a_userGuid, out string a_displayName, out string a_firstName, out string a_lastName, out string a_company, out string a_department, out string a_title, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.AllUsers, bool a_bSoftDeletedWebUser = true);
        /// <summary>
        /// a_bSoftDeletedWebUser has no default here, so every caller must choose.
        /// </summary>
        bool GuestGet(ATGuid a_userGuid, out string a_displayName, out string a_firstName, out string a_lastName, out string a_emailAddress, out ATGuid a_conferenceGuid, out string a_xmppAddress, bool a_bSoftDeletedWebUser);

        ATGuid UserGetPublicContainer(ATGuid aGuid);
        bool UserGetResourceContainer(ATGuid aGuid, out ATGuid aPublicContainer, out ATGuid aPrivateContainer);
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Retrieves the mobile number of a known user object.
        /// </summary>
        /// <param name="aGuid">The system global id of a known user whose mobile number shall be retrieved.</param>
        /// <returns>The return value is the mobile telephone number or an empty string if no number is available.</returns>
        string UserGetMobileNumber(ATGuid aGuid);
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Retrieves the office number of a known user object.
        /// </summary>
        ///<param name = "aGuid">The system global id of a known user object whose office number shall be retrieved.</param>
        ///<returns>The return value is the office telephone number or an empty string if no number is available.</returns>
        string UserGetOfficeNumber(ATGuid aGuid);
        void UserGetPhoneNumbers(ATGuid a_userGuid, out string a_officeNumber, out string a_mobileNumber, out string a_homeOfficeNumber, out string a_privateNumber);
        /// <summary>
        /// a_throwException defaults to true. Pass false where a missing user must not abort the
        /// caller.
        /// </summary>
        string UserGetEmailAddress(ATGuid aGuid, bool a_throwException = true);
        string UserGetCompanyName(ATGuid aGuid, bool a_throwException = true);
        string UserGetAccountName(ATGuid aGuid);
        /// <summary>
        /// Retrieves the XMPP address string identifying a known user object.
        /// </summary>
        /// <param name="a_guid">The system global unique id of a known user object whose XMPP address shall be retrieved.</param>
        /// <returns>The return value is the XMPP address or an empty string if the user could not be retrieved.</returns>
        string UserGetXmppAddress(ATGuid a_guid, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.AllUsers, bool a_bSoftDeletedWebUser = true);
        (string xmppAddress, bool isFederationExtUser) UserGetXmppAddress2(ATGuid a_guid, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.AllUsers, bool a_bSoftDeletedWebUser = true);

        /// <summary>
        /// Retrieves the system global unique id of the user holding a specified XMPP address.
        /// </summary>
        /// <param name="a_xmppAddress">The atlas type "ATUri" name of the user account the global id shall be retrieved for.</param>
        /// <returns>The return value is the system global unique id of the user holding the queried XMPP address or an NULL object
        /// if the address could not be resolved to a user.</returns>
        ATGuid UserGetGuid(string a_xmppAddress, ATUserIncludeFlag a_userIncludeFlag, bool a_bSoftDeletedWebUser = true);
        /// <summary>
        /// Converts any representation of a user account address into the XMPP address identifying the account
        /// uniquely. Note, setting this method is an expensive operation.
        /// Following operations may be performed:
        /// 1. "domain\user" or "user@domain" are converted to "user@xmppdomain".
        /// 2. Addresses directing to a Guest are converted to the assigned
        ///    online conference to guarantee XMPP security.
        /// </summary>
        /// <param name="a_xmppAddress">The actual user account address.</param>
        /// <param name="a_xmppAddressValidated">The XMPP address uniquely identifying the id of the specified user or an empty string if no id could be retrieved.</param>
        /// <returns>
        ///    Null if the user account was not found, true if the specified user account was successfully
        ///    converted into an XMPP user account address, false if something went wrong in converting the
        ///    specified XMPP user account address into an address string valid according to XMPP
        ///    (!!invalid XMPP user account addresses may be returned!!).
        /// </returns>
        bool? UserConvertToXmppAddress(string a_xmppAddress, out string a_xmppAddressValidated, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.AllUsers, bool a_bSoftDeletedWebUser = false);
        /// <summary>
        /// Same three-way result as the string overload: null, true and false each need handling.
        /// Soft-deleted web users default to excluded here, unlike the name getters.
        /// </summary>
        bool? UserConvertToXmppAddress(ATUri a_xmppAddress, out ATUri a_xmppAddressValidated, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.AllUsers, bool a_bSoftDeletedWebUser = false);
        /// <summary>
        /// Also returns a nullable bool, and soft-deleted web users default to excluded as above.
        /// </summary>
        bool? UserConvertToAccount(string a_xmppAccount, out string a_xmppAccountValidated, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.AllUsers, bool a_bSoftDeletedWebUser = false);

        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Retrieves the path of a configuration group of a known user.
        /// </summary>
        /// <param name="guid">The system global id of a known user whose configuration path is to be retrieved.</param>
        /// <returns>The return value is always a string and either empty or containing the user path.</returns>
        string UserGetConfigGroupPath(ATGuid guid);
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// Retrieves the department information of a known user.
        /// </summary>
        /// <param name="guid">The system global id of a known user whose department is to be retrieved.</param>
        /// <returns>The return value is always a string and either empty or containing the user department. As the department is just optional information it may be left empty.</returns>
        string UserGetDepartment(ATGuid guid);
        /// <summary>
        /// addAccountName defaults to true and addConfigGroupPath to false.
        /// </summary>
        string UserGetName(ATGuid guid, bool addAccountName = true, bool addConfigGroupPath = false);
        string UserGetName(ATUserSerial user, bool addAccountName = true, bool addConfigGroupPath = false);

        // ------------
        void UserSave(ATUserSerial aUser, ATUserSaveFlag aFlags);
        ATUserSerial UserGetEnumerate(ATGuid a_guid);
        /// <summary>
        /// This takes an exclude flag, not the include flag most lookups here take.
        /// </summary>
        ArrayList UserGetAll(ATUserIncludeFlag a_userExcludeFlag = ATUserIncludeFlag.Empty);
        List<ATGuid> UserGetByConfigGroup(ATGuid aConfigGroupGuid);
        /// <summary>
        /// Several configuration groups are resolved in one call; see the single-group overload
        /// above.
        /// </summary>
        List<ATGuid> UserGetByConfigGroup(IReadOnlyList<ATGuid> aListConfigGroupGuids);
        /// <summary>
        /// Only answers whether any user matches, without returning the ids.
        /// </summary>
        bool UserAnyByConfigGroup(HashSet<ATGuid> aListConfigGroupGuids);
        bool UserAnyByBranch(ATGuid aBranchGuid);
        List<ATGuid> UserGetByBranch(ATGuid aBranchGuid);
        /// <summary>
        /// a_userIncludeFlag has no default here. Phone numbers and email addresses are opt-in and
        /// default to false.
        /// </summary>
        ArrayList UserGetByBranches(List<ATGuid> aGuids, string aSearchText, ATUserIncludeFlag a_userIncludeFlag, bool aIncludePhoneNumbers = false, bool aIncludeEmailAddresses = false);
        ArrayList UserGetByUserGuids(ArrayList aGuids);
        ArrayList UserGetAll3(string a_organisationUnit, ATUserServices.User.Filter a_filter, string a_filterValue);
        /// <summary>
        /// Matches go into the caller's set through ref. Running this and UserGetByFirstAndLastName
        /// on the same set merges their hits without duplicates.
        /// </summary>
        void UserGetByEmail(ATStringCollection a_searchValues, ref HashSet<ATGuid> a_ret);
        void UserGetByFirstAndLastName(ATStringCollection a_searchValues, ref HashSet<ATGuid> a_ret);
        /// <summary>
        /// Keyed by guid, so each user appears at most once. The tuple elements are unnamed and are
        /// read by position.
        /// </summary>
        Dictionary<ATGuid, (ATGuid, ATUri, string, string, ATSecurityAccessToken.UserTypeEnum)> UserSearchByName(string a_searchTerm);
        void UserDelete(ATGuid a_guid, bool a_deletedByConnector = false);
        void UserMove(ATGuid aNewParentGuid, ATGuid aUserGuid);
        int UserMoveAll(ATGuid a_newParentGuid, ArrayList a_guids);
        ATUserSerial UserGetNew(ATGuid aParentGuid, ATGuid aUserGuid);
        ATUserSerial UserGetDuplicate(ATGuid a_newParentGuid, ATGuid a_guid);
        ATGuid UserCreate(ATGuid aNewParentGuid, ATUserSerial aUser);
        /// <summary>
        /// Paired with UserResetInterlock. The description is passed only when setting.
        /// </summary>
        void UserSetInterlock(ATGuid a_guid, string a_descr);
        void UserResetInterlock(ATGuid a_guid);
        /// <summary>
        /// This takes a crypt string. The UserResetPassword overloads take a plain new password, or
        /// none for the list form.
        /// </summary>
        void UserChangePassword(ATGuid a_guid, string a_cryptString);
        void UserResetPassword(ATGuid a_guid, string a_newPassword);
        /// <summary>
        /// Completion comes back through a_userGuidsDone rather than a return value.
        /// </summary>
        void UserResetPassword(List<ATGuid> a_userGuids, Action<IEnumerable<ATGuid>> a_userGuidsDone);
        string UserGetPassword(ATGuid a_guid);
        byte[] UserGetPasswordHash(ATGuid a_guid, int a_format);
        string UserGetLanguage(ATGuid a_userGuid, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.NormalUser);

        // ------- neu ab v6 ------------
        bool IsUserContactChanged(ATGuid a_guid, bool a_bIncludingPhoto, ref EfUserContact a_efUserContact);
        bool IsFederationExtUserContactChanged(ATGuid a_guid, ref EfUserContact a_efUserContact);
        bool IsNormalUserCreated(ATGuid a_userGuid);
        bool IsCallCenterUser(ATGuid a_userGuid);

        // ------------
        HashSet<ATGuid> UserGetGroupMembership(ATGuid a_guid);

        // Groups
        ATGroupSerial GroupGet(ATGuid a_guid);
        ArrayList GroupGetAll3(string a_organisationUnit, ATUserServices.Group.Filter a_filter, string a_filterValue);
        ArrayList GroupGetAll2(ArrayList a_guids);
        ArrayList GroupGetAll();
        void GroupSave(ATGroupSerial a_group);
        ATGroupSerial GroupGetNew(ATGuid a_newParentGuid, string a_name, string a_description);
        ATGroupSerial GroupGetDuplicate(ATGuid a_newParentGuid, ATGuid a_guid);

        ATGuid GroupCreate(ATGuid a_newParentGuid, ATGroupSerial a_group);
        void GroupGetMembers(ATGuid a_guid, ref ArrayList a_userGuids, ref ArrayList a_groupGuids, ref ArrayList a_computerGuids);


        // ----------------
        void ReloadAll();

        // ------------
        ATGuid UserGetConfigGroupId(ATGuid userId);

        bool IsComplexityEnough(ATGuid a_userGuid);
        /// <summary>
        /// a_ErrorMessage is ref, so the method sees the caller's value and may overwrite it.
        /// </summary>
        bool IsComplexityEnough(string a_Password, ATUserPasswordComplexity a_RequiredComplexity, ref string a_ErrorMessage);
        ATUserPasswordComplexity GetPasswordComplexity(ATGuid a_guid);

        bool GetPasswordComplexityCryptedPassword(ATGuid a_guid, string a_cryptedPassword, out ATUserPasswordComplexity a_complexity);

        ATUserPasswordComplexity GetRequiredPasswordComplexity(ATGuid a_guid);
        List<ATUserSerial> SearchWithPasswordComplexity(ATGuid a_templateGuid);
        List<ATUserSerial> SearchWithPasswordComplexity2(ATGuid a_templateGuid, bool a_WirdEingehalten);
        /// <summary>
        /// The complexity is nullable, so null is an accepted argument here.
        /// </summary>
        List<ATUserSerial> SearchWithPasswordComplexityKeineZugewiesen(ATUserPasswordComplexity? a_komplexitaet);
        List<ATUserSerial> SearchWithPasswordComplexityAll(ATUserPasswordComplexity a_komplexitaet);
        Hashtable GetAllPasswordComplexityTemplates();
        ATGuid CreatePasswordComplexityTemplate(ATUserPasswordComplexityTemplate a_template);
        ATUserPasswordComplexityTemplate GetPasswordComplexityTemplate(ATGuid a_objectId);
        bool SavePasswordComplexityTemplate(ATGuid a_objectId, ATUserPasswordComplexityTemplate a_template);

        /// <summary>
        /// Returns every match. GetOneUserPerMail below returns a single ATGuid.
        /// </summary>
        ATGuidCollection GetUserPerMail(string a_mail, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.NormalUser);
        ATGuidCollection GetUserPerTelephone(ATTCallNumber a_phoneNumber, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.NormalUser);
        ATGuid GetOneUserPerMail(string a_mail, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.NormalUser);
        ATGuid GetOneUserPerTelephone(ATTCallNumber a_phoneNumber, ATUserIncludeFlag a_userIncludeFlag = ATUserIncludeFlag.NormalUser);

        // ------------
        ATUserGeneralSettingsSerial GeneralSettings { set; get; }

        /// <summary>
        /// Returns nothing. Results are reported through the caller-supplied a_allowed and a_denied
        /// lists.
        /// </summary>
        void HasAccessToUser(ATGuid a_user, ATGuid a_userObj, List<string> a_allowed, List<string> a_denied);
        void HasAccessToLine(ATGuid a_user, ATGuid a_lineObj, List<string> a_allowed, List<string> a_denied);
        /// <summary>
        /// a_rights is params, so rights are listed inline. a_accessor is optional and defaults to
        /// null.
        /// </summary>
        bool HasAccess(ATGuid a_user, ATGuid? a_accessor = null, params string[] a_rights);
        Hashtable GetRightAttributes(string a_objectType);

        string TestGetString(int size);
        /// <summary>
        /// a_affectedUsers is ref, so the method can replace the caller's list as well as fill it.
        /// </summary>
        void EfRemoveUserContactFromAllContactLists(ATGuid a_userGuid, string a_serverTimestamp, ref List<ATGuid> a_affectedUsers);
        ATUserXmppFormat UserXmppFormat { get; }
        bool IsUserAccountChangeAllowed { get; }
        bool IsXmppDomainChangeAllowed { get; }
        String[] LocalXmppDomains { get; }
        /// <summary>
        /// a_kind is params, so zero or more URI kinds may be passed. a_uri is typed object.
        /// </summary>
        bool IsUriLocalXmppDomain(object a_uri, params ATUri.UriKind[] a_kind);

        /// <summary>
        /// Keep the returned string, because RemoveUserManagerEvents takes a key to unregister.
        /// a_key is optional and defaults to null.
        /// </summary>
        string AddUserManagerEvents(string a_moduleId, string a_key = null);
        void RemoveUserManagerEvents(string a_key);

        /// <summary>
        /// Paired with TryRemoveUserLogInfo for the same user guid.
        /// </summary>
        string GetOrAddUserLogInfo(ATGuid a_userGuid);
        void TryRemoveUserLogInfo(ATGuid a_userGuid);
    }
}
