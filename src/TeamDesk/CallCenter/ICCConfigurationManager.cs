using CALBEREL.Atlas;
using CALBEREL.Atlas.ScheduleCollection.Public;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CALBEREL.Atlas.TeamDesk.CallCenter {
    /// <summary>
    /// Contract for the call-center configuration store: containers with their queues, agents,
    /// sounds, scheduled exclusions and global settings. Changes are reported through the events
    /// below, so callers should subscribe before calling Init.
    /// </summary>
    public interface ICCConfigurationManager {

    /// <summary>
    /// Gibt den Wert von DistributionStrategyToString.
    /// </summary>
    System.Collections.ObjectModel.ReadOnlyDictionary<ATCallCenterQueueStrategy, string> DistributionStrategyToString {get; }

    /// <summary>
    /// Gibt den Wert von DayOfWeekToString.
    /// </summary>
    System.Collections.ObjectModel.ReadOnlyDictionary<ATCallCenterDayOfWeek, string> DayOfWeekToString {get; }

    /// <summary>
    /// Gibt den Wert von PostProcessingTimesToString.
    /// </summary>
    System.Collections.ObjectModel.ReadOnlyDictionary<ATCallCenterPostProcessingTime, string> PostProcessingTimesToString {get; }

    /// <summary>
    /// Gibt den Wert von SoundUsageToString.
    /// </summary>
    System.Collections.ObjectModel.ReadOnlyDictionary<ATCallCenterSoundUsage, string> SoundUsageToString {get; }

    /// <summary>
    /// Gibt den Wert von JournalDetailsToString.
    /// </summary>
    System.Collections.ObjectModel.ReadOnlyDictionary<CCConfigurationQueueJournalDetails, string> JournalDetailsToString {get; }

    /// <summary>
    /// Eine gemeinsame Konfiguration wurde geändert.
    /// </summary>
    event EventHandler<CCConfigurationEventArgs> AnyConfigurationUpdated;

    /// <summary>
    /// Eine gemeinsame Konfiguration wurde hinzugefügt.
    /// </summary>
    event EventHandler<ATEventArg<CCConfigurationContainer>> AnyConfigurationAdded;

    /// <summary>
    /// Eine gemeinsame Konfiguration wurde entfernt.
    /// </summary>
    event EventHandler<ATEventArg<CCConfigurationContainer>> AnyConfigurationRemoved;

    /// <summary>
    /// Ein Sound wurde geändert.
    /// </summary>
    event EventHandler<ATEventArg<CCConfigurationQueue>> SoundUpdated;

    /// <summary>
    /// Ein Sound wurde entfernt.
    /// </summary>
    event EventHandler<ATEventArg<CCConfigurationQueue>> SoundRemoved;

    /// <summary>
    /// Ein Ausschluß wurde geändert.
    /// </summary>
    event EventHandler<ATEventArg<CCConfigurationQueue>> ExclusionUpdated;

    /// <summary>
    /// Ein Ausschluß wurde entfernt.
    /// </summary>
    event EventHandler<ATEventArg<CCConfigurationQueue>> ExclusionRemoved;

    /// <summary>
    /// Eine erweiterte Konfiguration wurde geändert.
    /// </summary>
    event EventHandler<CCConfigurationEventArgs> CallCenterConfigurationUpdated;

    /// <summary>
    /// Eine erweiterte Konfiguration wurde hinzugefügt.
    /// </summary>
    event EventHandler<ATEventArg<CCConfigurationContainer>> CallCenterConfigurationAdded;

    /// <summary>
    /// Eine erweiterte Konfiguration wurde gelöscht.
    /// </summary>
    event EventHandler<ATEventArg<CCConfigurationContainer>> CallCenterConfigurationRemoved;

    /// <summary>
    /// Globale Einstellungen wurden geändert.
    /// </summary>
    event EventHandler<ATEventArg<List<CCConfigurationGlobalSetting>>> CallCenterGlobalSettingsUpdated;

    /// <summary>
    /// Eine Einstellung für TeamDesk Analytics wurde geändert.
    /// </summary>
    event EventHandler<CCConfigurationEventArgsBase> AnalyticsContainerUpdated;

    /// <summary>
    /// Eine Einstellung für TeamDesk Analytics wurde hinzugefügt.
    /// </summary>
    event EventHandler<ATEventArg<CCConfigurationContainerBase>> AnalyticsContainerAdded;

    /// <summary>
    /// Eine Einstellung für TeamDesk Analytics wurde entfernt.
    /// </summary>
    event EventHandler<ATEventArg<CCConfigurationContainerBase>> AnalyticsContainerRemoved;

    /// <summary>
    /// Eine Einstellung für TeamDesk Analytics wurde deaktiviert.
    /// </summary>
    event EventHandler<ATEventArg<CCConfigurationContainerBase>> AnalyticsContainerDisabled;

    /// <summary>
    /// Initialisiert den Manager.
    /// </summary>
    void Init();

    /// <summary>
    /// Prüft, ob der <paramref name="a_containerID"/> vorhanden ist
    /// </summary>
    /// <param name="a_containerID">Die ID des Containers.</param>
    bool ExistsContainer(Guid a_containerID);

    /// <summary>
    /// Gibt alle Container zurück.
    /// <returns>Eine Container-Liste.</returns>
    /// </summary>
    List<CCConfigurationContainerBase> GetContainers();

    /// <summary>
    /// Gibt alle Container zurück.
    /// <returns>Eine Container-Liste.</returns>
    /// </summary>
    List<CCConfigurationContainer> GetContainers2();

    /// <summary>
    /// Gibt den "Container" zur übergebenen ID zurück.
    /// </summary>
    /// <param name="a_containerID">Die ID des Containers.</param>
    CCConfigurationContainerBase GetContainer0(Guid a_containerID);

    /// <summary>
    /// Gibt den "Container" zur übergebenen ID zurück.
    /// </summary>
    /// <param name="a_containerID">Die ID des Containers.</param>
    CCConfigurationContainer GetContainer(Guid a_containerID);

    /// <summary>
    /// Legt einen "Container neu an oder ersetzt den bestehenden Wert.
    /// </summary>
    /// <param name="a_configurationContainer">Container mit seine Queues.</param>
    void AddOrUpdateContainer(CCConfigurationContainer a_configurationContainer);

    /// <summary>
    /// Löscht den Container zur übergebenen ID.
    /// </summary>
    /// <param name="a_containerID">Die ID des zu löschenden Containers.</param>
    void RemoveContainer(Guid a_containerID);

    /// <summary>
    /// Entfernt den Nutzer aus den Call-Center-Configs.
    /// </summary>
    /// <param name="a_userID">Die ID des Nutzers.</param>
    void OnUserRemoved(Guid a_userID);

    /// <summary>
    /// Fügt der angegeben Queue einen Agent hinzu.
    /// </summary>
    /// <param name="a_containerID">Die ID des Containers.</param>
    /// <param name="a_queueID">Die ID der Call-Queue.</param>
    /// <param name="a_agent">Der hinzuzufügenden Agent.</param>
    void QueueAddAgent(Guid a_containerID, Guid a_queueID, CCConfigurationAgent a_agent);

    /// <summary>
    /// Ändert einen Agent der angegeben Queue.
    /// </summary>
    /// <param name="a_containerID">Die ID des Containers.</param>
    /// <param name="a_queueID">Die ID der Call-Queue.</param>
    /// <param name="a_agent">Der zu ändernde Agent.</param>
    void QueueUpdateAgent(Guid a_containerID, Guid a_queueID, CCConfigurationAgent a_agent);

    /// <summary>
    /// Entfernt einen Agent aus der angegeben Queue.
    /// </summary>
    /// <param name="a_containerID">Die ID des Containers.</param>
    /// <param name="a_queueID">Die ID der Call-Queue.</param>
    /// <param name="a_userID">Der zu entfernenden Benutzer.</param>
    void QueueRemoveAgent(Guid a_containerID, Guid a_queueID, Guid a_userID);

    /// <summary>
    /// Ändert die CallDistributionStrategy der angegeben Queue.
    /// </summary>
    /// <param name="a_containerID">Die ID des Containers.</param>
    /// <param name="a_queueID">Die ID der Call-Queue.</param>
    /// <param name="a_strategy">Die neue CallDistributionStrategy.</param>
    void QueueChangeStrategy(Guid a_containerID, Guid a_queueID, ATCallCenterQueueStrategy a_strategy);

    /// <summary>
    /// Ändert die Behandlung von Agents der angegeben Queue.
    /// </summary>
    /// <param name="a_containerID">Die ID des Containers.</param>
    /// <param name="a_queueID">Die ID der Call-Queue.</param>
    /// <param name="a_addAgentsAutomatically">Agents automatisch hinzufügen.</param>
    /// <param name="a_agentLevel">Level der Agents.</param>
    /// <param name="a_agentPosition">Position der Agents.</param>
    void QueueChangeAddAgentsBehaviour(Guid a_containerID, Guid a_queueID, Boolean a_addAgentsAutomatically, int a_agentLevel, int a_agentPosition);

    /// <summary>
    /// Gibt die Sounds zur Verwendungsart zurück.
    /// </summary>
    /// <param name="a_enumSoundUsage">Die zu verwendende Enumeration.</param>
    List<CCConfigurationSoundBase> GetSounds(ATCallCenterSoundUsage a_enumSoundUsage);

    /// <summary>
    /// Gibt den "CCConfigurationSound" zur übergebenen ID zurück.
    /// </summary>
    /// <param name="a_soundID">Die ID des Sounds.</param>
    CCConfigurationSound GetSound(Guid a_soundID);

    /// <summary>
    /// Legt einen "CCConfigurationSound" neu an oder ersetzt den bestehenden Wert.
    /// </summary>
    /// <param name="a_configurationSound">Die Sound - Konfiguration.</param>
    void AddOrUpdateSound(CCConfigurationSound a_configurationSound);
		/// <summary>
		/// Takes the whole list of global settings. Subscribers of CallCenterGlobalSettingsUpdated
		/// receive a list of the same type.
		/// </summary>
		void AddOrUpdateGlobalSettings(List<CCConfigurationGlobalSetting> a_configurationGlobalSetting);

    /// <summary>
    /// Löscht den "CCConfigurationSound" zur übergebenen ID.
    /// </summary>
    /// <param name="a_soundID">Die ID des Sounds.</param>
    void RemoveSound(Guid a_soundID);

    /// <summary>
    /// Gibt eine Liste mit IATScheduledExclusion zurück.
    /// </summary>
    List<IATScheduledExclusion> GetOperationExclusions();

    /// <summary>
    /// Returns a dictionary keyed by string. With the default false every queue is included, and
    /// passing true narrows the result to active queues only.
    /// </summary>
    Dictionary<string, string> GetQueues(bool a_justActiveQueues = false);

    /// <summary>
    /// Returns the exclusion with the given ID.
    /// </summary>
    /// <param name="a_ID">ID of requested exclusion.</param>
    /// <returns>Exclusion.</returns>
    IATScheduledExclusion GetOperationExclusion(Guid a_ID);

    /// <summary>
    /// Legt einen IATScheduledExclusion neu an oder ersetzt den bestehenden.
    /// </summary>
    /// <param name="a_scheduledExclusion">Der Ausschluss.</param>
    void AddOrUpdateOperationExclusion(IATScheduledExclusion a_scheduledExclusion);

    /// <summary>
    /// Löscht den IATScheduledExclusion zur übergebenen ID.
    /// </summary>
    /// <param name="a_ID">Die ID des Ausschlusses.</param>
    void RemoveOperationExclusion(Guid a_ID);

    /// <summary>
    /// Global settings are returned as a list, the same shape that AddOrUpdateGlobalSettings
    /// accepts.
    /// </summary>
    List<CCConfigurationGlobalSetting> GetTeamDeskGlobalSettings();
    /// <summary>
    /// Returns a queue object that carries default values, to be used as a starting point when a
    /// new queue is created.
    /// </summary>
    CCConfigurationQueue GetQueueDefaultValues();
    /// <summary>
    /// The default sound depends on both the language and the usage, so each pair of the two enums
    /// can resolve to a different ID.
    /// </summary>
    Guid GetDefaultSoundID(ATCallCenterSoundLanguage a_soundLanguage, ATCallCenterSoundUsage a_soundUsage);
    }
}
