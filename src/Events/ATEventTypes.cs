using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Events
{
    /// <summary>
    /// Kind of event a distributor sends to its clients, one per distributor.
    /// </summary>
    [DataContract(Name = "ATEventTypes")]
    public enum ATEventTypes
    {
        /// <summary>
        /// Sent by the journal event distributor.
        /// </summary>
        [EnumMember]
        Journal,
        /// <summary>
        /// Sent by the presence event distributor.
        /// </summary>
        [EnumMember]
        Presence,
        /// <summary>
        /// Sent by the telephony event distributor.
        /// </summary>
        [EnumMember]
        Telephony,
        /// <summary>
        /// Sent by the voicemail event distributor.
        /// </summary>
        [EnumMember]
        Voicemail,
    }
}
