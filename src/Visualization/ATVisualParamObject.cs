using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// Base of an action parameter that can record its changes. Once StartChangeListener has run,
    /// each AddChange is recorded, and the manager writes GetChanges to the audit log; no recorded
    /// change then means nothing changed.
    /// </summary>
    [Serializable]
    public class ATVisualParamObject : IATVisualParamObject
    {
        private List<string> m_changes;

        /// <summary>
        /// Starts recording changes; changes recorded before are dropped.
        /// </summary>
        public void StartChangeListener()
        {
            m_changes = new List<string>();
        }

        /// <summary>
        /// Whether changes are being recorded.
        /// </summary>
        public bool HasChangeListener()
        {
            return m_changes != null;
        }

        /// <summary>
        /// Records the change a_description, if changes are being recorded.
        /// </summary>
        public void AddChange(string a_description)
        {
            if (m_changes != null && !string.IsNullOrEmpty(a_description))
            {
                m_changes.Add(a_description);
            }
        }

        /// <summary>
        /// The recorded changes, one a line; empty if there are none. With a_clear the record is
        /// emptied.
        /// </summary>
        public string GetChanges(bool a_clear)
        {
            if (m_changes == null)
            {
                return string.Empty;
            }
            string l_changes = string.Join(Environment.NewLine, m_changes);
            if (a_clear)
            {
                m_changes.Clear();
            }
            return l_changes;
        }
    }
}
