#region Using Directives

using CALBEREL.Atlas.Directory;

using System;
using System.Diagnostics.CodeAnalysis;

#endregion

namespace CALBEREL.Atlas.StunTurn {
    /// <summary>
    /// Event arg for setting change
    /// </summary>
    public sealed class ATStunTurnSettingChanged : EventArgs {
        /// <summary>
        /// Reason for change
        /// </summary>
        public enum Change {
            /// <summary>
            /// Setting created
            /// </summary>
            Created,

            /// <summary>
            /// Setting deleted
            /// </summary>
            Deleted,

            /// <summary>
            /// Setting modified
            /// </summary>
            Changed
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_guid">Guid of setting</param>
        /// <param name="a_reason">Reason</param>
        /// <param name="a_uri">Current uri or null</param>
        /// <param name="a_state">Setting state or null if not applicable</param>
        public ATStunTurnSettingChanged(ATGuid a_guid, Change a_reason, ATUri a_uri = null, ATStunTurnState? a_state = null) {
            // The uri can contain a username and password, so be careful where it is logged.
            Guid = a_guid;
            Reason = a_reason;
            // Null when there is no valid uri or when only the state changed.
            Uri = a_uri; // Uri with username and password
            // Null means the state did not change with this event.
            State = a_state;
        }

        /// <summary>
        /// Guid of object
        /// </summary>
        public ATGuid Guid { get; }

        /// <summary>
        /// Stun/turn uri (or null if there is no valid uri or on state change)
        /// </summary>
        public ATUri Uri { get; }

        /// <summary>
        /// Final STUN/TURN state (or null if state was not changed)
        /// </summary>
        public ATStunTurnState? State { get; }

        /// <summary>
        /// Reason for change
        /// </summary>
        public Change Reason { get; }
    }
}
