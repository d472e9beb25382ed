using CALBEREL.Atlas.ScheduleCollection.Public;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
    #region CCConfigurationQueue
    /// <summary>
    /// Queue settings, sounds and forwardings. Several timeouts are also carried in Extensions as
    /// strings, and Validate syncs them with the typed fields.
    /// </summary>
    [Serializable]
    public class CCConfigurationQueue : CCConfigurationQueueBase
    {
        #region Fields and Properties
        /// <summary>
        /// Sounds are unique by the pair of ID and SoundUsage, so one sound ID may appear once for
        /// each usage.
        /// </summary>
        private readonly List<CCConfigurationSoundBase> m_configurationSoundBases = new List<CCConfigurationSoundBase>();

        private readonly List<CCConfigurationForwarding> m_configurationForwardings = new List<CCConfigurationForwarding>();

        /// <summary>
        /// Guards both the sound and forwarding lists. It is separate from the lock in the base
        /// class, which guards only the agents.
        /// </summary>
        private readonly object m_lock = new object();

        /// <summary>
        /// The schedule data of the queue. 
        /// </summary>
        public IATScheduledWeekConfig ScheduledWeek { get; set; }

        /// <summary>
        /// A read-only view over the live list, so it shows later adds and removes. Enumerating it
        /// while another thread changes the list can throw.
        /// </summary>
        public ReadOnlyCollection<CCConfigurationSoundBase> Sounds { get; private set; }

        public ReadOnlyCollection<CCConfigurationForwarding> Forwardings { get; private set; }

        /// <summary>
        /// A list of additional parameters that can be defined as an (string, string) dictionary pair.
        /// </summary>
        public ConcurrentDictionary<string, string> Extensions { get; set; }

        /// <summary>
        /// Contains sound ids for each scheduled exclusion (key: scheduled exclusion id, value: sound id).
        /// </summary>
        public readonly ConcurrentDictionary<Guid, Guid> ScheduledExclusionsSoundMap = new ConcurrentDictionary<Guid, Guid>();

        /// <summary>
        /// Notify If no Agent is available, missed calls or ability to work posponed: A comma separated list of user that will receive inmail. optional.
        /// </summary>
        public string NotificationRecipients { get; set; }


        /// <summary>
        /// Defines post processing time: Do not accept calls immediately after a call has ended. optional. 
        /// Interval for which the callers from this call center are not distributed between agents after a call has been 
        /// completed (enter in minutes). This parameter is recommended to be used only after consultation with CNO developers. optional.
        /// </summary>
        public ATCallCenterPostProcessingTime PostProcessingTime { get; set; }

        /// <summary>
        /// objects that agent is member of are available for queue services. default: true.
        /// </summary>
        public bool ContainerUserAsAgent { get; set; }

        /// <summary>
        /// Application dependent service guid.
        /// </summary>
        public ATGuid CnoServiceGuid { get; set; }
        #endregion


        #region Extensions

        //------------------------------------------------------------------------

        /// <summary>
        /// Default frequency of announcements, max 255 secs 
        /// </summary>
        public int AnnouncementFrequency { get; set; }


        /// <summary>
        /// Maximum waiting time without available agent, max 255 secs 
        /// </summary>
        private int m_maxWaitTimeNoAgent;

        /// <summary>
        /// A plain field-backed property, because the field must be passed by ref to
        /// GetOrAddExtension.
        /// </summary>
        public int MaxWaitTimeNoAgent
        {
            get
            {
                return m_maxWaitTimeNoAgent;
            }
            set
            {
                m_maxWaitTimeNoAgent = value;
            }
        }


        /// <summary>
        /// Maximum number of missed calls for Missed Call option 
        /// </summary>
        private int m_maxMissedCalls;

        public int MaxMissedCalls
        {
            get
            {
                return m_maxMissedCalls;
            }

            set
            {
                m_maxMissedCalls = value;
            }
        }

        /// <summary>
        /// Time caller waits before being offered Posponed Listen, max 255 secs 
        /// </summary>
        private int m_maxWaitTime;

        public int MaxWaitTime
        {
            get
            {
                return m_maxWaitTime;
            }

            set
            {
                m_maxWaitTime = value;
            }
        }


        /// <summary>
        /// Maximum time to fully connect, max 255 secs 
        /// </summary>
        private int m_agentCallTimeout;
        /// <summary>
        /// Backed by a field so Validate can pass it by ref to GetOrAddExtension under the key
        /// "AgentCallTimeout".
        /// </summary>
        public int AgentCallTimeout
        {
            get
            {
                return m_agentCallTimeout;
            }

            set
            {
                m_agentCallTimeout = value;
            }
        }

        /// <summary>
        /// Maximum time before marking agent as \'Busy\', max 255 secs 
        /// </summary>
        private int m_agentBusy;
        /// <summary>
        /// Synced with the "AgentBusy" extension in Validate. Its default there is 60.
        /// </summary>
        public int AgentBusy
        {
            get
            {
                return m_agentBusy;
            }

            set
            {
                m_agentBusy = value;
            }
        }


        /// <summary>
        /// Maximum time before marking agent as \'NoAnswer\', max 255 secs 
        /// </summary>
        private int m_agentNoAnswer;
        /// <summary>
        /// Synced with the "AgentNoAnswer" extension in Validate. Its default there is 3.
        /// </summary>
        public int AgentNoAnswer
        {
            get
            {
                return m_agentNoAnswer;
            }

            set
            {
                m_agentNoAnswer = value;
            }
        }


        /// <summary>
        /// Maximum time before marking agent as \'RejectTheCall\', max 255 secs 
        /// </summary>
        private int m_agentRejectTheCall;
        /// <summary>
        /// Synced with the "AgentRejectTheCall" extension in Validate. Its default there is 300.
        /// </summary>
        public int AgentRejectTheCall
        {
            get
            {
                return m_agentRejectTheCall;
            }

            set
            {
                m_agentRejectTheCall = value;
            }
        }

        //------------------------------------------------------------------------
        #endregion

        /// <summary>
        /// Specify journal details
        /// </summary>
        public ATCallCenterJournalDetails JournalDetails { get; set; }

        /// <summary>
        /// Defines which capabilities will be used by the queue.
        /// </summary>
        public ATCallCenterQueueCaps MaxCapabilities { get; private set; }

        /// <summary>
        /// Determines if a tier rule applies when transitioning from one tier to the next. 
        /// </summary>
        public bool TierRulesApply { get; set; }

        /// <summary>
        /// Determines whether the wait time should be multiplied by the tier level (how many levels have been passed so far).
        /// </summary>
        public bool TierRuleWaitMultiplyLevel { get; set; }

        /// <summary>
        /// Determines if immediately skip to the last tier if no agent is available.
        /// </summary>
        public bool TierRuleNoAgentNoWait { get; set; }

        /// <summary>
        /// Maximum wait time without agent, max 65535 secs.
        /// </summary>
        public int MaxWaitTimeNoAgentTimeReached { get; set; }

        /// <summary>
        /// Determines the number of seconds to wait before transitioning from one tier to the next. 
        /// Only relevant if TierRuleApply parameter is set to true.
        /// </summary>
        public int TierRuleWaitSeconds { get; set; }

        /// <summary>
        /// Amount of time to wait after an abandoned call to cleanup that caller.
        /// </summary>
        public int DiscardAbandonedAfter { get; set; }

        /// <summary>
        /// Defines the way to calculate score. Be aware that agent with topscore & waiting always will get the call.
        /// </summary>
        public string TimeBaseScore { get; set; }

        /// <summary>
        /// The template of the sound recording file. It can contain the following tokens, which will get replaced at run-time:
        /// 
        /// <GUID = a_callId />       
        /// <FROM = a_callFrom />
        /// <TO = a_callTo />         
        /// <TIMESTAMP = a_timeStamp format="format string" />
        /// 
        /// The "TIMESTAMP" token requires a "format" attribute. The "format" attribute is required to specify the date 
        /// and time format to compose the file name.The format attribute has to follow the rules for DateTime.ToString() as specified by Microsoft. 
        /// </summary>
        public string RecordTemplate { get; set; }

        /// <summary>
        /// Enables transcribing the queue calls.
        /// </summary>
        public bool TranscriptionEnabled { get; set; }

        /// <summary>
        /// The agent that will transcribe the recordings internally.
        /// </summary>
        public Guid TranscriptionAgent { get; set; }

        /// <summary>
        /// The number of available agents that is still considered acceptable during a call.
        /// </summary>
        public int KPIAvailableAgent { get; set; }

        /// <summary>
        /// The number of max callers that is still considered acceptable during a call.
        /// </summary>
        public int KPIQueueCaller { get; set; }

        /// <summary>
        /// The time a call can wait in a queue that is still considered acceptable during a call.
        /// </summary>
        public int KPILongestWaitingCaller { get; set; }

        public bool AbandonedResumeAllowed { get; set; }

        /// <summary>
        /// Enables forwarding of calls outside a business duration.
        /// </summary>
        public bool ForwardingOutsideBusinessActive { get; set; }

        /// <summary>
        /// Enables forwarding of calls inside a business duration.
        /// </summary>
        public bool ForwardingInsideBusinessActive { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_ID">The unique queue identifier.</param>
        /// <param name="a_name">The queue name.</param>
        /// <param name="a_containerID">The object identifier of the sckietc container.</param>
        /// <param name="a_containerName">The object name of the sckietc container.</param>
        /// <param name="a_description">The description.</param>
        public CCConfigurationQueue(Guid a_ID, string a_name, string a_description, Guid a_containerID, string a_containerName)
                                                : base(a_ID, a_name, a_description, a_containerID, a_containerName, ATCallCenterQueueStrategy.TimeBase)
        {
            // The views are made once here and never replaced, so callers may keep hold of them.
            Sounds = m_configurationSoundBases.AsReadOnly();
            Forwardings = m_configurationForwardings.AsReadOnly();

            Extensions = new ConcurrentDictionary<string, string>();

            NotificationRecipients = "";
            PostProcessingTime = ATCallCenterPostProcessingTime.DoNotDelay;
            ContainerUserAsAgent = true;
            CnoServiceGuid = ATGuid.EmptyGuid();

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

            TranscriptionEnabled = false;
            TranscriptionAgent = System.Guid.Empty;

            KPIAvailableAgent = 1;
            KPIQueueCaller = 3;
            KPILongestWaitingCaller = 120;

            MaxWaitTimeNoAgent = 300;
            MaxWaitTime = 300;
            MaxMissedCalls = 0;

            // These four defaults must match the defaults passed to GetOrAddExtension in Validate.
            // Otherwise a default value is written out as an extension, or a stored value is
            // dropped.
            AgentCallTimeout = 30;
            AgentBusy = 60;
            AgentNoAnswer = 3;
            AgentRejectTheCall = 300;

            JournalDetails = ATCallCenterJournalDetails.JournalExtended;
            MaxCapabilities = ATCallCenterQueueCaps.PostProcessingTime |
                              ATCallCenterQueueCaps.PosponedAllowed |
                              ATCallCenterQueueCaps.TierRules |
                              ATCallCenterQueueCaps.SwitchInstanceId |
                              ATCallCenterQueueCaps.EnableMassiveRecording |
                              ATCallCenterQueueCaps.CallSubscriptions |
                              ATCallCenterQueueCaps.Schedule;
        }

        #region Public Methods

        /// <summary>
        /// Values other than Default and Detailed leave JournalDetails unchanged.
        /// </summary>
        public void SetJournalDetailing(CCConfigurationQueueJournalDetails a_journalDetailing)
        {
            switch (a_journalDetailing)
            {
                case CCConfigurationQueueJournalDetails.Default:
                    JournalDetails = ATCallCenterJournalDetails.JournalDefault;
                    break;

                case CCConfigurationQueueJournalDetails.Detailed:
                    JournalDetails = ATCallCenterJournalDetails.JournalExtended;
                    break;
            }
        }

        /// <summary>
        /// Detailed needs both the CallWaiting and AgentStateChanged flags. Any other combination,
        /// even one with neither flag, reports Default.
        /// </summary>
        public CCConfigurationQueueJournalDetails GetJournalDetailing()
        {
            CCConfigurationQueueJournalDetails details = CCConfigurationQueueJournalDetails.Default;
            if ((JournalDetails & ATCallCenterJournalDetails.CallWaiting) != 0 &&
                (JournalDetails & ATCallCenterJournalDetails.AgentStateChanged) != 0)
            {
                details = CCConfigurationQueueJournalDetails.Detailed;
            }
            else if ((JournalDetails & ATCallCenterJournalDetails.CallWaiting) != 0)
            {
                details = CCConfigurationQueueJournalDetails.Default;
            }

            return details;
        }

        /// <summary>
        /// Throws when the exclusion is null, has an empty ID, or has no entry in the sound map. It
        /// never returns Guid.Empty for a missing entry.
        /// </summary>
        public Guid GetSoundIdFromExclusionSoundMap(IATScheduledExclusion a_exclusion)
        {
            if (a_exclusion == null)
            {
                throw new ArgumentNullException(nameof(a_exclusion));
            }
            if (Guid.Empty.Equals(a_exclusion.ID))
            {
                throw new ArgumentNullException(nameof(a_exclusion.ID));
            }

            if (!ScheduledExclusionsSoundMap.TryGetValue(a_exclusion.ID, out Guid soundId))
            {
                throw new ArgumentOutOfRangeException(nameof(a_exclusion.ID));
            }

            return soundId;
        }

        public void AddSound(CCConfigurationSoundBase a_configurationSoundBase)
        {
            if (a_configurationSoundBase == null)
            {
                throw new ArgumentNullException(nameof(a_configurationSoundBase));
            }
            lock (m_lock)
            {
                // A duplicate is skipped silently and is not validated. An existing entry is never
                // replaced.
                if (!m_configurationSoundBases.Exists(x => x.ID.Equals(a_configurationSoundBase.ID) && x.SoundUsage.Equals(a_configurationSoundBase.SoundUsage)))
                {
                    // Validate(false) does not require a FileName, so a sound may be added before
                    // its file is named.
                    a_configurationSoundBase.Validate(false);
                    m_configurationSoundBases.Add(a_configurationSoundBase);
                }
            }
        }

        /// <summary>
        /// Removes every entry with this ID, whatever its SoundUsage.
        /// </summary>
        public void RemoveSound(Guid a_soundID)            
        {
            if (Guid.Empty.Equals(a_soundID))
            {
                throw new ArgumentNullException(nameof(a_soundID));
            }

            lock (m_lock)
            {
                m_configurationSoundBases.RemoveAll(x => x.ID.Equals(a_soundID));
            }
        }

        public void RemoveAllSounds()          
        {
            lock (m_lock)
            {
                m_configurationSoundBases.Clear();
            }
        }

        public void AddForwarding(CCConfigurationForwarding a_configurationForwarding)
        {
            if (a_configurationForwarding == null)
            {
                throw new ArgumentNullException(nameof(a_configurationForwarding));
            }
            lock (m_lock)
            {
                // Forwardings are unique by ID only. A duplicate is ignored without an error.
                if (!m_configurationForwardings.Exists(x => x.ID.Equals(a_configurationForwarding.ID)))
                {
                    // Validate can clear TargetQueue on the object being added.
                    a_configurationForwarding.Validate();
                    m_configurationForwardings.Add(a_configurationForwarding);
                }
            }
        }

        public void RemoveForwarding(Guid a_forwardingID)            
        {
            if (Guid.Empty.Equals(a_forwardingID))
            {
                throw new ArgumentNullException(nameof(a_forwardingID));
            }

            lock (m_lock)
            {
                m_configurationForwardings.RemoveAll(x => x.ID.Equals(a_forwardingID));
            }
        }

        public void RemoveAllForwardings()          
        {
            lock (m_lock)
            {
                m_configurationForwardings.Clear();
            }
        }

        /// <summary>
        /// Validation has side effects. It prunes empty extension values and rewrites the four
        /// agent timeout fields from Extensions, so calling it changes state.
        /// </summary>
        public override void Validate()
        {
            if (Guid.Empty.Equals(ID))
            {
                throw new ArgumentNullException(nameof(ID));
            }

            if (Guid.Empty.Equals(ContainerID))
            {
                throw new ArgumentNullException(nameof(ContainerID));
            }

            if (string.IsNullOrWhiteSpace(Name))
            {
                throw new ArgumentNullException(nameof(Name));
            }

            if (!Enum.IsDefined(typeof(ATCallCenterQueueStrategy), DistributionStrategy))
            {
                throw new ArgumentOutOfRangeException(nameof(DistributionStrategy));
            }

            if (!Enum.IsDefined(typeof(ATCallCenterPostProcessingTime), PostProcessingTime))
            {
                throw new ArgumentOutOfRangeException(nameof(PostProcessingTime));
            }

            if (ScheduledWeek == null)
            {
                throw new ArgumentNullException(nameof(ScheduledWeek));
            }

            // The count check together with the key check below means every exclusion has a sound.
            // Extra map keys are also caught, because the counts would then differ.
            if (ScheduledWeek.GetExclusions().Count != ScheduledExclusionsSoundMap.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(ScheduledExclusionsSoundMap.Count));
            }

            foreach (IATScheduledExclusion exclusion in ScheduledWeek.GetExclusions())
            {
                if (!ScheduledExclusionsSoundMap.ContainsKey(exclusion.ID))
                {
                    throw new ArgumentOutOfRangeException(nameof(ScheduledExclusionsSoundMap));
                }
            }

            if (Extensions == null)
            {
                throw new ArgumentNullException(nameof(Extensions));
            }

            if (AnnouncementFrequency < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(AnnouncementFrequency));
            }

            if (MaxWaitTime < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(MaxWaitTime));
            }

            lock (m_lock)
            {
                foreach (CCConfigurationSoundBase configurationSoundBase in m_configurationSoundBases)
                {
                    configurationSoundBase.Validate(false);
                }
            }

            List<string> keysToRemove = new List<string>();

            // Keys are collected first and removed afterwards, so the dictionary is not changed in
            // the middle of this pass.
            Extensions.ForEach((pair) =>
                          {
                              string key = pair.Key;

                              string value = pair.Value;
                              if (string.IsNullOrEmpty(value))
                              {
                                  keysToRemove.Add(key);
                              }
                          });

            keysToRemove.ForEach(key =>
                           {
                               Extensions.TryRemove(key, out string value);
                           });

            // Runs after pruning, so an entry with an empty value is gone and the field's own
            // value is written out instead.
            GetOrAddExtension("AgentCallTimeout", ref m_agentCallTimeout, 30);
            GetOrAddExtension("AgentBusy", ref m_agentBusy, 60);
            GetOrAddExtension("AgentNoAnswer", ref m_agentNoAnswer, 3);
            GetOrAddExtension("AgentRejectTheCall", ref m_agentRejectTheCall, 300);

            base.Validate();
        }

        public override String ToString()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(GetType().Name);
                sb.AppendLine(string.Format("\tID:{0}\n\tName:{1}\n\tDescription:{2}\n\tDistributionStrategy:{3}\n\tNotificationRecipients:{4}\n\tPostProcessingTime:{5}\n\tJournalDetails:{6}",
                                            ID,
                                            Name,
                                            Description,
                                            DistributionStrategy,
                                            NotificationRecipients,
                                            PostProcessingTime,
                                            JournalDetails));

                return sb.ToString();
            }
            catch (Exception excp)
            {
                return excp.Message;
            }
        }

        #endregion

        #region Implementation

        /// <summary>
        /// If the key exists, the stored value wins. An unparsable value or 0 becomes the default,
        /// and an entry equal to the default is removed. If the key is missing, the field is
        /// written out only when it differs from the default. For example, "AgentBusy"="0" gives 60
        /// and removes the key.
        /// </summary>
        private void GetOrAddExtension(string a_extensionName, ref int a_extensionValue, int a_default)
        {
            if (Extensions.ContainsKey(a_extensionName))
            {
                if (Extensions.TryGetValue(a_extensionName, out string s))
                {
                    int p;
                    try
                    {
                        p = int.Parse(s);
                    }
                    catch (Exception)
                    {
                        p = 0;
                    }
                    
                    // A stored 0 is never kept. It always maps back to the default.
                    if (p == 0)
                    {
                        p = a_default;
                    }
                    
                    a_extensionValue = p;
                    
                    if (a_extensionValue == a_default)
                    {
                        Extensions.TryRemove(a_extensionName, out string c);
                    }
                }
            }
            else if (a_extensionValue != a_default)
            {
                string vString = a_extensionValue.ToString();
                Extensions.AddOrUpdate(a_extensionName, vString, (key, oldValue) => vString);
            }
        }

        /// <summary>
        /// The string version of the sync above. A null or empty stored value falls back to the
        /// default.
        /// </summary>
        private void GetOrAddExtension(string a_extensionName, ref string a_extensionValue, string a_default)
        {
            if (Extensions.ContainsKey(a_extensionName))
            {
                if (Extensions.TryGetValue(a_extensionName, out string s))
                {
                    if (s == null)
                    {
                        s = a_default;
                    }

                    if (string.IsNullOrEmpty(s))
                    {
                        s = a_default;
                    }

                    a_extensionValue = s;
                    
                    if (a_extensionValue == a_default)
                    {
                        Extensions.TryRemove(a_extensionName, out string c);
                    }
                }
            }
            else if (a_extensionValue != a_default)
            {
                string vString = a_extensionValue;
                Extensions.AddOrUpdate(a_extensionName, vString, (key, oldValue) => vString);
            }
        }

        #endregion
    }
    #endregion

    #region CCConfigurationQueueBase
    /// <summary>
    /// Identity, container and agent list shared by queue types.
    /// </summary>
    [Serializable]
    public class CCConfigurationQueueBase
    {
        #region Fields and Properties

        private readonly List<CCConfigurationAgent> m_configurationAgents = new List<CCConfigurationAgent>();

        private readonly object m_lock = new object();

        /// <summary>
        /// The queue agents.
        /// </summary>
        public ReadOnlyCollection<CCConfigurationAgent> Agents { get; private set; }

        /// <summary>
        /// The queue unique identifier.
        /// </summary>
        public Guid ID { get; private set; }

        /// <summary>
        /// The queue name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// The queue description.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Thec container object identifier.
        /// </summary>
        public Guid ContainerID { get; private set; }

        /// <summary>
        /// The container object name.
        /// </summary>
        public string ContainerName { get; private set; }

        /// <summary>
        /// The distribution strategy for the queue.
        /// A queue distribution strategy denotes the way the the call is going to be distributed among the available agents at runtime.
        /// </summary>
        public ATCallCenterQueueStrategy DistributionStrategy { get; set; }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_ID">The unique queue identifier.</param>
        /// <param name="a_name">The name of the queue.</param>
        /// <param name="a_description">The description of the queue.</param>
        /// <param name="a_containerID">The object identifier of the sckietc container thec container.</param>
        /// <param name="a_containerName">The object name of the sckietc container.</param>
        /// <param name="a_strategy">The distribution strategy for the queue. </param>
        public CCConfigurationQueueBase(Guid a_ID, string a_name, string a_description, Guid a_containerID, string a_containerName, ATCallCenterQueueStrategy a_strategy = ATCallCenterQueueStrategy.TimeBase)
        {
            Agents = m_configurationAgents.AsReadOnly();

            ID = a_ID;
            Name = a_name;
            Description = a_description;
            ContainerID = a_containerID;
            ContainerName = a_containerName;
            DistributionStrategy = a_strategy;
        }

        #region Public Methods


        /// <summary>
        /// Agents are unique by ID. A duplicate is ignored and is not validated.
        /// </summary>
        public void AddAgent(CCConfigurationAgent a_configurationAgent)
        {
            if (a_configurationAgent == null)
            {
                throw new ArgumentNullException(nameof(a_configurationAgent));
            }
            lock (m_lock)
            {
                if (!m_configurationAgents.Exists(x => x.ID.Equals(a_configurationAgent.ID)))
                {
                    a_configurationAgent.Validate();
                    m_configurationAgents.Add(a_configurationAgent);
                }
            }
        }

        public void RemoveAgent(Guid a_agentID)                  
        {
            if (Guid.Empty.Equals(a_agentID))
            {
                throw new ArgumentNullException(nameof(a_agentID));
            }
            lock (m_lock)
            {
                m_configurationAgents.RemoveAll(x => x.ID.Equals(a_agentID));
            }
        }

        public void RemoveAllAgents()           
        {
            lock (m_lock)
            {
                m_configurationAgents.Clear();
            }
        }

        /// <summary>
        /// Unlike the derived override, this also requires ContainerName.
        /// </summary>
        public virtual void Validate()
        {
            if (Guid.Empty.Equals(ID))
            {
                throw new ArgumentNullException(nameof(ID));
            }

            if (string.IsNullOrWhiteSpace(Name))
            {
                throw new ArgumentNullException(nameof(Name));
            }

            if (Guid.Empty.Equals(ContainerID))
            {
                throw new ArgumentNullException(nameof(ContainerID));
            }

            if (string.IsNullOrWhiteSpace(ContainerName))
            {
                throw new ArgumentNullException(nameof(ContainerName));
            }

            lock (m_lock)
            {
                foreach (CCConfigurationAgent configurationAgent in m_configurationAgents)
                {
                    configurationAgent.Validate();
                }
            }
        }

        public override String ToString()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(GetType().Name);
                sb.AppendLine(string.Format("\tID:{0}\n\tName:{1}\n\tDescription:{2}\tID:{3}\n\tName:{4}",
                                            ID,
                                            Name,
                                            Description,
                                            ContainerID,
                                            ContainerName));

                return sb.ToString();
            }
            catch (Exception excp)
            {
                return excp.Message;
            }
        }

        #endregion
    }
    #endregion
}
