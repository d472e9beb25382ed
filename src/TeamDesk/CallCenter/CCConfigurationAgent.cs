using CALBEREL.Atlas.ScheduleCollection.Public;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// Basic agent configuration from which more complex configs inherit
	/// </summary>
	[Serializable]
	public class CCConfigurationAgent
	{
		/// <summary>
		/// Free-form key/value pairs attached to the agent. Validate rejects null if the setter is
		/// used to clear it.
		/// </summary>
		public ConcurrentDictionary<string, string> Extensions { get; set; }

		/// <summary>
		/// The user ID; it is fixed after construction and serves as the agent's identity.
		/// </summary>
		public Guid ID { get; private set; }
		public Guid QueueID { get; set; }
		public int AgentLevel { get; set; }
		public int AgentPriority { get; set; }


		/// <summary>
		/// Object constructor
		/// </summary>
		public CCConfigurationAgent(Guid a_userID, Guid a_queueID, int a_agentLevel, int a_agentPriority)
		{
			ID = a_userID;
			QueueID = a_queueID;
			AgentLevel = a_agentLevel;
			AgentPriority = a_agentPriority;

			Extensions = new ConcurrentDictionary<string, string>();
		}

		/// <summary>
		/// Checks if the configuration is valid
		/// </summary>
		public void Validate()
		{
			// An empty GUID counts as missing and is reported as a null argument.
			if(Guid.Empty.Equals(ID))
			{
				throw new ArgumentNullException("ID");
			}

			if (Guid.Empty.Equals(QueueID))
			{
				throw new ArgumentNullException("QueueID");
			}

			if (Extensions == null)
			{
				throw new ArgumentNullException("Extensions");
			}
		}

		/// <summary>
		/// Pretty prints the contents of the configuration
		/// </summary>
		public override string ToString()
		{
			// Text output must never throw; any formatting failure returns the exception message
			// instead.
			try
			{
				StringBuilder strBuilder = new StringBuilder();
				strBuilder.AppendLine(GetType().Name);
				strBuilder.AppendLine(string.Format("\tID:{0}\n\tAgentLevel:{1}\n\tAgentPriority={2}", ID, AgentLevel, AgentPriority));

				return strBuilder.ToString();
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

	}
}
