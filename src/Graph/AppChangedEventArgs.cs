/*
 * Carries one change to a stored app entry to event handlers, and over serialization as a data
 * contract: the entry id, the kind of change, and the app's state before and after it.
 */
using System;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Graph
{
    [DataContract]
    public class AppChangedEventArgs : EventArgs
    {
        [DataMember]
        public ATGuid EntryId { get; private set; }

        [DataMember]
        public AppChangeType Change { get; private set; }

        [DataMember]
        public GraphAppSerial NewGraphApp { get; private set; }

        [DataMember]
        public GraphAppSerial OldGraphApp { get; private set; }

        /// <summary>
        /// Old and new states default to null, so a caller passes only the states that exist for
        /// this change.
        /// </summary>
        public AppChangedEventArgs(ATGuid entryId, AppChangeType change, GraphAppSerial oldGraphApp = null, GraphAppSerial newGraphApp = null)
        {
            EntryId = entryId;
            Change = change;
            OldGraphApp = oldGraphApp;
            NewGraphApp = newGraphApp;
        }
    }
}
