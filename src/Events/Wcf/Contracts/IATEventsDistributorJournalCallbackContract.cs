using System.ServiceModel;

namespace CALBEREL.Atlas.Events.Wcf.Contracts
{
    /// <summary>
    /// Client side of the journal event distributor: receives its events.
    /// </summary>
    public interface IATEventsDistributorJournalCallbackContract
    {
        /// <summary>
        /// An event of type a_eventType with the data a_eventData.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnSignal(ATEventTypes a_eventType, string a_eventData);
    }
}
