using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using CALBEREL.Atlas.ScheduleCollection;
using System.Text;
using System.Collections.ObjectModel;
namespace CALBEREL.Atlas.TeamDesk
{
	/// <summary>
	/// Represents a queue configuration.
	/// </summary>
    [Serializable]
    public class CCConfigurationQueue : CCConfigurationQueueBase
    {
		/// <summary>
		/// Gets all sound bases of this queue configuration.
		/// </summary>
		public ReadOnlyCollection<CCConfigurationSoundBase> Sounds { get; private set; }
		/// <summary>
		/// Gets all forwardings of this queue configuration.
		/// </summary>
		public ReadOnlyCollection<CCConfigurationForwarding> Forwardings { get; private set; }
		/// <summary>
		/// Gets or sets the schedule of the queue configuration.
		/// </summary>
        public ATScheduledWeek ScheduledWeek { get; set; }
		/// <summary>
		/// Gets or sets the custom extensions of the queue configuration.
        /// </summary>
        public ConcurrentDictionary<string, string> Extensions { get; set; }
		/// <summary>
		/// Gets or sets the notification recipients of the queue configuration as list of email addresses seperated by semicolon.
		/// </summary>
        public string NotificationRecipients { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether the container user of the queue configuration is automatically considered an agent.
		/// </summary>
		public bool ContainerUserAsAgent { get; set; }
		/// <summary>
		/// Gets or sets the guid of the cno service configuration.
		/// </summary>
        public ATGuid CnoServiceGuid { get; set; }
		/// <summary>
		/// Gets or sets the AnnouncementFrequency time of the queue configuration.
		/// </summary>
        public int AnnouncementFrequency { get; set; }
		/// <summary>
		/// Gets or sets the post processing time of the queue configuration.
		/// </summary>
        public ATCallCenterPostProcessingTime PostProcessingTime { get; set; }
		/// <summary>
		/// Gets or sets the max wait time until No agent wait time has been reached queue configuration.
		/// </summary>
        public int MaxWaitTimeNoAgentTimeReached { get; set; }
		/// <summary>
		/// Gets or sets the wait time of the queue tier rule.
		/// </summary>
		public int TierRuleWaitSeconds { get; set; }
		/// <summary>
		/// Gets or sets the deadline of the abandoned resume function.
		/// </summary>
		public int DiscardAbandonedAfter { get; set; }
		/// <summary>
		/// Gets or sets the time base score method of the queue configuration.
		/// </summary>
        public string TimeBaseScore { get; set; }
		/// <summary>
		/// Gets or sets the record name template of the queue configuration.
		/// </summary>
		public string RecordTemplate { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether the queue tier rules apply for the queue configuration.
		/// </summary>
        public bool TierRulesApply { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether the queue tier rule wait multiplies the level of the queue configuration.
		/// </summary>
        public bool TierRuleWaitMultiplyLevel { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether the queue tier rule no agent no wait is enabled.
		/// </summary>
		public bool TierRuleNoAgentNoWait { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether the function of resuming abandoned calls is enabled.
		/// </summary>
		public bool AbandonedResumeAllowed { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether the forwarding of calls is enabled out of business hours.
		/// </summary>
		public bool ForwardingOutsideBusinessActive { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether the forwarding of calls is enabled during business hours.
		/// </summary>
        public bool ForwardingInsideBusinessActive { get; set; }
		/// <summary>
		/// Gets or sets the availability KPI value of the queue configuration.
		/// </summary>
		public int KPIAvailableAgent { get; set; }
		/// <summary>
		/// Gets or sets the queued calls KPI value of the queue configuration.
		/// </summary>
		public int KPIQueueCaller { get; set; }
		/// <summary>
		/// Gets or sets the longest wait KPI of the queue configuration.
		/// </summary>
		public int KPILongestWaitingCaller { get; set; }
		/// <summary>
		/// Gets or sets the max wait time when no agents of the queue configuration.
		/// </summary>
		public int MaxWaitTimeNoAgent
		{
			get { return m_maxWaitTimeNoAgent; }
			set { m_maxWaitTimeNoAgent = value; }
		}
        /// <summary>
        /// Gets or sets the max missed calls of the queue configuration.
        /// </summary>
        public int MaxMissedCalls
        {
            get { return m_maxMissedCalls; }
            set { m_maxMissedCalls = value; }
        }
		/// <summary>
		/// Gets or sets the max wait time of the queue configuration.
		/// </summary>
		public int MaxWaitTime
		{
			get { return m_maxWaitTime; }
			set { m_maxWaitTime = value; }
		}
		/// <summary>
		/// Gets or sets the agent call timeout of the queue configuration.
		/// </summary>
		public int AgentCallTimeout
		{
			get { return m_agentCallTimeout; }
			set { m_agentCallTimeout = value; }
		}
		/// <summary>
		/// Gets or sets the caller busy time of the queue configuration.
		/// </summary>
		public int AgentBusy
		{
			get { return m_agentBusy; }
			set { m_agentBusy = value; }
		}
		/// <summary>
		/// Gets or sets the agent no answer time of the queue configuration.
		/// </summary>
		public int AgentNoAnswer
		{
			get { return m_agentNoAnswer; }
			set { m_agentNoAnswer = value; }
		}
		/// <summary>
		/// Gets or sets the agent reject the call time of the queue configuration.
		/// </summary>
        public int AgentRejectTheCall
		{
			get { return m_agentRejectTheCall; }
			set { m_agentRejectTheCall = value; }
		}
		/// <summary>
		/// Gets or sets the journal details of this queue configuration.
		/// </summary>
		public ATCallCenterJournalDetails JournalDetails { get; set; }
		/// <summary>
		/// Gets the maximum capabilities of this queue configuration.
		/// </summary>
		public ATCallCenterQueueCaps MaxCapabilities { get; private set; }
		private readonly List<CCConfigurationSoundBase> m_configurationSoundBases = new List<CCConfigurationSoundBase>();
		private readonly List<CCConfigurationForwarding> m_configurationForwardings = new List<CCConfigurationForwarding>();
		private readonly object m_lock = new object();	
        /// <summary>
        /// Maps monitoring exclusions IDs to sound IDs to allow mapping between diagonsis identifier and sound.
        /// </summary>
        public readonly ConcurrentDictionary<Guid, Guid> ScheduledExclusionsSoundMap = new ConcurrentDictionary<Guid, Guid>();
        private int m_maxWaitTimeNoAgent;
        private int m_maxWaitTime;
		private int m_agentCallTimeout;
		private int m_agentBusy;
		private int m_agentNoAnswer;
		private int m_agentRejectTheCall;
        private int m_maxMissedCalls;

		/// <summary>
		/// Create a new instance of the <see cref="CCConfigurationQueue"/> class for the give parameters.
		/// </summary>
		/// <param name="a_ID">The id of the queue configuration.</param>
        /// <param name="a_name">The name of the queue configuration.</param>
		/// <param name="a_description">The description of the queue configuration.</param>
		/// <param name="a_containerID">The id of the container of the queue configuration</param>
		/// <param name="a_containerName">The name of the container of the queue configuration</param>
		public CCConfigurationQueue(Guid a_ID, string a_name, string a_description, Guid a_containerID, string a_containerName)
			: base(a_ID, a_name, a_description, a_containerID, a_containerName, ATCallCenterQueueStrategy.Rotation)
        {
            // The schedule starts with no business hours and no exclusions, so Validate passes the
            // exclusion/sound-map count check only while the sound map is also empty.
            ScheduledWeek = new ATScheduledWeek(null, null,false, null, null);
            // Sounds and Forwardings are live read-only views over the private lists, so changes
            // made through the Add and Remove methods show up in them at once.
            Sounds = m_configurationSoundBases.AsReadOnly();
			Forwardings = m_configurationForwardings.AsReadOnly();
			Extensions = new ConcurrentDictionary<string, string>();
			NotificationRecipients = "";
			PostProcessingTime = ATCallCenterPostProcessingTime.Inactive;
			ContainerUserAsAgent = true;
			CnoServiceGuid = ATGuid.EmptyGuid();
			// These are the defaults a new queue starts with; the four agent timing values below
			// must match the defaults passed to GetOrAddExtension in Validate, or they would be
			// written into Extensions as if they had been customised.
			AnnouncementFrequency = 90;
			MaxWaitTimeNoAgentTimeReached = 5;
			TierRuleWaitSeconds = 300;
			DiscardAbandonedAfter = 60;
			TimeBaseScore = "system";
			RecordTemplate = "";
			TierRulesApply = false;
			TierRuleWaitMultiplyLevel = true;
			TierRuleNoAgentNoWait = false;
			AbandonedResumeAllowed = false;
			ForwardingOutsideBusinessActive = false;
			ForwardingInsideBusinessActive = false;
			KPIAvailableAgent = 1;
			KPIQueueCaller = 3;
			KPILongestWaitingCaller = 120;
			MaxWaitTimeNoAgent = 300;
			MaxWaitTime = 300;
			MaxMissedCalls = 0;
			// Keep these four in step with the values in Validate: 30, 60, 3 and 300.
			AgentCallTimeout = 30;
			AgentBusy = 60;
			AgentNoAnswer = 3;
			AgentRejectTheCall = 300;
			JournalDetails = ATCallCenterJournalDetails.Attempts | ATCallCenterJournalDetails.Agents;
			MaxCapabilities = ATCallCenterQueueCaps.TierRules | ATCallCenterQueueCaps.AbandonedResume
				| ATCallCenterQueueCaps.BusinessHours | ATCallCenterQueueCaps.CNO | ATCallCenterQueueCaps.ExtendedStatistic | ATCallCenterQueueCaps.JournalForwarding;
        }

		/// <summary>
		/// Sets the journal detailing of this queue configuration.
		/// </summary>
		/// <param name="a_journalDetailing">The journal detailing to set.</param>
        public void SetJournalDetailing(CCConfigurationQueueJournalDetails a_journalDetailing)
		{
			// Any other value leaves JournalDetails unchanged.
			switch (a_journalDetailing)
			{
				case CCConfigurationQueueJournalDetails.Basic:
					this.JournalDetails = ATCallCenterJournalDetails.Attempts;
					break;
				case CCConfigurationQueueJournalDetails.Detailed:
					this.JournalDetails = ATCallCenterJournalDetails.Attempts | ATCallCenterJournalDetails.Agents;
					break;
			}
		}

		/// <summary>
		/// Gets the journal detailing of this queue configuration.
		/// </summary>
		/// <returns>The computed journal detailing.</returns>
		public CCConfigurationQueueJournalDetails GetJournalDetailing()
		{
			// Anything without both Attempts and Agents set reads as Basic, including a value with
			// no flags at all, so Basic is the fallback and the else branch changes nothing.
			CCConfigurationQueueJournalDetails result = CCConfigurationQueueJournalDetails.Basic;
			if (((this.JournalDetails & ATCallCenterJournalDetails.Attempts) != 0) &&
				((this.JournalDetails & ATCallCenterJournalDetails.Agents) != 0))
			{
				result = CCConfigurationQueueJournalDetails.Detailed;
			}
			else if ((this.JournalDetails & ATCallCenterJournalDetails.Attempts) != 0)
			{
				result = CCConfigurationQueueJournalDetails.Basic;
			}
			return result;
		}

		/// <summary>
		/// Returns sound ID of specific exclusion.
		/// </summary>
		/// <param name="a_exclusion">Scheduled exclusion.</param>
		/// <returns>Sound ID of specific exclusion./></returns>
        public Guid GetSoundIdFromExclusionSoundMap(ATScheduledExclusion a_exclusion)
        {
			if (a_exclusion == null)
			{
				throw new ArgumentNullException("a_exclusion");
			}
            Guid id;
            Guid emptyId = System.Guid.Empty;
            // An empty exclusion ID is rejected before the lookup, so callers can tell a missing
            // ID apart from an unmapped one.
            if (emptyId.Equals(a_exclusion.ID))
            {
                throw new ArgumentNullException("ID");
            }
            // An exclusion with no mapped sound throws instead of returning an empty Guid.
            if (!this.ScheduledExclusionsSoundMap.TryGetValue(a_exclusion.ID, out id))
            {
                throw new ArgumentOutOfRangeException("ID");
            }
            return id;
        }

		/// <summary>
		/// Adds a configuration sound base to this queue configuration.
		/// </summary>
		/// <param name="a_configurationSoundBase">The configuration sound base to add.</param>
		public void AddSound(CCConfigurationSoundBase a_configurationSoundBase)
		{
			if (a_configurationSoundBase == null)
			{
				throw new ArgumentNullException("a_configurationSoundBase");
			}

			lock (m_lock)
			{
				// A sound counts as a duplicate only when both ID and SoundUsage match, so one
				// sound ID can be added once for each usage. Duplicates are skipped silently.
				if (!this.m_configurationSoundBases.Exists(x => (x.ID.Equals(a_configurationSoundBase.ID) && (x.SoundUsage.Equals(a_configurationSoundBase.SoundUsage)))))
				{
					// Validation runs only for new entries and before the Add, so an invalid sound
					// is never stored. Validate(false) skips the file name check.
					a_configurationSoundBase.Validate(false);
					this.m_configurationSoundBases.Add(a_configurationSoundBase);
				}
			}
		}

		/// <summary>
		/// Removes a configuration sound base to this queue configuration.
		/// </summary>
		/// <param name="a_soundID">The sound ID of the configuration sound base to remove.</param>
		public void RemoveSound(Guid a_soundID)
		{
			Guid emptyId = System.Guid.Empty;
			if (emptyId.Equals(a_soundID))
			{
				throw new ArgumentNullException("a_soundID");
			}

			lock (m_lock)
			{
				// This removes every entry with this ID, whatever its SoundUsage.
				this.m_configurationSoundBases.RemoveAll(x => x.ID.Equals(a_soundID));
			}
		}

		/// <summary>
		/// Removes all configuration sound bases from this queue configuration.
		/// </summary>
		public void RemoveAllSounds()
		{
			lock (m_lock)
			{
				this.m_configurationSoundBases.Clear();
			}
		}

		/// <summary>
		/// Adds a configuration forwaring to this queue configuration.
		/// </summary>
		/// <param name="a_configurationForwarding">The configuration forwarding to add.</param>
		public void AddForwarding(CCConfigurationForwarding a_configurationForwarding)
		{
			if (a_configurationForwarding == null)
			{
				throw new ArgumentNullException("a_configurationForwarding");
			}

			lock (m_lock)
			{
				// Forwardings are unique by ID alone; adding a second one with the same ID does
				// nothing.
				if (!this.m_configurationForwardings.Exists(x => x.ID.Equals(a_configurationForwarding.ID)))
				{
					// Validate may clear TargetQueue on the forwarding passed in, so the caller's
					// object can change.
					a_configurationForwarding.Validate();
					this.m_configurationForwardings.Add(a_configurationForwarding);
				}
			}
		}

		/// <summary>
		/// Removes a configuration forwarding to this queue configuration.
		/// </summary>
		/// <param name="a_forwardingID">The forwarding ID of the configuration forwarding to remove.</param>
		public void RemoveForwarding(Guid a_forwardingID)
		{
			Guid emptyId = System.Guid.Empty;
			if (emptyId.Equals(a_forwardingID))
			{
				throw new ArgumentNullException("a_forwardingID");
			}

			lock (m_lock)
			{
				this.m_configurationForwardings.RemoveAll(x => x.ID.Equals(a_forwardingID));
			}
		}

		/// <summary>
		/// Removes all configuration forwaradings to this queue configuration.
		/// </summary>
		public void RemoveAllForwardings()
		{
			lock (m_lock)
			{
				this.m_configurationForwardings.Clear();
			}
		}

        /// <summary>
        /// Validates the queue configuration.
        /// </summary>
        public override void Validate()
        {
            {
				Guid emptyId = System.Guid.Empty;
                if (emptyId.Equals(this.ID))
                {
                    throw new ArgumentNullException("ID");
                }
            }

            {
				Guid emptyId = System.Guid.Empty;
                if (emptyId.Equals(this.ContainerID))
                {
                    throw new ArgumentNullException("ContainerID");
                }
            }


            if (string.IsNullOrWhiteSpace(Name))
            {
                throw new ArgumentNullException("Name");
            }

			if (!Enum.IsDefined(typeof(ATCallCenterQueueStrategy), this.DistributionStrategy))
			{
				throw new ArgumentOutOfRangeException("DistributionStrategy");
			}

			if (!Enum.IsDefined(typeof(ATCallCenterPostProcessingTime), this.PostProcessingTime))
			{
				throw new ArgumentOutOfRangeException("PostProcessingTime");
			}

            // Every schedule exclusion needs exactly one mapped sound. Counts are compared first,
            // then each key, so extra map entries and missing ones both fail. This dereferences
            // ScheduledWeek before the null check below.
            if (this.ScheduledWeek.Exclusions.Count != this.ScheduledExclusionsSoundMap.Count)
            {
                throw new ArgumentOutOfRangeException("Count");
            }

			foreach (ATScheduledExclusion exclusion in this.ScheduledWeek.Exclusions)
            {
                if (!this.ScheduledExclusionsSoundMap.ContainsKey(exclusion.ID))
                {
                    throw new ArgumentOutOfRangeException("ScheduledExclusionsSoundMap");
                }
            }
			
			if (this.ScheduledWeek == null)
			{
				throw new ArgumentNullException("ScheduledWeek");
			}

            if (this.Extensions == null)
            {
                throw new ArgumentNullException("Extensions");
            }

			if (this.AnnouncementFrequency < 0)
			{
				throw new ArgumentOutOfRangeException("AnnouncementFrequency");
			}
        
            if(this.MaxWaitTime < 0)
			{
				throw new ArgumentOutOfRangeException("MaxWaitTime");
			}

			lock (m_lock)
			{
				foreach (CCConfigurationSoundBase configurationSoundBase in m_configurationSoundBases)
				{
					configurationSoundBase.Validate(false);
				}
			}

			// Keys with null or empty values are first collected and then removed, so the
			// dictionary is not changed while the ForEach walks over it.
			List<String> keysToRemove = new List<string>();
			this.Extensions.ForEach(pair =>
			{
				string key = pair.Key;
				string value = pair.Value;

				if (string.IsNullOrEmpty(value))
					keysToRemove.Add(key);
			});

			keysToRemove.ForEach(key =>
			{
				string removedItem;
				this.Extensions.TryRemove(key, out removedItem);
			});

			// This syncs the agent timing fields with Extensions: a stored value overrides the
			// field, and a field that differs from its default is written back. The defaults must
			// match the constructor.
			this.GetOrAddExtension("AgentCallTimeout", ref this.m_agentCallTimeout, 30);
			this.GetOrAddExtension("AgentBusy", ref this.m_agentBusy, 60);
			this.GetOrAddExtension("AgentNoAnswer", ref this.m_agentNoAnswer, 3);
			this.GetOrAddExtension("AgentRejectTheCall", ref this.m_agentRejectTheCall, 300);
			
			// The base check runs last, after Extensions has been normalised, and it checks agents
			// and ContainerName, which this override does not.
			base.Validate();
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
                sb.AppendLine(String.Format("\tID:{0}\n\tName:{1}\n\tDescription:{2}\n\tDistributionStrategy:{3}\n\tNotificationRecipients:{4}\n\tPostProcessingTime:{5}\n\tJournalDetails:{6}",
                                  ID,
                                  Name,
                                  Description,
                                  DistributionStrategy,
                                  NotificationRecipients,
                                  PostProcessingTime,
                                  JournalDetails));       
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Formatting errors are returned as text so that logging never throws.
                return ex.Message;
            }
        }
        /// <summary>
        /// Helper method to retrieve a value from the successively extension dictionary and set the a_extensionValue in the scripting.
        /// </summary>
        /// <param name="a_extensionName">The name of the extension.</param>
        /// <param name="a_extensionValue">The value of the extension to be filled.</param>
        /// <param name="a_default">The default if value is of the extension wasn't found.</param>
        private void GetOrAddExtension(string a_extensionName, ref int a_extensionValue, int a_default)
        {
			if (this.Extensions.ContainsKey(a_extensionName))
			{
				string value;
				if (this.Extensions.TryGetValue(a_extensionName, out value))
				{
					int intValue;
					try
					{
						intValue = int.Parse(value);
					}
					catch (Exception)
					{
						intValue = 0;
					}

					if (intValue == 0)
						intValue = a_default;

					a_extensionValue = intValue;

					if (a_extensionValue == a_default)
					{
						string removedItem;
						this.Extensions.TryRemove(a_extensionName, out removedItem);
					}
				}
			}
			else if (a_extensionValue != a_default)
			{
				var newValue = a_extensionValue.ToString();
				this.Extensions.AddOrUpdate(a_extensionName, newValue, (key, oldValue) => { return newValue; });
			}
		}

		/// <summary>
		/// Helper method to retrieve a value from the successively extension dictionary and set the a_extensionValue in the scripting.
		/// </summary>
		/// <param name="a_extensionName">The name of the extension.</param>
		/// <param name="a_extensionValue">The value of the extension to be filled.</param>
		/// <param name="a_default">The default if value is of the extension wasn't found.</param>
		private void GetOrAddExtension(string a_extensionName, ref string a_extensionValue, string a_default)
		{
			if (this.Extensions.ContainsKey(a_extensionName))
			{
				string value;
				if (this.Extensions.TryGetValue(a_extensionName, out value))
				{
					if (value == null)
						value = a_default;

					if (string.IsNullOrEmpty(value))
						value = a_default;

					a_extensionValue = value;

					if (a_extensionValue == a_default)
					{
						string removedItem;
						this.Extensions.TryRemove(a_extensionName, out removedItem);
					}
				}
			}
			else if (a_extensionValue != a_default)
			{
				var newValue = a_extensionValue;
				this.Extensions.AddOrUpdate(a_extensionName, newValue, (key, oldValue) => { return newValue; });
			}
		}
	}
}
