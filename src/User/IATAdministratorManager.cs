using System;
using System.Collections.Generic;
using CALBEREL.Atlas;
using CALBEREL.Atlas.User;

namespace CALBEREL.Atlas.User {
    /// <summary>
    /// Different roles that an administrator may have.
    /// </summary>
    [Flags]
    public enum ATAdminRoleEnum : uint {
        /// <summary>
        /// Unknown = 0 is the empty flag set. Testing (roles &amp; Unknown) is always zero, so
        /// check for it with == instead.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Administrator with full rights.
        /// </summary>
        Superadmin = 1,

        /// <summary>
        /// Allowed to manage all kinds of voicemail servers.
        /// </summary>
        ConfigVoicemail = 2,

        /// <summary>
        /// Responsible for informing and protecting data.
        /// </summary>
        DataProtectionOfficer = 4,

        /// <summary>
        /// Allowed to edit teamdesk pages.
        /// </summary>
        TeamDeskEditor = 8,

        /// <summary>
        /// Responsible for configuration connectors.
        /// </summary>
        ConfigConnector = 16,

        /// <summary>
        /// Responsible for managing dashboards.
        /// </summary>
        DashboardDesigner = 32,

        /// <summary>
        /// Responsible for configuration workgroups.
        /// </summary>
        ConfigWorkgroups = 64,
    }

    /// <summary>
    /// Interface to manage administrators.
    /// </summary>
    public interface IATAdministratorManager {
        /// <summary>
        /// By default the result includes well-known branches. Pass false to leave them out.
        /// </summary>
        ATAdministrator AdminQuery(ATGuid aGuid, bool aIncludeWellKnownBranches = true);


        /// <summary>
        /// Prüft, ob die Guid einen Administrator kennzeichnet.
        /// </summary>
        bool IsAdmin(ATGuid aGuid);

        bool IsAdminUser(string a_accountName);

        /// <summary>
        /// Count of administrators, the same set that AdminQueryAll returns.
        /// </summary>
        int AdminGetCount();

        List<ATAdministrator> AdminQueryAll();

        /// <summary>
        /// Returns a fresh instance to fill in. It is stored only when passed to AdminCreateNew.
        /// </summary>
        ATAdministrator AdminGetNew();

        void AdminCreateNew(ATAdministrator aObject);

        void AdminUpdate(ATAdministrator aObject);

        void AdminDelete(ATGuid aGuid);

        bool AdminHasSeveralConfigGroups(ATGuid aGuid);

        /// <summary>
        /// The result is a flags value. Test each role with HasFlag or a bitwise AND, because one
        /// admin can hold several roles, such as Superadmin | TeamDeskEditor = 9.
        /// </summary>
        ATAdminRoleEnum AdminGetRoles(ATGuid aGuid);
    }
}
