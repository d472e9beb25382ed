/*
 * Holds the header data of a call center configuration, with lists of users and queue infos. The
 * header data is name, description, activation flags, data protection level and UTC timestamps.
 * The lists are private and exposed only as live read-only views, and AddUser, AddQueueInfo and
 * the remove methods change them under one lock. Adding skips an item whose ID already exists and
 * validates a new item first, so each list holds at most one entry per ID. Validate checks the
 * name, then each user, then each queue info. A copy constructor builds a container from another
 * one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// Contains all information required to configure the call center engine
	/// </summary>
	[Serializable]
	public class CCConfigurationContainerBase
	{
		public ReadOnlyCollection<CCConfigurationQueueBase> QueueInfos { get; private set; }
		public ReadOnlyCollection<CCConfigurationUser> Users { get; private set; }

		public Guid ID { get; private set; }
		public bool IsActiveCallCenter { get; set; }
		public bool IsActiveAnalytics { get; set; }
		public bool IsDirectCallsEnabled { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public int DataProtectionLevel { get; set; }

		private DateTime m_createdUTC;
		public DateTime CreatedUTC
		{
			get { return m_createdUTC; }
			// Keeps only whole seconds and marks the kind as UTC without converting the time. A
			// local 10:15:30.750 is stored as 10:15:30 UTC, so the value passed in must already be
			// UTC.
			set { m_createdUTC = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, DateTimeKind.Utc); }
		}

		private DateTime m_lastModifiedUTC;
		public DateTime LastModifiedUTC
		{
			get { return m_lastModifiedUTC; }
			// Applies the same truncation and UTC relabeling as CreatedUTC.
			set { m_lastModifiedUTC = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, DateTimeKind.Utc); }
		}

		private readonly List<CCConfigurationQueueBase> m_configurationQueueInfos = new List<CCConfigurationQueueBase>();
		private readonly List<CCConfigurationUser> m_configurationUsers = new List<CCConfigurationUser>();

		/// <summary>
		/// A single lock guards both the user list and the queue info list.
		/// </summary>
		private readonly object m_lock = new object();

		/// <summary>
		/// Constructor
		/// </summary>
		public CCConfigurationContainerBase(Guid a_containerID)
		{
			QueueInfos = m_configurationQueueInfos.AsReadOnly();
			Users = m_configurationUsers.AsReadOnly();

			ID = a_containerID;
			Name = "";
			IsActiveCallCenter = false;
			// A new container has analytics and direct calls on and the call center itself off.
			IsActiveAnalytics = true;
			IsDirectCallsEnabled = true;
			Description = "";
			DataProtectionLevel = 0;

			// Both timestamps get the same instant, so a new container starts with CreatedUTC
			// equal to LastModifiedUTC.
			DateTime now = DateTime.UtcNow;
			CreatedUTC = now;
			LastModifiedUTC = now;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public CCConfigurationContainerBase(CCConfigurationContainerBase a_configurationContainerBase)
		{
			QueueInfos = m_configurationQueueInfos.AsReadOnly();
			Users = m_configurationUsers.AsReadOnly();

			// Items go through AddQueueInfo and AddUser, so each is validated again and duplicate
			// IDs are dropped. The same item objects are added, so both containers share them.
			foreach(CCConfigurationQueueBase configurationQueueInfo in a_configurationContainerBase.QueueInfos)
			{
				AddQueueInfo(configurationQueueInfo);
			}

			foreach (CCConfigurationUser configurationUser in a_configurationContainerBase.Users)
			{
				AddUser(configurationUser);
			}

			ID = a_configurationContainerBase.ID;
			Name = a_configurationContainerBase.Name;
			IsActiveCallCenter = a_configurationContainerBase.IsActiveCallCenter;
			IsActiveAnalytics = a_configurationContainerBase.IsActiveAnalytics;
			IsDirectCallsEnabled = a_configurationContainerBase.IsDirectCallsEnabled;
			Description = a_configurationContainerBase.Description;
			DataProtectionLevel = a_configurationContainerBase.DataProtectionLevel;
			// The setters truncate again, which leaves values that are already truncated
			// unchanged.
			CreatedUTC = a_configurationContainerBase.CreatedUTC;
			LastModifiedUTC = a_configurationContainerBase.LastModifiedUTC;
		}
		
		/// <summary>
		/// Add USERS to the configuration
		/// </summary>
		public void AddUser(CCConfigurationUser a_configurationUser)
		{
			if(a_configurationUser == null)
			{
				throw new ArgumentNullException("a_configurationUser");
			}

			lock(m_lock)
			{
				// A user whose ID is already present is ignored without error. A new user is
				// validated before it is added, so if Validate throws, the list stays as it was.
				if(!m_configurationUsers.Exists(x => x.ID.Equals(a_configurationUser.ID)))
				{
					a_configurationUser.Validate();
					m_configurationUsers.Add(a_configurationUser);
				}
			}
		}

		/// <summary>
		/// Removes the USER with the specified USERID
		/// </summary>
		public void RemoveUser(Guid a_userID)
		{
			// Guid.Empty throws. An unknown ID changes nothing.
			if (Guid.Empty.Equals(a_userID))
			{
				throw new ArgumentNullException("a_userID");
			}

			lock (m_lock)
			{
				m_configurationUsers.RemoveAll(x => x.ID.Equals(a_userID));
			}
		}

		/// <summary>
		/// Removes all USERS from the configuration
		/// </summary>
		public void RemoveAllUsers()
		{
			lock (m_lock)
			{
				m_configurationUsers.Clear();
			}
		}

		/// <summary>
		/// Adds a queue info to the configuration
		/// </summary>
		public void AddQueueInfo(CCConfigurationQueueBase a_configurationQueueBase)
		{
			if (a_configurationQueueBase == null)
			{
				throw new ArgumentNullException("a_configurationQueueBase");
			}

			lock (m_lock)
			{
				if (!m_configurationQueueInfos.Exists(x => x.ID.Equals(a_configurationQueueBase.ID)))
				{
					a_configurationQueueBase.Validate();
					m_configurationQueueInfos.Add(a_configurationQueueBase);
				}
			}
		}

		/// <summary>
		/// Removes the queue info with the specified queue ID
		/// </summary>
		public void RemoveQueueInfo(Guid a_queueID)
		{
			if (Guid.Empty.Equals(a_queueID))
			{
				throw new ArgumentNullException("a_queueID");
			}

			lock (m_lock)
			{
				m_configurationQueueInfos.RemoveAll(x => x.ID.Equals(a_queueID));
			}
		}

		/// <summary>
		/// Removes all queue infos from the configuration
		/// </summary>
		public void RemoveAllQueueInfos()
		{
			lock (m_lock)
			{
				m_configurationQueueInfos.Clear();
			}
		}

		/// <summary>
		/// Validates the configurtion
		/// </summary>
		public virtual void Validate()
		{
			// A null, empty or whitespace-only name fails with ArgumentNullException before any
			// user or queue info is checked.
			if (String.IsNullOrWhiteSpace(Name))
			{
				throw new ArgumentNullException("Name");
			}
			
			foreach(var user in m_configurationUsers)
			{
				user.Validate();
			}

			foreach(var queueInfo in m_configurationQueueInfos)
			{
				queueInfo.Validate();
			}
		}

		/// <summary>
		/// Pretty prints the contents of the configuration
		/// </summary>
		public override string ToString()
		{
			// Any exception during formatting is returned as the text instead of being thrown.
			// Users and queue infos are not printed.
			try
			{
				StringBuilder strBuilder = new StringBuilder();
				strBuilder.AppendLine(GetType().Name);
				strBuilder.AppendLine(string.Format("\tID:{0}\n\tName:{1}\n\tIsActiveCallCenter={2}\n\tIsActiveAnalytics={3}\n\tIsDirectCallsEnabled={4}\n\tDescription={5}\n\tDataProtectionLevel={6}",
					ID, Name, IsActiveCallCenter, IsActiveAnalytics, IsDirectCallsEnabled, Description, DataProtectionLevel));

				return strBuilder.ToString();
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}
	}
}
