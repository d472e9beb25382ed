/*
 * Event arguments describing one configuration change: the container before and after, plus added,
 * updated and removed users and queues. The derived class adds the same three lists for agents.
 * Each constructor rejects a null argument with ArgumentNullException naming that parameter, and
 * exposes each list as a read-only view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{	
	/// <summary>
	/// EventArgs for changes in the configuration
	/// </summary>
	public class CCConfigurationEventArgsBase : EventArgs
	{
	   public CCConfigurationEventArgsBase(
			CCConfigurationContainer a_before, 
			CCConfigurationContainer a_after,
			List<CCConfigurationUser> a_usersAdded,
			List<CCConfigurationUser> a_usersUpdated,
			List<CCConfigurationUser> a_usersRemoved,
			List<CCConfigurationQueue> a_queuesAdded,
			List<CCConfigurationQueue> a_queuesUpdated,
			List<CCConfigurationQueue> a_queuesRemoved)
		{
			if(a_usersAdded == null)
			{
				throw new ArgumentNullException("a_usersAdded");
			}

			if(a_usersUpdated == null)
			{
				throw new ArgumentNullException("a_usersUpdated");
			}

			if(a_usersRemoved == null)
			{
				throw new ArgumentNullException("a_usersRemoved");
			}

			if(a_queuesAdded == null)
			{
				throw new ArgumentNullException("a_queuesAdded");
			}

			if(a_queuesUpdated == null)
			{
				throw new ArgumentNullException("a_queuesUpdated");
			}

			if(a_queuesRemoved == null)
			{
				throw new ArgumentNullException("a_queuesRemoved");
			}

			// The six lists are checked first, so a call with both a null list and a null
			// container reports the list.
			Before = a_before ?? throw new ArgumentNullException("a_before");

			After = a_after ?? throw new ArgumentNullException("a_after");

			// AsReadOnly wraps the caller's list instead of copying it, so any later change to
			// that list shows through these properties.
			UsersAdded = a_usersAdded.AsReadOnly();
			UsersUpdated = a_usersUpdated.AsReadOnly();
			UsersRemoved = a_usersRemoved.AsReadOnly();
			QueuesAdded = a_queuesAdded.AsReadOnly();
			QueuesUpdated = a_queuesUpdated.AsReadOnly();
			QueuesRemoved = a_queuesRemoved.AsReadOnly();			
		}

		public CCConfigurationContainer Before { get; }
		public CCConfigurationContainer After { get; }

		public ReadOnlyCollection<CCConfigurationUser> UsersAdded { get; }
		public ReadOnlyCollection<CCConfigurationUser> UsersUpdated { get; }
		public ReadOnlyCollection<CCConfigurationUser> UsersRemoved { get; }

		public ReadOnlyCollection<CCConfigurationQueue> QueuesAdded { get; }
		public ReadOnlyCollection<CCConfigurationQueue> QueuesUpdated { get; }
		public ReadOnlyCollection<CCConfigurationQueue> QueuesRemoved { get; }

		/// <summary>
		/// Pretty prints the contents of the config update
		/// </summary>
		public override string ToString()
		{
			try
			{
				StringBuilder strBuilder = new StringBuilder();
				strBuilder.AppendLine(this.GetType().Name);
				// Before and After print through CCConfigurationContainerBase.ToString, which
				// CCConfigurationContainer does not override. Only header fields appear, not
				// queues, users or extensions.
				strBuilder.AppendLine(string.Format("\tBefore:{0}\n\tAfter:{1}", Before, After));

				return strBuilder.ToString();
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}
	}

	/// <summary>
	/// EventArgs for changes in the configuration 
	/// </summary>
	public class CCConfigurationEventArgs : CCConfigurationEventArgsBase
	{
		public CCConfigurationEventArgs(CCConfigurationContainer a_before, CCConfigurationContainer a_after, List<CCConfigurationUser> a_usersAdded, List<CCConfigurationUser> a_usersUpdated, List<CCConfigurationUser> a_usersRemoved, List<CCConfigurationQueue> a_queuesAdded, List<CCConfigurationQueue> a_queuesUpdated, List<CCConfigurationQueue> a_queuesRemoved, List<CCConfigurationAgent> a_agentsAdded, List<CCConfigurationAgent> a_agentsUpdated, List<CCConfigurationAgent> a_agentsRemoved) : base(a_before, a_after, a_usersAdded, a_usersUpdated, a_usersRemoved, a_queuesAdded, a_queuesUpdated, a_queuesRemoved)
		{
			// The base constructor runs first, so its checks on the containers, users and queues
			// fire before these agent list checks.
			if (a_agentsAdded == null)
			{
				throw new ArgumentNullException("a_agentsAdded");
			}

			if (a_agentsUpdated == null)
			{
				throw new ArgumentNullException("a_agentsUpdated");
			}

			if (a_agentsRemoved == null)
			{
				throw new ArgumentNullException("a_agentsRemoved");
			}
			AgentsAdded = a_agentsAdded.AsReadOnly();
			AgentsUpdated = a_agentsUpdated.AsReadOnly();
			AgentsRemoved = a_agentsRemoved.AsReadOnly();
		}

		public ReadOnlyCollection<CCConfigurationAgent> AgentsAdded { get; }
		public ReadOnlyCollection<CCConfigurationAgent> AgentsUpdated { get; }
		public ReadOnlyCollection<CCConfigurationAgent> AgentsRemoved { get; }

	}
}
