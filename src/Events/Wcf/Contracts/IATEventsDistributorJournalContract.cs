using System.ServiceModel;

namespace CALBEREL.Atlas.Events.Wcf.Contracts
{
    /// <summary>
    /// Service side of the journal event distributor: sends an event to every connected client, or
    /// to a session of one user.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(IATEventsDistributorJournalCallbackContract))]
    public interface IATEventsDistributorJournalContract
    {
        /// <summary>
        /// Sends eventData to every client.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Signal(string eventData);

        /// <summary>
        /// Sends eventData to a session of the user userGuid; the empty guid sends it to
        /// every client.
        /// </summary>
        [OperationContract(IsOneWay = true, Name = "SignalUser")]
        void Signal(string eventData, ATGuid userGuid);
    }
}
