using System;

namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// What the console shows of an action for an object; made by the action's GetActionInfo.
    /// </summary>
    [Serializable]
    public class ATVisualActionInfo : IATVisualActionInfo
    {
        /// <summary>
        /// The info of action a_actionID, shown as a_displayName, enabled or not.
        /// </summary>
        public ATVisualActionInfo(string a_actionID, string a_displayName, bool a_enabled)
        {
            ActionID = a_actionID;
            DisplayName = a_displayName;
            Enabled = a_enabled;
        }

        public string ActionID { get; private set; }

        public string DisplayName { get; private set; }

        public bool Enabled { get; private set; }

        public int DisplayOrder { get; set; }

        public bool UpdateActionInfoBeforeDisplay { get; set; }
    }
}
