using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Graph
{
    /// <summary>
    /// Einsatzzweck der Applikation.
    /// </summary>
    [DataContract(Name = nameof(GraphAppPurpose))]
    public enum GraphAppPurpose
    {
        /// <summary>
        /// Sonstiger Zweck. Der Zweck wird von Teamdesk nicht genutzt.
        /// </summary>
        [EnumMember]
        Other = 0,

        /// <summary>
        /// Synchronisation des Outlook-Kalenders auf dem Teamdesk-Tasksplitter.
        /// </summary>
        [EnumMember]
        ClientCalendarSync,

        /// <summary>
        /// Synchronisation der Outlook-Kalender der Teamdesk-Benutzer auf den Teamdesk-Server.
        /// </summary>
        [EnumMember]
        ServerCalendarSync,

        /// <summary>
        /// Synchronisation des Outlook-Kontakte der Teamdesk-Benutzer auf den Teamdesk-Server.
        /// </summary>
        [EnumMember]
        ServerContactSync,
    }
}
