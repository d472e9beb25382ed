using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.ObjectModel;
namespace CALBEREL.Atlas.TeamDesk
{
    /// <summary>
    /// This holds the identity, agents and distribution strategy that every queue configuration
    /// shares. ID, names and container are set only by the constructor.
    /// </summary>
    [Serializable]
    public class CCConfigurationQueueBase
    {
		/// <summary>
		/// Gets all queue agents of this queue configuration.
		/// </summary>
        public ReadOnlyCollection<CCConfigurationAgent> Agents { get; private set; }
		/// <summary>
		/// Gets the ID of the queue configuration.
		/// </summary>
        public Guid ID { get; private set; }
		/// <summary>
		/// Gets the name of the queue configuration.
		/// </summary>
        public string Name { get; private set; }
		/// <summary>
		/// Gets the description of the queue configuration.
		/// </summary>
		public string Description { get; private set; }
		/// <summary>
		/// Gets the id of the container of the queue configuration.
		/// </summary>
		public Guid ContainerID { get; private set; }
		/// <summary>
		/// Gets the name of the container of the queue configuration.
		/// </summary>
		public string ContainerName { get; private set; }
		/// <summary>
		/// Gets or sets the distribution strategy of the queue configuration.
		/// </summary>
		public ATCallCenterQueueStrategy DistributionStrategy { get; set; }
		private readonly List<CCConfigurationAgent> m_configurationAgents = new List<CCConfigurationAgent>();
		private readonly object m_lock = new object();	
	
		/// <summary>
		/// Create a new instance of the <see cref="CCConfigurationQueueBase"/> class for the give parameters.
		/// </summary>
		/// <param name="a_ID">The id of the queue configuration.</param>
        /// <param name="a_name">The name of the queue configuration.</param>
		/// <param name="a_description">The description of the queue configuration.</param>
		/// <param name="a_containerID">The id of the container of the queue configuration</param>
		/// <param name="a_containerName">The name of the container of the queue configuration</param>
		/// <param name="a_strategy">The distribution strategy of the queue configuration.</param>
		public CCConfigurationQueueBase(Guid a_ID, string a_name, string a_description, Guid a_containerID, string a_containerName, ATCallCenterQueueStrategy a_strategy = ATCallCenterQueueStrategy.Rotation)
        {
            // Agents is a live read-only view over the private list.
            this.Agents = this.m_configurationAgents.AsReadOnly();
			this.ID = a_ID;
			this.Name = a_name;
			this.Description = a_description;
			this.ContainerID = a_containerID;
			this.ContainerName = a_containerName;
			this.DistributionStrategy = a_strategy;
        }
        /// <summary>
		/// Adds a configuration queue agent to this queue configuration.
		/// </summary>
		/// <param name="a_configurationAgent">The configuration queue agent to add.</param>
        public void AddAgent(CCConfigurationAgent a_configurationAgent)
        {
            if (a_configurationAgent == null)
            {
                throw new ArgumentNullException("a_configurationAgent");
            }

			lock (m_lock)
			{
				// Agents are unique by ID. A duplicate is ignored without validation, and a new
				// agent must pass Validate before it is stored.
				if (!this.m_configurationAgents.Exists(x => x.ID.Equals(a_configurationAgent.ID)))
				{
					a_configurationAgent.Validate();
					this.m_configurationAgents.Add(a_configurationAgent);
				}
			}
        }

		/// <summary>
		/// Removes a configuration queue agent to this queue configuration.
		/// </summary>
		/// <param name="a_agentID">The ID of the configuration queue agent to remove.</param>
		public void RemoveAgent(Guid a_agentID)
		{
			Guid emptyId = System.Guid.Empty;
			// An empty ID throws rather than silently removing nothing.
			if (emptyId.Equals(a_agentID))
			{
				throw new ArgumentNullException("a_agentID");
			}

			lock (m_lock)
			{
				this.m_configurationAgents.RemoveAll(x => x.ID.Equals(a_agentID));
			}
		}

		/// <summary>
		/// Removes all configuration queue agents from this queue configuration.
		/// </summary>
		public void RemoveAllAgents()
		{
			lock (m_lock)
			{
				this.m_configurationAgents.Clear();
			}
		}
		/// <summary>
		/// Validates the queue configuration.
		/// </summary>
		public virtual void Validate()
		{
			{
				Guid emptyId = System.Guid.Empty;
				if (emptyId.Equals(this.ID))
				{
					throw new ArgumentNullException("ID");
				}
			}

			if (string.IsNullOrWhiteSpace(Name))
			{
				throw new ArgumentNullException("Name");
			}

			{
				Guid emptyId = System.Guid.Empty;
				if (emptyId.Equals(this.ContainerID))
				{
					throw new ArgumentNullException("ContainerID");
				}
			}
			// Unlike the ID checks, a whitespace-only container name also fails here.
			if (string.IsNullOrWhiteSpace(this.ContainerName))
			{
				throw new ArgumentNullException("ContainerName");
			}

			// This takes the base lock, which is a different object from the derived class's lock,
			// so agent changes and sound changes do not block each other.
			lock (m_lock)
			{
				foreach (CCConfigurationAgent configurationAgent in m_configurationAgents)
				{
					configurationAgent.Validate();
				}
			}
		}
	
		/// <summary>
		/// Returns the compiled configuraiton as text
		/// </summary>
        public override string ToString()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(GetType().Name);
                sb.AppendLine(String.Format("\tID:{0}\n\tName:{1}\n\tDescription:{2}\tID:{3}\n\tName:{4}",
                                  ID,
                                  Name,
                                  Description,
								  ContainerID,
								  ContainerName));   
                
                return sb.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
	}
}
