/*
 * Declares how web users linked to a conference are managed. Each is created in a branch with a
 * photo, a conference and an organiser, and can be saved, found by email within a conference,
 * given a language, and deleted singly, per conference or all at once. The linked conference or
 * organiser can also be read back. OnWebUserDeleted lets listeners follow deletions.
 */
using CALBEREL.Atlas.Log;
using CALBEREL.Atlas.Security;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace CALBEREL.Atlas.User
{
    public interface IATWebUserManager
    {
        event EventHandler<ATOnWebUserDeletedEventArgs> OnWebUserDeleted;

        ATUserSerial WebUserCreate(ATGuid a_branchGuid, ATUserSerial a_user, byte[] a_photo, ATGuid a_conferenceGuid, ATGuid a_organisatorGuid);
        /// <summary>
        /// Returns the saved serial and passes back the email address the user had before this
        /// save.
        /// </summary>
        ATUserSerial WebUserSave(ATUserSerial a_user, byte[] a_photo, out string a_previousEmailAddress);
        List<ATUserSerial> WebUserFind(string a_emailAddress, ATGuid a_conferenceGuid);
        void WebUserSetLanguage(ATGuid a_guid, string a_language);

        void WebUserDelete(ATGuid a_guid, bool a_bImmediately);
        void WebUserDeleteByConference(ATGuid a_conferenceGuid);

        bool WebUserGetConference(ATGuid a_userGuid, out ATGuid a_conferenceGuid, bool a_bSoftDeletedWebUser = false);
        /// <summary>
        /// Also returns the web user's conference and password through out parameters.
        /// </summary>
        ATUserSerial WebUserGet(ATGuid a_userGuid, out ATGuid a_conferenceGuid, out string a_password, bool a_bSoftDeletedWebUser = false);
        ATGuid WebUserGetConferenceOrganizer(ATGuid a_userGuid, bool a_bSoftDeletedWebUser = false);

        /// <summary>
        /// Deletes web user by conference.
        /// </summary>
        /// <param name="a_conferenceGuids">A conference guids.</param>
        void WebUserDeleteByConference(List<ATGuid> a_conferenceGuids);
        /// <summary>
        /// Deletes web user all.
        /// </summary>
        void WebUserDeleteAll();
        bool IsWebUserCreated(ATGuid a_guid);
    }
}
