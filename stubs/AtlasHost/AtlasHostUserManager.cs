// Stand-in of the Atlas server's user manager module (IATUserManager and the manager interfaces
// it extends), served as ATLoaderServices.ObjectNameUserManager. It keeps users with their display
// name, language and group memberships in memory; the users belong to the process, as the
// server's do, because AtlasSrv keeps the first user manager it is handed. Only the members that
// the jobs call are declared here; the others throw NotSupportedException.
using System;
using System.Collections.Generic;

using CALBEREL.Atlas.User;

namespace CALBEREL.Atlas.Host
{
	/// <summary>
	/// User manager stand-in: the users by guid.
	/// </summary>
	public class AtlasHostUserManager : AtlasHostStandIn
	{
		private static readonly object m_lock = new object();
		private static readonly Dictionary<ATGuid, AtlasHostUser> m_users = new Dictionary<ATGuid, AtlasHostUser>();
		private static readonly HashSet<ATGuid> m_administrators = new HashSet<ATGuid>();

		/// <summary>
		/// Creates the stand-in; Interface is what the server hands out.
		/// </summary>
		public AtlasHostUserManager()
			: base(typeof(IATUserManager))
		{
		}

		/// <summary>
		/// The user manager as AtlasSrv sees it.
		/// </summary>
		public IATUserManager Interface
		{
			get { return (IATUserManager)GetTransparentProxy(); }
		}

		/// <summary>
		/// Adds or replaces the user a_guid, member of the groups a_groups.
		/// </summary>
		public static void AddUser(ATGuid a_guid, string a_displayName, string a_language, params ATGuid[] a_groups)
		{
			lock (m_lock)
				m_users[a_guid] = new AtlasHostUser(a_displayName, a_language, a_groups);
		}

		/// <summary>
		/// Makes the user a_guid an administrator.
		/// </summary>
		public static void AddAdministrator(ATGuid a_guid)
		{
			lock (m_lock)
				m_administrators.Add(a_guid);
		}

		private static AtlasHostUser GetUser(ATGuid a_guid)
		{
			lock (m_lock)
				return m_users.TryGetValue(a_guid, out AtlasHostUser l_user) ? l_user : null;
		}

		#region IATUserManager members called by the jobs

		/// <summary>
		/// The groups of the user; empty for an unknown user.
		/// </summary>
		public HashSet<ATGuid> UserGetGroupMembership(ATGuid a_guid)
		{
			AtlasHostUser l_user = GetUser(a_guid);
			return l_user == null ? new HashSet<ATGuid>() : new HashSet<ATGuid>(l_user.Groups);
		}

		/// <summary>
		/// The display name of the user; null for an unknown user.
		/// </summary>
		public string UserGetDisplayName(ATGuid a_userGuid, ATUserIncludeFlag a_userIncludeFlag, bool a_bSoftDeletedWebUser)
		{
			AtlasHostUser l_user = GetUser(a_userGuid);
			return l_user == null ? null : l_user.DisplayName;
		}

		/// <summary>
		/// The language of the user; null for an unknown user.
		/// </summary>
		public string UserGetLanguage(ATGuid a_userGuid, ATUserIncludeFlag a_userIncludeFlag)
		{
			AtlasHostUser l_user = GetUser(a_userGuid);
			return l_user == null ? null : l_user.Language;
		}

		/// <summary>
		/// The display name of the user (the stand-in keeps no account names or config group
		/// paths); null for an unknown user.
		/// </summary>
		public string UserGetName(ATGuid a_guid, bool a_addAccountName, bool a_addConfigGroupPath)
		{
			AtlasHostUser l_user = GetUser(a_guid);
			return l_user == null ? null : l_user.DisplayName;
		}

		/// <summary>
		/// True for a known user; the stand-in assigns its users to no branch (the empty guid) and
		/// keeps no licence timestamp (null).
		/// </summary>
		public bool UserExists(ATGuid a_userGuid, out ATGuid a_branchGuid, out string a_licenseTimestamp, ATUserIncludeFlag a_userIncludeFlag)
		{
			a_branchGuid = ATGuid.Empty;
			a_licenseTimestamp = null;
			return GetUser(a_userGuid) != null;
		}

		#endregion

		#region IATAdministratorManager members called by the jobs

		/// <summary>
		/// True where a_guid was made an administrator.
		/// </summary>
		public bool IsAdmin(ATGuid a_guid)
		{
			lock (m_lock)
				return m_administrators.Contains(a_guid);
		}

		#endregion

		/// <summary>
		/// A user of the stand-in.
		/// </summary>
		private sealed class AtlasHostUser
		{
			public AtlasHostUser(string a_displayName, string a_language, ATGuid[] a_groups)
			{
				DisplayName = a_displayName;
				Language = a_language;
				Groups = a_groups ?? new ATGuid[0];
			}

			public string DisplayName { get; }
			public string Language { get; }
			public ATGuid[] Groups { get; }
		}
	}
}
