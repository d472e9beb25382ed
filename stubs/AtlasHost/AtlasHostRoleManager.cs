// Stand-in of the Atlas server's role manager module, served as ATLoaderServices.ObjectNameRoleManager.
// It keeps the role holders that the directory classes report (insert, delete, move, rename) in
// memory, with their parent containers and RDNs. Like the real module it only accepts new role
// holders while the server runs. Members that no job calls throw NotSupportedException.
// It is also the role-holder service (IATSecRoleHolder) that the security manager asks for the
// container hierarchies (read from the directory) and the role holders of a container and right
// (set by the caller through SetRoleHolderGuids), and FireOnEmptyCache raises EventOnEmptyCache.
using System;
using System.Collections.Generic;

using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Security;

namespace CALBEREL.Atlas.Host
{
	/// <summary>
	/// Role manager stand-in: the role holders of the directory, by guid. The role holders belong
	/// to the process, as the directory does, so every instance sees the same ones (AtlasSrv keeps
	/// the first instance it is handed).
	/// </summary>
	public class AtlasHostRoleManager : IATDirectoryRoleHolderEvents, IATSecRoleHolder
	{
		private static readonly object m_lock = new object();
		private static readonly Dictionary<ATGuid, ATGuid> m_roleHolderParents = new Dictionary<ATGuid, ATGuid>();
		private static readonly Dictionary<ATGuid, string> m_roleHolderRdns = new Dictionary<ATGuid, string>();
		private static readonly Dictionary<string, ATGuid[]> m_roleHolderGuids = new Dictionary<string, ATGuid[]>();
		private static ATDelegateOnEmptyCache m_eventOnEmptyCache;

		/// <summary>
		/// True where a_guid is a known role holder.
		/// </summary>
		public bool IsRoleHolder(ATGuid a_guid)
		{
			lock (m_lock)
				return m_roleHolderParents.ContainsKey(a_guid);
		}

		/// <summary>
		/// Parent container of the role holder a_guid as last reported.
		/// </summary>
		public ATGuid GetRoleHolderParent(ATGuid a_guid)
		{
			lock (m_lock)
				return m_roleHolderParents[a_guid];
		}

		/// <summary>
		/// RDN of the role holder a_guid as last reported.
		/// </summary>
		public string GetRoleHolderRdn(ATGuid a_guid)
		{
			lock (m_lock)
				return m_roleHolderRdns[a_guid];
		}

		#region IATDirectoryRoleHolderEvents Members

		/// <summary>
		/// Registers the new directory object as a role holder and hands back its modify stamp and
		/// counter from the directory. Refused while the server does not run.
		/// </summary>
		public void DoInsert(ATGuid a_guid, bool a_userInheritanceAllowed, bool a_ownerRoleholderInheritanceAllowed, ref DateTime a_modifyTS, ref int a_modifyCount)
		{
			if (ATLoaderServices.ServerState != ATServerState.Started)
				throw new InvalidOperationException("The role manager is not running.");

			ATDirectoryObject obj = ATDirectoryServices.ReadObject(a_guid, null);
			lock (m_lock)
			{
				m_roleHolderParents[a_guid] = obj.ParentObjectGuid;
				m_roleHolderRdns[a_guid] = obj.RDN;
			}
			ATDirectoryProperty modifyTimeStamp = obj.Properties[ATDirectoryClass.PropertyNameModifyTimeStamp];
			a_modifyTS = DateTime.Parse(modifyTimeStamp.Values[0], System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
			a_modifyCount = obj.ModifyCounter;
		}

		public void DoDelete(ATGuid a_guid)
		{
			lock (m_lock)
			{
				m_roleHolderParents.Remove(a_guid);
				m_roleHolderRdns.Remove(a_guid);
			}
		}

		/// <summary>
		/// Records the new parent container of the role holder a_guid.
		/// </summary>
		public void DoMove(ATGuid a_guid, ATGuid a_newParentGuid)
		{
			lock (m_lock)
			{
				if (m_roleHolderParents.ContainsKey(a_guid))
					m_roleHolderParents[a_guid] = a_newParentGuid;
			}
		}

		/// <summary>
		/// Records the new RDN of the role holder a_guid as the directory now holds it (a_newRDN
		/// is the whole RDN after Rename, only its value after RenameRdnValue).
		/// </summary>
		public void DoRename(ATGuid a_guid, string a_newRDN)
		{
			string l_rdn = ATDirectoryServices.ReadObject(a_guid, null).RDN;
			lock (m_lock)
			{
				if (m_roleHolderRdns.ContainsKey(a_guid))
					m_roleHolderRdns[a_guid] = l_rdn;
			}
		}

		#endregion

		#region IATSecRoleHolder Members

		/// <summary>
		/// Sets the holders of a_right in a_containerGuid; null removes them.
		/// </summary>
		public void SetRoleHolderGuids(ATGuid a_containerGuid, string a_right, params ATGuid[] a_holderGuids)
		{
			lock (m_lock)
				m_roleHolderGuids[a_containerGuid + "/" + a_right] = a_holderGuids;
		}

		/// <summary>
		/// Tells the subscribers that their caches of role data are out of date.
		/// </summary>
		public void FireOnEmptyCache(DateTime a_dt, bool a_bImmediately, ATOnEmptyUserCacheParams a_params)
		{
			ATDelegateOnEmptyCache l_handler;
			lock (m_lock)
				l_handler = m_eventOnEmptyCache;
			if (l_handler != null)
				l_handler(a_dt, a_bImmediately, a_params);
		}

		public event ATDelegateOnEmptyCache EventOnEmptyCache
		{
			add { lock (m_lock) m_eventOnEmptyCache += value; }
			remove { lock (m_lock) m_eventOnEmptyCache -= value; }
		}

		/// <summary>
		/// The hierarchy of a_containerGuid as the directory holds it: the container first, then its
		/// parents up to the root. A container that the directory does not know ends the hierarchy.
		/// </summary>
		public ATGuidCollection GetContainerHierarchy(ATGuid a_containerGuid)
		{
			ATGuidCollection l_result = new ATGuidCollection();
			ATGuid l_guid = a_containerGuid;
			while (l_guid != null && !l_guid.IsEmptyGuid)
			{
				l_result.Add(l_guid);
				try
				{
					l_guid = ATDirectoryServices.ReadObject(l_guid, null).ParentObjectGuid;
				}
				catch (ATDirectoryUnknownObjectException)
				{
					break;
				}
			}
			return l_result;
		}

		/// <summary>
		/// The holders set for a_right in a_containerGuid, or null.
		/// </summary>
		public ATSearchListGuid GetRoleHolderGuids(ATGuid a_containerGuid, string a_right, bool a_firstCall, ref bool a_bUserInheritanceAllowed, ref bool a_ownerRoleholderInheritanceAllowed)
		{
			lock (m_lock)
			{
				ATGuid[] l_holders;
				if (!m_roleHolderGuids.TryGetValue(a_containerGuid + "/" + a_right, out l_holders) || l_holders == null)
					return null;
				ATSearchListGuid l_result = new ATSearchListGuid();
				l_result.AddRange(l_holders);
				return l_result;
			}
		}

		public HashSet<string> GetRoleHolderSipXmppAddresses(ATGuid a_containerGuid, string a_right, bool a_firstCall, ref bool a_bUserInheritanceAllowed, ref bool a_ownerRoleholderInheritanceAllowed)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
