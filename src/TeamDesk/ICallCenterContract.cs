using CALBEREL.Atlas;
using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.ScheduleCollection;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace CALBEREL.Atlas.TeamDesk
{
    /// <summary>
    /// All methods and properties proxied to <see cref="CCConfigurationManager"/> like documented
    /// Is marked ShieldExceptions = true, EnforceExceptionCheck = true
    /// </summary>
    [ATContract(typeof(ICCConfigurationContract), null)]
    [ATWcfShieldExceptions(true, true)]
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface ICCConfigurationContract
    {
        #region (Singlton) Configuration Manager
        /// <summary>
        /// Gets <see cref="ICCConfigurationManager"/> instance.
        /// </summary>
        [OperationContract(Name = "ICCConfigurationContract.GetCCConfigurationManager")]
        ICCConfigurationManager GetCCConfigurationManager();
        #endregion (Singlton) Configuration Manager
    }

    /// <summary>
    /// All methods and properties proxied to <see cref="CCConfigurationManager"/> like documented
    /// Is marked ShieldExceptions = true, EnforceExceptionCheck = true
    /// </summary>
    public interface ICCConfigurationManager
    {
        /// <summary>
        /// Dictionary which gives transfer between the enum (as string) and the OptionList for the dialog 'Call Center Distribution View'
        /// </summary>
        /// <returns>ReadOnlyDictionary(without delete / add functionality) List Entry; Optionlist number</returns>
        ReadOnlyDictionary<ATCallCenterQueueStrategy, string> DistributionStrategyToString { get; }
        
        /// <summary>
        /// Dictionary which gives transfer between the enum (as string) and the OptionList for the dialog 'Call Center Operation Schedule'
        /// </summary>
        /// <returns>ReadOnlyDictionary(without delete / add functionality) List Entry; Optionlist number</returns>
        ReadOnlyDictionary<ATCallCenterDayOfWeek, string> DayOfWeekToString { get; }

        /// <summary>
        /// Dictionary which gives transfer between the enum (as string) and the OptionList for TD-Field 'Post Processing' in TickletType 'Callvalue'
        /// </summary>
        /// List Entry; Optionlist number
        ReadOnlyDictionary<ATCallCenterPostProcessingTime, string> PostProcessingTimesToString { get; }

        /// <summary>
        /// Dictionary which gives transfer between the enum (as string) and the OptionList for general TD-Field 'SoundUsage' (new &amp; old Platform!)
        /// </summary>
        /// List Entry; Optionlist number
        ReadOnlyDictionary<ATCallCenterSoundUsage, string> SoundUsageToString { get; }

        /// <summary>
        /// Dictionary which gives transfer between the enum (as string) and the OptionList for the TD-Field 'TelAgentExtensionEntry' in the new Platform
        /// </summary>
        ReadOnlyDictionary<CCConfigurationQueueJournalDetails, string> JournalDetailsToString { get; }

        /// <summary>
        /// This gets triggered if CCConfiguration changes, gets data from TeamDesk.
        /// </summary>
        event EventHandler<CCConfigurationEventArgs> AnyConfigurationUpdated;

        /// <summary>
        /// This gets triggered if CallCenter (without analytics) CCConfiguration added, gets data from TeamDesk.
        /// </summary>
        event EventHandler<ATEventArg<CCConfigurationContainer>> AnyConfigurationAdded;

        /// <summary>
        /// This gets triggered if CCConfiguration deleted, gets data from TeamDesk.
        /// </summary>
        event EventHandler<ATEventArg<CCConfigurationContainer>> AnyConfigurationRemoved;

        /// <summary>
        /// This gets triggered if CCConfiguration sound changed, gets data from TeamDesk.
        /// </summary>
        event EventHandler<ATEventArg<CCConfigurationQueue>> SoundUpdated;

        /// <summary>
        /// This gets triggered if CCConfiguration sound removed, gets data from TeamDesk.
        /// </summary>
        event EventHandler<ATEventArg<CCConfigurationQueue>> SoundRemoved;

        /// <summary>
        /// This gets triggered if CCConfiguration exclusion changed, gets data from TeamDesk.
        /// </summary>
        event EventHandler<ATEventArg<CCConfigurationQueue>> ExclusionUpdated;

        /// <summary>
        /// This gets triggered if CCConfiguration exclusion removed, gets data from TeamDesk.
        /// </summary>
        event EventHandler<ATEventArg<CCConfigurationQueue>> ExclusionRemoved;

        /// <summary>
        /// Is triggered if call center configuration was updated, gets data from TeamDesk.
        /// </summary>
        event EventHandler<CCConfigurationEventArgs> CallCenterConfigurationUpdated;

        /// <summary>
        /// Is triggered if new call center configuration was added, gets data from TeamDesk.
        /// </summary>
        event EventHandler<ATEventArg<CCConfigurationContainer>> CallCenterConfigurationAdded;

        /// <summary>
        /// Is triggered if call center configuration was removed, gets data from TeamDesk
        /// </summary>
        event EventHandler<ATEventArg<CCConfigurationContainer>> CallCenterConfigurationRemoved;

        /// <summary>
        /// Triggered if call center global settins were updated, gets data from TeamDesk.
        /// </summary>
        event EventHandler<ATEventArg<List<CCConfigurationGlobalSetting>>> CallCenterGlobalSettingsUpdated;

        /// <summary>
        /// This gets triggered if analytics CCConfiguration changes, gets data from TeamDesk.
        /// </summary>
        event EventHandler<CCConfigurationEventArgsBase> AnalyticsContainerUpdated;

        /// <summary>
        /// This gets triggered if analytics CCConfiguration added, gets data from TeamDesk.
        /// </summary>
        event EventHandler<ATEventArg<CCConfigurationContainerBase>> AnalyticsContainerAdded;

        /// <summary>
        /// This gets triggered if analytics CCConfiguration deleted, gets data from TeamDesk.
        /// </summary>
        event EventHandler<ATEventArg<CCConfigurationContainerBase>> AnalyticsContainerRemoved;

        /// <summary>
        /// This gets triggered if analytics CCConfiguration analytics disabled, gets data from TeamDesk.
        /// </summary>
        event EventHandler<ATEventArg<CCConfigurationContainerBase>> AnalyticsContainerDisabled;

        /// <summary>
        /// Load service static data.
        /// </summary>
        void Init();

        /// <summary>
        /// Indicates if a configuration exists or not.
        /// Use this function if you are forced to avoid expensive code running get CCConfigurationContainerBase.
        /// </summary>
        /// <param name="a_containerID"></param>
        /// <returns></returns>
        bool ExistsContainer(Guid a_containerID);

        /// <summary>
        /// Gets the <see cref="CCConfigurationContainerBase"/> instances.
        /// </summary>
        /// <returns>The instances</returns>
        List<CCConfigurationContainerBase> GetContainers();

        /// <summary>
        /// Returns the containers as CCConfigurationContainer instead of the base type.
        /// </summary>
        List<CCConfigurationContainer> GetContainers2();

        /// <summary>
        /// Gets ab <see cref="CCConfigurationContainerBase"/> instance.
        /// </summary>
        /// <param name="a_containerID">ID of <see cref="CCConfigurationContainerBase"/></param>
        /// <returns>The <see cref="CCConfigurationContainerBase"/> instance</returns>
        CCConfigurationContainerBase GetContainer0(Guid a_containerID);

        /// <summary>
        /// Gets a <see cref="CCConfigurationContainer"/> instance.
        /// </summary>
        /// <param name="a_containerID">ID of <see cref="CCConfigurationContainer"/></param>
        /// <returns>The <see cref="CCConfigurationContainer"/> instance</returns>
        CCConfigurationContainer GetContainer(Guid a_containerID);

        /// <summary>
        /// Updates or add a <see cref="CCConfigurationContainer"/> instance.
        /// </summary>
        /// <param name="a_configurationContainer">The <see cref="CCConfigurationContainer"/> instance</param>
        void AddOrUpdateContainer(CCConfigurationContainer a_configurationContainer);

        /// <summary>
        /// Removes a <see cref="CCConfigurationContainer"/> instance.
        /// </summary>
        /// <param name="a_containerID">ID of <see cref="CCConfigurationContainer"/></param>
        void RemoveContainer(Guid a_containerID);

        /// <summary>
        /// Manage, that no user is in queue
        /// </summary>
        /// <param name="a_userID">user ID</param>
        void OnUserRemoved(Guid a_userID);

        /// <summary>
        /// Adds the agent to the queue with the given id inside the given container.
        /// </summary>
        void QueueAddAgent(Guid a_containerID, Guid a_queueID, CCConfigurationAgent a_agent);

        /// <summary>
        /// Removes the agent identified by user id from the queue in the given container.
        /// </summary>
        void QueueRemoveAgent(Guid a_containerID, Guid a_queueID, Guid a_userID);

        /// <summary>
        /// Sets the distribution strategy of one queue in a container.
        /// </summary>
        void QueueChangeStrategy(Guid a_containerID, Guid a_queueID, ATCallCenterQueueStrategy a_strategy);

        /// <summary>
        /// Sets whether agents are added to the queue automatically.
        /// </summary>
        void QueueChangeAddAgentsBehaviour(Guid a_containerID, Guid a_queueID, bool a_addAgentsAutomatically);

        /// <summary>
        /// Gets all available sounds
        /// </summary>
        /// <param name="a_enumSoundUsage"></param>
        /// <returns></returns>
        List<CCConfigurationSoundBase> GetSounds(ATCallCenterSoundUsage a_enumSoundUsage);

        /// <summary>
        /// Gets a specific sound
        /// </summary>
        /// <param name="a_soundID"></param>
        /// <returns></returns>
        CCConfigurationSound GetSound(Guid a_soundID);

        /// <summary>
        /// Updates, if <see cref="CCConfigurationSound.ID"/> is set, otherwise add a <see cref="CCConfigurationSound"/> instance.
        /// </summary>
        /// <param name="a_configurationSound">The <see cref="CCConfigurationSound"/> instance</param>
        void AddOrUpdateSound(CCConfigurationSound a_configurationSound);

        /// <summary>
        /// Updates, if <see cref="CCConfigurationGlobalSetting.ID"/> is set, otherwise add a <see cref="CCConfigurationGlobalSetting"/> instance.
        /// </summary>
        /// <param name="a_configurationGlobalSetting">The <see cref="CCConfigurationGlobalSetting"/> instance</param>
        void AddOrUpdateGlobalSettings(List<CCConfigurationGlobalSetting> a_configurationGlobalSetting);

        /// <summary>
        /// Removes a <see cref="CCConfigurationSound"/> instance.
        /// </summary>
        /// <param name="a_soundID">ID of <see cref="CCConfigurationSound"/></param>
        void RemoveSound(Guid a_soundID);

        /// <summary>
        /// Get all possible operation exclusions.
        /// </summary>
        /// <returns>All available <see cref="ATScheduledExclusion"/> instances</returns>
        List<ATScheduledExclusion> GetOperationExclusions();

        /// <summary>
        /// Get all possible queues.
        /// </summary>
        /// <returns>All available queues (ID &lt;-&gt; Queue Name)</returns>
        Dictionary<string, string> GetQueues(bool a_justActiveQueues = false);

        /// <summary>
        /// Gets a <see cref="ATScheduledExclusion"/> instance.
        /// </summary>
        /// <param name="a_ID">ID of <see cref="ATScheduledExclusion"/></param>
        /// <returns>The <see cref="ATScheduledExclusion"/> instance</returns>
        ATScheduledExclusion GetOperationExclusion(Guid a_ID);

        /// <summary>
        /// Updates, if <see cref="ATScheduledExclusion.ScheduledExclusionID"/> is set, otherwise add a <see cref="ATScheduledExclusion"/> instance.
        /// </summary>
        /// <param name="a_scheduledExclusion">The <see cref="ATScheduledExclusion"/> instance</param>
        void AddOrUpdateOperationExclusion(ATScheduledExclusion a_scheduledExclusion);

        /// <summary>
        /// Removes a <see cref="ATScheduledExclusion"/> instance.
        /// </summary>
        /// <param name="a_ID">ID of <see cref="ATScheduledExclusion"/></param>
        void RemoveOperationExclusion(Guid a_ID);

        /// <summary>
        /// Gets the TeamDesk global settings.
        /// </summary>
        /// <returns> List A of <see cref="CCConfigurationGlobalSetting"/>T instances. </returns>
        List<CCConfigurationGlobalSetting> GetTeamDeskGlobalSettings();

        /// <summary>
        /// Gets the queue default values.
        /// </summary>
        /// <returns> The default <see cref="CCConfigurationQueue"/> instance. </returns>
        CCConfigurationQueue GetQueueDefaultValues();

        /// <summary>
        /// Returns the id of the default sound for the given language and usage.
        /// </summary>
        Guid GetDefaultSoundID(ATCallCenterSoundLanguage a_soundLanguage, ATCallCenterSoundUsage a_soundUsage);
    }
}
