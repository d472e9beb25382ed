using System;

namespace CALBEREL.Atlas.GraphAppPool
{
    /// <summary>
    /// Carries the settings that apply after a GraphSettingsChanged event.
    /// </summary>
    public class GraphSettingsChangedEventArgs : EventArgs
    {
        public GraphSettingsChangedEventArgs(GraphSettings a_graphSettings)
        {
            // Stored as given; any copy must be made by the code that raises the event.
            NewGraphSettings = a_graphSettings;
        }

        /// <summary>
        /// Gets or sets the MS Graph Web Hook Settings as <see cref="GraphSettings"/> object.
        /// </summary>
        /// <value>
        /// The MS Graph Web Hook Settings as <see cref="GraphSettings"/> object.
        /// </value>
        public GraphSettings NewGraphSettings { get; set; }
    }
}
