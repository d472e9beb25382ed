using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Security;
using System.Diagnostics.CodeAnalysis;

namespace CALBEREL.Atlas.User
{
    /// <summary>
    /// Read-only source for filling a user serial. Every member is a getter, and iif_GetInterlock
    /// returns both values through out parameters.
    /// </summary>
    public interface IUserSerialInit: IATDirectoryConfigObject, IATSecuredObjectSerial
    {
        bool iif_InternalUser { get; }
        // rights
        bool iif_AllowDelete { get; }

        string iif_AccountName { get; }
        string iif_XmppAddress { get; }
        string iif_XmppAccount { get; }

        // specific
        string iif_WindowsSid { get; }
        string iif_FirstName { get; }
        string iif_LastName { get; }
        string iif_Language { get; }
        string iif_ReadableDN { get; }
        string iif_DN { get; }
        /// <summary>
        /// iif_LoginMode is a plain int, not an enum.
        /// </summary>
        int iif_LoginMode { get; }
        ATGuid iif_PrivateContainer { get; }
        ATGuid iif_PublicContainer { get; }
        ATGuid iif_OwnSettings { get; }
        bool iif_HasPhoto { get; }

        ATUserSecurityMode iif_SecurityMode { get; }

        /// <summary>
        /// Retrieve the interlock Information
        /// </summary>
        /// <param name="ar_bLock">true, if the interlock is set, return false otherwise (optional)</param>
        /// <param name="ar_descr">Reason for the interlock (optional, set to NULL if not wanted)</param>
        void iif_GetInterlock(out bool ar_bLock, out string ar_descr);


        // user presentation
        // work, phone
        string iif_RoomNumber { get; }

        string iif_TelephoneNumber { get; }
        string iif_MobileTelephoneNumber { get; }
        string iif_HomeOfficeNumber { get; }
        string iif_HomePhoneNumber { get; }
        string iif_FaxNumber { get; }

        string iif_Email { get; }

        // home
        string iif_Salutation { get; }
        string iif_Title { get; }      // akad. Grad

        // company
        string iif_Position { get; }
        string iif_Department { get; }
        string iif_Company { get; }
        string iif_Street { get; }
        string iif_PostalCode { get; }
        string iif_City { get; }
        string iif_Country { get; }

        string iif_UserDefined1 { get; }
        string iif_UserDefined2 { get; }
        string iif_UserDefined3 { get; }
        string iif_UserDefined4 { get; }

        // special
        string iif_DesktopClientDisplayVersion { get; }
        string iif_MobileClientDisplayVersion { get; }
        string iif_MacClientDisplayVersion { get; }
        /// <summary>
        /// The last login date is a string, not a DateTime, so its format comes from the
        /// implementation.
        /// </summary>
        string iif_LastLoginDate { get; }
        string iif_SortPrefix { get; }
        string iif_ProviderInfo { get; }

        // rights
        /// <vcsOptional>true</vcsOptional>
        /// <summary>
        /// The interface type iif_PrivilegeBits is declared in the ATBaseLibrary for Security
        /// </summary>
        ATPrivilegeBits iif_PrivilegeBits { get; }

        /// <summary>
        /// Other system ids come as one ATSearchListString, not as separate properties.
        /// </summary>
        ATSearchListString iif_ListOtherSystemIds { get; }


        // ------------------ helper -----------------------
        /// <summary>Returns whether user is WebUser (Guest, Autologin)User</summary>
        bool IsWebUser { get; }

        /// <summary>Is user admin</summary>
        bool IsAdmin { get; }
        bool IsCallCenterUser { get; }
        /// <summary>
        /// AdminRole and RelationshipRole are plain ints, not enums.
        /// </summary>
        int AdminRole { get; }

        int RelationshipRole { get; }
    }
}
