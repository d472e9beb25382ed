/*
 * Extends the base call center configuration with a list of full queue configurations, a
 * string-to-string Extensions map and a DiscardExistingData flag. Queues change only through the
 * add and remove methods below, under a private lock, and callers see them through the live
 * read-only Queues view. This lock is a separate field from the base class's lock, so here it
 * guards only the queue list, not the base's users or queue infos. Validate checks Extensions and
 * each queue before running the base checks.
 */
using CALBEREL.Atlas.ScheduleCollection.Public;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// Contains all information required to configure the call center engine
	/// </summary>
	[Serializable]
	public class CCConfigurationContainer : CCConfigurationContainerBase
	{
		public ReadOnlyCollection<CCConfigurationQueue> Queues { get; private set; }
		public ConcurrentDictionary<string, string> Extensions { get; set; }

		public bool DiscardExistingData { get; set; }

		private readonly List<CCConfigurationQueue> m_configurationQueues = new List<CCConfigurationQueue>();

		private readonly object m_lock = new object();

		/// <summary>
		/// Constructor
		/// </summary>
		public CCConfigurationContainer(Guid a_containerID) : base(a_containerID)
		{
			// The wrapper is created once and reflects every later change to the private list, so
			// Queues never needs reassigning.
			Queues = m_configurationQueues.AsReadOnly();
			DiscardExistingData = false;
			Extensions = new ConcurrentDictionary<string, string>();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public CCConfigurationContainer(CCConfigurationContainerBase a_configurationContainerBase) : base(a_configurationContainerBase)
		{
			// The base copy constructor copies users and queue infos, but this container's queues
			// and extensions start empty.
			Queues = m_configurationQueues.AsReadOnly();
			DiscardExistingData = false;
			Extensions = new ConcurrentDictionary<string, string>();
		}

		/// <summary>
		/// Adds a queue to the configuration
		/// </summary>
		public void AddQueue(CCConfigurationQueue a_configurationQueue)
		{
			if(a_configurationQueue == null)
			{
				throw new ArgumentNullException("a_configurationQueue");
			}
		   
		    lock (m_lock)
			{
				// A queue whose ID is already present is ignored without error. Only a new queue
				// is validated, and if Validate throws, nothing is added.
				if(!m_configurationQueues.Exists(x => x.ID.Equals(a_configurationQueue.ID)))
				{
					a_configurationQueue.Validate();
					m_configurationQueues.Add(a_configurationQueue);
				}
			}
		}

		/// <summary>
		/// Removes the queue with the specified queue ID
		/// </summary>
		public void RemoveQueue(Guid a_queueID)
		{
			// Guid.Empty is rejected. An ID with no matching queue leaves the list unchanged.
			if (Guid.Empty.Equals(a_queueID))
			{
				throw new ArgumentNullException("a_queueID");
			}

			lock (m_lock)
			{
				m_configurationQueues.RemoveAll(x => x.ID.Equals(a_queueID));
			}
		}

		public void RemoveAllQueues()
		{
			lock (m_lock)
			{
				m_configurationQueues.Clear();
			}
		}

		/// <summary>
		/// Get Exclusions from queues
		/// </summary>
		public IEnumerable<IATScheduledExclusion> GetExclusions()
		{
			List<IATScheduledExclusion> listExclusions = new List<IATScheduledExclusion>();

			// Queues without a ScheduledWeek add nothing. The exclusions of the others are joined
			// in queue order, so the result can be empty.
			foreach (var queueInfo in m_configurationQueues)
			{
				if (queueInfo.ScheduledWeek != null)
				{
					IReadOnlyList<IATScheduledExclusion> exclusionGroups = queueInfo.ScheduledWeek.GetExclusions();

					if (exclusionGroups.Count > 0)
					{
						listExclusions.AddRange(exclusionGroups);
					}
				}
			}

			return listExclusions;
		}

		/// <summary>
		/// Validates the configurtion
		/// </summary>
		public override void Validate()
		{
			if (Extensions == null)
			{
				throw new ArgumentNullException("Extensions");
			}

			lock (m_lock)
			{
				foreach(CCConfigurationQueue configQueue in m_configurationQueues)
				{
					configQueue.Validate();
				}
			}

			// This runs after the queue checks, so a bad queue is reported before a blank Name or
			// an invalid user.
			base.Validate();
		}

	}
}
