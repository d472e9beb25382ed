// Stand-in of the Atlas server's user manager module (IATUserManager and the manager interfaces
// it extends), served as ATLoaderServices.ObjectNameUserManager. It keeps users with their display
// name, language and group memberships, the contacts of the users' relationships, and config
// groups with their paths in memory; the users belong to the process, as the
// server's do, because AtlasSrv keeps the first user manager it is handed. Only the members that
// the jobs call are declared here; the others throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Linq;

using CALBEREL.Atlas.Container;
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
		private static readonly Dictionary<Tuple<ATGuid, ATGuid>, ATGuid> m_relationships = new Dictionary<Tuple<ATGuid, ATGuid>, ATGuid>();
		private static readonly Dictionary<ATGuid, Tuple<ATConfigGroup, string>> m_configGroups = new Dictionary<ATGuid, Tuple<ATConfigGroup, string>>();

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

		/// <summary>
		/// Puts a_contactGuid into the contacts of the user a_userGuid, in the relationship container
		/// a_relationshipContainer (the default role parent of their relationship).
		/// </summary>
		public static void AddRelationship(ATGuid a_userGuid, ATGuid a_contactGuid, ATGuid a_relationshipContainer)
		{
			lock (m_lock)
				m_relationships[Tuple.Create(a_userGuid, a_contactGuid)] = a_relationshipContainer;
		}

		/// <summary>
		/// Adds or replaces the config group a_configGroup, whose path (built by the server from its
		/// branches, which the stand-in does not keep) is a_path.
		/// </summary>
		public static void AddConfigGroup(ATConfigGroup a_configGroup, string a_path)
		{
			lock (m_lock)
				m_configGroups[a_configGroup.ObjectGuid] = Tuple.Create(Copy(a_configGroup), a_path);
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

		#region IATBranchManager members called by the jobs

		/// <summary>
		/// A copy of the config group aGuid, with the number of users in its users' group; null for
		/// an unknown config group. The stand-in keeps no branches: a branch guid is not supported.
		/// </summary>
		public ATConfigGroup ConfigGroupQuery(ATGuid aGuid, bool aSupportBranchGuid, bool aIncludeFunctions, bool aUserCount)
		{
			if (aSupportBranchGuid)
				throw new NotSupportedException(nameof(aSupportBranchGuid));
			lock (m_lock)
			{
				if (!m_configGroups.TryGetValue(aGuid, out Tuple<ATConfigGroup, string> l_entry))
					return null;
				ATConfigGroup l_configGroup = Copy(l_entry.Item1);
				if (aUserCount)
					l_configGroup.UserCount = m_users.Values.Count(u => u.Groups.Contains(l_configGroup.GuidSecGroupUsers));
				return l_configGroup;
			}
		}

		/// <summary>
		/// The path of the config group aGuid; null for an unknown config group.
		/// </summary>
		public string ConfigGroupGetPath(ATGuid aGuid)
		{
			lock (m_lock)
				return m_configGroups.TryGetValue(aGuid, out Tuple<ATConfigGroup, string> l_entry) ? l_entry.Item2 : null;
		}

		#endregion

		#region IATUserRelationshipManager members called by the jobs

		/// <summary>
		/// The relationship of the user aUserGuid to aContactGuid: the relationship container that
		/// holds the contact among the user's contacts is the default role parent; a contact not
		/// among them is a VIP (not in the address book) with no role parent. The stand-in keeps no
		/// relationship modes, blocks, role holders of relationships or XMPP addresses. False for a
		/// user the stand-in does not hold.
		/// </summary>
		public bool RelationshipUserGetDefaultRoleParentGuidV6(ATGuid aUserGuid, ATGuid aContactGuid, string aContactXmppAddress, out ATGuid aDefaultRelationshipRoleParent, out bool aVip, out bool aIsContactInRoleHolder, out ATUserRelationshipMode aRelationshipMode, out bool aIsContactBlocked)
		{
			aIsContactInRoleHolder = false;
			aRelationshipMode = ATUserRelationshipMode.Default;
			aIsContactBlocked = false;
			lock (m_lock)
			{
				aVip = !m_relationships.TryGetValue(Tuple.Create(aUserGuid, aContactGuid), out aDefaultRelationshipRoleParent);
				if (aVip)
					aDefaultRelationshipRoleParent = ATGuid.EmptyGuid();
				return m_users.ContainsKey(aUserGuid);
			}
		}

		#endregion

		#region IATFederationExtUserManager members called by the jobs

		/// <summary>
		/// False: the stand-in creates no federation external users.
		/// </summary>
		public bool IsFedExtUserCreated(ATGuid a_guid)
		{
			return false;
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
